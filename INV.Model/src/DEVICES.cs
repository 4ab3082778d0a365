namespace INV.Model
{
    /// <summary>
    /// Device row per business category. With no constructor, CATEGORYID is 0 until set.
    /// </summary>
    public class DEVICES
    {
        /// <summary>
        /// table hàng hóa theo ngành nghề
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// mã device theo ngành nghề
        /// </summary>
        public string DEVICEID { get; set; }           // mã tài sản
        /// <summary>
        /// ten device theo ngành nghề
        /// </summary>
        public string DEVICENAME { get; set; }         // tên tài sản
        /// <summary>
        /// Id ngành nghề kinh doanh
        /// </summary>
        public int CATEGORYID { get; set; }
        /// <summary>
        /// table CATEGORIES ngành hàng
        /// </summary>
        public string CATEGORY_NAME { get; set; }  
        /// <summary>
        /// tên không dấu
        /// </summary>
        public string DEVICE_NAME_NO_SIGN { get; set; }

        /// <summary>
        /// This returns the fixed table name, not the row contents.
        /// </summary>
        public override string ToString()
        {
            return "INV_DEVICES";
        }
    }
}
