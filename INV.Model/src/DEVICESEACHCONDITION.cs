namespace INV.Model
{
    /// <summary>
    /// Device search filter. Only ID and CATEGORYID get the -1 default; OPERATOR and SEARCH_TYPE
    /// stay null, with no padding as in CATEGORYSEACHCONDITION.
    /// </summary>
    public class DEVICESEACHCONDITION
    {

        public DEVICESEACHCONDITION()
        {
            ID = -1;
            CATEGORYID = -1;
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
        /// Bổ sung hàm tìm kiếm ngành nghề kinh doanh CATEGORY
        /// </summary>
        public int CATEGORYID { get; set; }


        public string OPERATOR { get; set; }

        public string SEARCH_TYPE { get; set; }

        public string ORDER_BY { get; set; }

        public string ORDER_TYPE { get; set; }

        /// <summary>
        /// table CATEGORIES ngành hàng
        /// </summary>
        public string CATEGORY_NAME { get; set; }

        /// <summary>
        /// This is the exact-value name field, next to the *_OR variant above; both may be set at
        /// once.
        /// </summary>
        public string DEVICE_NAME_NO_SIGN { get; set; }

        /// <summary>
        /// This returns the class name, not a table name.
        /// </summary>
        public override string ToString()
        {
            return "DEVICESEACHCONDITION";
        }
    }
}
