namespace INV.Model
{
    /// <summary>
    /// Device-by-maker search filter. ID, CATEGORYID and MANUFACTURE_ID default to -1; the strings,
    /// including OPERATOR, stay null.
    /// </summary>
    public class DEVICESMANUFACTURERSEACHCONDITION
    {
        public DEVICESMANUFACTURERSEACHCONDITION()
        {
            ID = -1;
            CATEGORYID = -1;

            // MANUFACTURE_ID needs its default here; without it, it would be 0 like any unset int.
            MANUFACTURE_ID = -1;
        }

        public int ID { get; set; }
        public string DEVICEID { get; set; }              // mã tài sản
        public string DEVICEID_OR { get; set; }             // viết tắt kiểu mới - bổi sung thêm proc ORing

        public string DEVICENAME { get; set; }              // tên tài sản
        public string DEVICENAME_OR { get; set; }             // viết tắt kiểu mới - bổi sung thêm proc ORing

        /// <summary>
        /// Viết tắt kiểu mới - bổi sung thêm proc ORing
        /// </summary>
        public string DEVICE_NAME_NO_SIGN_OR { get; set; }

        /// <summary>
        /// table CATEGORIES ngành hàng
        /// </summary>
        public int CATEGORYID { get; set; }

        public string OPERATOR { get; set; }

        public string SEARCH_TYPE { get; set; }

        public string ORDER_BY { get; set; }

        public string ORDER_TYPE { get; set; }

        public string CATEGORY_NAME { get; set; }

        public int MANUFACTURE_ID { get; set; }

        /// <summary>
        /// This is the list form of MANUFACTURE_ID, kept as a single string.
        /// </summary>
        public string MANUFACTURE_ID_IN { get; set; }

        public string MODEL { get; set; }

        public string MODEL_IN { get; set; }

        /// <summary>
        /// This returns the class name, not a table name.
        /// </summary>
        public override string ToString()
        {
            return "DEVICESMANUFACTURERSEACHCONDITION";
        }
    }
}
