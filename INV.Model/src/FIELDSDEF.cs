namespace INV.Model
{
    /// <summary>
    /// Definition of one custom field for the table named in TABLE_NAME.
    /// </summary>
    public class FIELDSDEF
    {
        public int ID { get; set; }                             // Auto number
        public string TABLE_NAME { get; set; }                  // tên bảng
        public string FIELD_NAME { get; set; }                  // tên trường
        public string FIELD_VALUE { get; set; }                 // giá trị trường
        public int ORDERING { get; set; }                       // thứ tự
        public string TYPE_CODE { get; set; }                               
        /// <summary>
        /// REQUIRED is a string, not a bool, so its accepted values are set by whoever writes it.
        /// </summary>
        public string REQUIRED { get; set; }                    // ropw bắt buộc
        public string LANGUAGE { get; set; }                    // ngôn ngữ
        public string FIELD_TYPE { get; set; }

        public override string ToString()
        {
            return "INV_FIELDSDEF";
        }

        /// <summary>
        /// clone đối tượng
        /// </summary>
        /// <returns></returns>
        public FIELDSDEF Copy()
        {
            // This is a shallow copy. All members are value types or strings, so the copy is fully
            // independent. If called on a FIELDSDEFDEFAULT, it still returns that subtype.
            return (FIELDSDEF)this.MemberwiseClone();
        }
    }
}
