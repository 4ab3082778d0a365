namespace INV.Model
{
    ///<summary>
    /// Dịch vụ.
    ///</summary>
    public class SERVICES
    {
  
        ///<summary>
        ///ID
        ///</summary>
        public decimal ID {get; set;}

        ///<summary>
        ///SERVICE_CODE
        ///</summary>
        public string SERVICE_CODE {get; set;}
        
        ///<summary>
        ///SERVICE_NAME
        ///</summary>
        public string SERVICE_NAME {get; set;}
        
        ///<summary>
        ///SERVICE_NAME_NOSIGN
        ///</summary>
        public string SERVICE_NAME_NOSIGN {get; set;}
        
        ///<summary>
        ///STATUS
        ///</summary>
        public int STATUS {get; set;}
        
        ///<summary>
        ///UNIT
        ///</summary>
        public string UNIT {get; set;}
        
        ///<summary>
        ///PRICE
        ///</summary>
        public decimal PRICE {get; set;}
        
        
        
        
        ///<summary>
        ///To string
        ///</summary>
        public override string ToString()
        {
            // Fixed tag for the type.
            return "SERVICES";
        }
        
        ///<summary>
        ///Copy data from object to other
        ///</summary>
        public SERVICES Copy()
        {
            // Shallow copy; every field is a value type or a string.
            return (SERVICES)this.MemberwiseClone();
        }
    }
    ///<summary>
    ///INV_SERVICES tìm kiếm.
    ///</summary>
    public class SERVICESEARCHCONDITION
    {
        ///<summary>
        ///Constructor  
        ///</summary>
        public SERVICESEARCHCONDITION()
        {
            // STATUS starts at -1; OPERATOR and SEARCH_TYPE are padded with spaces, " AND " and "
            // = ", while the string filters stay null.
            STATUS = -1;
            
            this.OPERATOR = " AND ";
            this.SEARCH_TYPE = " = ";
        }
        
        public string SERVICE_CODE {get; set;}
        
        ///<summary>
        ///SERVICE_NAME
        ///</summary>
        public string SERVICE_NAME {get; set;}
        
        ///<summary>
        ///SERVICE_NAME_NOSIGN
        ///</summary>
        public string SERVICE_NAME_NOSIGN {get; set;}
        
        ///<summary>
        ///STATUS
        ///</summary>
        public int STATUS {get; set;}
        
        ///<summary>
        ///OPERATOR
        ///</summary>
        public string OPERATOR {get; set;}
        
        ///<summary>
        ///SEARCH_TYPE
        ///</summary>
        public string SEARCH_TYPE {get; set;}
        
    }
}
