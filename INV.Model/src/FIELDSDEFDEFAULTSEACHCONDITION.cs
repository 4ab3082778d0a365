namespace INV.Model
{
    /// <summary>
    /// Search filter for default field definitions. ID, STATUS and ISDEFAULT default to -1;
    /// OPERATOR and the other strings stay null.
    /// </summary>
    public class FIELDSDEFDEFAULTSEACHCONDITION
    {
        public FIELDSDEFDEFAULTSEACHCONDITION()
        {
            ID = -1;
            STATUS = -1;
            ISDEFAULT = -1;
        }

        public int ID { get; set; }                             // Auto number
        public string TABLE_NAME { get; set; }                  // tên bảng
        public string FIELD_NAME { get; set; }                  // tên trường
        public string FIELD_VALUE { get; set; }                 // giá trị trường
        public string TYPE_CODE { get; set; }                   // mã loại hàng
        public string REQUIRED { get; set; }                    // ropw bắt buộc
        public int STATUS { get; set; }                         // trạng thái
        public int ISDEFAULT { get; set; }                     // mặc định    
        public string LANGUAGE { get; set; }                    // ngôn ngữ

        public string OPERATOR { get; set; }                    //"and"
        /// <summary>
        /// This is stored as given, so any spaces around the operator must come from the caller.
        /// </summary>
        public string SEARCH_TYPE { get; set; }                //Kiểu search [=,<>,>,<,like] 
        public string ORDER_BY { get; set; }                   //Sắp xếp   
        public string ORDER_TYPE { get; set; }                 //Kiểu sắp xếp asc hoặc desc

        public override string ToString()
        {
            return "FIELDSDEFDEFAULTSEACHCONDITION";
        }
    }
}
