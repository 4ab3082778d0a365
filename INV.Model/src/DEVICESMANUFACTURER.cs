namespace INV.Model
{
    /// <summary>
    /// table hàng hóa máy
    /// </summary>
    public class DEVICESMANUFACTURER
    {
        public int ID { get; set; }
        public string DEVICEID { get; set; }              // mã tài sản
        public string DEVICENAME { get; set; }              // tên tài sản

        public int CATEGORYID { get; set; }


        /// <summary>
        /// table CATEGORIES ngành hàng
        /// </summary>
        public string CATEGORY_NAME { get; set; }

        /// <summary>
        /// bổ sung thông tin nhà sản xuất
        /// </summary>
        public int MANUFACTURE_ID { get; set; }

        public string MODEL { get; set; }

        /// <summary>
        /// bổ sung khi bể tìm kiếm viết hoa dấu
        /// </summary>
        public string MANUFACTURE { get; set; }

        public string DEVICE_NAME_NO_SIGN { get; set; }

        /// <summary>
        /// This returns the fixed table name, not the row contents.
        /// </summary>
        public override string ToString()
        {
            return "INV_DEVICESMANUFACTURER";
        }
    }
}
