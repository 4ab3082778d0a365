namespace INV.Model
{
    ///<summary>
    ///INV_SPLITPRODUCTSHDR.
    ///</summary>
    public class SPLITPRODUCTSHDRSEARCHCONDITION
    {
        ///<summary>
        ///Constructor  
        ///</summary>
        public SPLITPRODUCTSHDRSEARCHCONDITION()
        {
            // Numeric filters start at -1; OPERATOR defaults to " AND " and SEARCH_TYPE to " = ",
            // both padded with a space on each side.
            ID = decimal.MinusOne;
            SPLIT_ID = decimal.MinusOne;
            STATUS = -1;
            
            this.OPERATOR = " AND ";
            this.SEARCH_TYPE = " = ";
        }
        
        ///<summary>
        ///ID
        ///</summary>
        public decimal ID {get; set;}
        
        ///<summary>
        ///SPLIT_ID
        ///</summary>
        public decimal SPLIT_ID {get; set;}
        
        ///<summary>
        ///CREATE_DATE
        ///</summary>
        public string CREATE_DATE {get; set;}
        
        ///<summary>
        ///STATUS
        ///</summary>
        public int STATUS {get; set;}
        
        /// <summary>
        /// Date range bounds held as text, null by default.
        /// </summary>
        public string CREATE_DATE_FR0 {get; set;}
        public string CREATE_DATE_TO0 {get; set;}
        public string LIST_ORDER_ID {get; set;}
        public string LOC_CODE {get; set;}
        
        ///<summary>
        ///OPERATOR
        ///</summary>
        public string OPERATOR {get; set;}
        
        ///<summary>
        ///SEARCH_TYPE
        ///</summary>
        public string SEARCH_TYPE {get; set;}
        
        ///<summary>
        ///ORDER_BY
        ///</summary>
        public string ORDER_BY {get; set;}
        
        ///<summary>
        ///ORDER_TYPE, ASN/DESC
        ///</summary>
        public string ORDER_TYPE {get; set;}
        
    }
    ///<summary>
    ///SPLITPRODUCTSHDR.
    ///</summary>
    public class SPLITPRODUCTSHDR 
    {
        ///<summary>
        ///ID
        ///</summary>
        public decimal ID {get; set;}
        
        ///<summary>
        ///SPLIT_ID
        ///</summary>
        public decimal SPLIT_ID {get; set;}

        public string ITEM_CODE { get; set; }

        public string ITEM_NAME { get; set; }

        ///<summary>
        ///CREATE_DATE
        ///</summary>
        public string CREATE_DATE {get; set;}
        
        ///<summary>
        ///UPDATE_DATE
        ///</summary>
        public string UPDATE_DATE {get; set;}
        
        ///<summary>
        ///STATUS
        ///</summary>
        public int STATUS {get; set;}
        
        ///<summary>
        ///SPLIT_NUMBER
        ///</summary>
        public int SPLIT_NUMBER {get; set;}
        
        ///<summary>
        ///NOTE
        ///</summary>
        public string NOTE {get; set;}
        
        public string LIST_ORDER_ID {get; set;}
        public string LOC_CODE {get; set;}
        public string LOC_NAME {get; set;}
        public string LIST_CUSTOMER {get; set;}
        public int TOTAL_ITEM_SPLIT {get; set;}
        
        
        
        ///<summary>
        ///To string
        ///</summary>
        public override string ToString()
        {
            // Fixed tag for the type.
            return "INV_SPLITPRODUCTSHDR";
        }
        
        ///<summary>
        ///Copy data from object to other
        ///</summary>
        public SPLITPRODUCTSHDR Copy()
        {
            // Shallow copy; every field is a value type or a string.
            return (SPLITPRODUCTSHDR)this.MemberwiseClone();
        }
    }
    ///<summary>
    ///INV_SPLITPRODUCTSHDR.
    ///</summary>
    public class SPLITPRODUCTSEARCHCONDITION
    {
        ///<summary>
        ///Constructor  
        ///</summary>
        public SPLITPRODUCTSEARCHCONDITION()
        {
            // Numeric filters start at -1; OPERATOR and SEARCH_TYPE get the same space-padded
            // defaults as the header condition.
            ID = decimal.MinusOne;
            SPLIT_ID = decimal.MinusOne;
            SPLIT_TYPE = -1;
            STATUS = -1;
            this.OPERATOR = " AND ";
            this.SEARCH_TYPE = " = ";
            EXTANT = -1;
            PRODUCT_IDENTITY = -1;
        }
        
        ///<summary>
        ///ID
        ///</summary>
        public decimal ID {get; set;}
        
        ///<summary>
        ///SPLIT_ID
        ///</summary>
        public decimal SPLIT_ID {get; set;}
        
        ///<summary>
        ///CREATE_DATE
        ///</summary>
        public string CREATE_DATE {get; set;}
        
        ///<summary>
        ///SPLIT_TYPE
        ///</summary>
        public int SPLIT_TYPE {get; set;}
        
        ///<summary>
        ///STATUS
        ///</summary>
        public int STATUS {get; set;}
		
        /// <summary>
        /// STATUS and STATUS_IN, ORDER_ID and ORDER_ID_IN, are separate fields, so each can be set
        /// on its own.
        /// </summary>
        public string STATUS_IN {get; set;}
        public string SPECIFIACTION {get; set;}
        public string ORDER_ID {get; set;}
        public string ORDER_ID_IN {get; set;}
        public string PARENT_ITEM_CODE {get; set;}
        public int EXTANT {get; set;}
        public string ITEM_CODE {get; set;}
        public int PRODUCT_IDENTITY {get; set;}
        public string LOC_CODE {get; set;}
        
        ///<summary>
        ///OPERATOR
        ///</summary>
        public string OPERATOR {get; set;}
        
        ///<summary>
        ///SEARCH_TYPE
        ///</summary>
        public string SEARCH_TYPE {get; set;}
        
        ///<summary>
        ///ORDER_BY
        ///</summary>
        public string ORDER_BY {get; set;}
        
        ///<summary>
        ///ORDER_TYPE, ASN/DESC
        ///</summary>
        public string ORDER_TYPE {get; set;}
    }
    ///<summary>
    ///SPLITPRODUCTS.
    ///</summary>
    public class SPLITPRODUCTS 
    { 
        ///<summary>
        ///ID
        ///</summary>
        public decimal ID {get; set;}
        
        ///<summary>
        ///SPLIT_ID
        ///</summary>
        public decimal SPLIT_ID {get; set;}
        
        ///<summary>
        ///ITEM_CODE
        ///</summary>
        public string ITEM_CODE {get; set;}
        
        public string ITEM_NAME {get; set;}
        
        ///<summary>
        ///CREATE_DATE
        ///</summary>
        public string CREATE_DATE {get; set;}
        
        ///<summary>
        ///UPDATE_DATE
        ///</summary>
        public string UPDATE_DATE {get; set;}
        
        ///<summary>
        ///STATUS
        ///</summary>
        public int STATUS {get; set;}
        
        ///<summary>
        ///ORDER_ID
        ///</summary>
        public string ORDER_ID {get; set;}
        
        ///<summary>
        ///SPECIFIACTION
        ///</summary>
        public string SPECIFIACTION {get; set;}
        
        ///<summary>
        ///SPLIT_TYPE
        ///</summary>
        public int SPLIT_TYPE {get; set;}
        
        public string SPLIT_TYPE_NAME {get; set;}
        public string NOTE {get; set;}
        /// <summary>
        /// LENGTH, REAL_WIDTH and REAL_LENGTH each have a matching _STRVAL text field that holds
        /// the number as text for a given language.
        /// </summary>
        public decimal LENGTH {get; set;}
        public string LENGTH_STRVAL {get; set;}
        public string PARENT_ITEM_CODE {get; set;}
        public string PARENT_ITEM_NAME {get; set;}
        public int EXTANT {get; set;}
        public int PRODUCT_IDENTITY {get; set;}
        public string LOC_CODE {get; set;}
        public string LOC_NAME {get; set;}
        public int REAL_WEIGHT {get; set;}
        public string STAFF_ID {get; set;}
        public string STAFF_NAME {get; set;}
        public string DATE_SPLIT {get; set;}
        public string CUSTOMER_ID {get; set;}
        public string CUSTOMER_NAME {get; set;}
        public decimal REAL_WEIGHT_VALUE {get; set;}
        public decimal CORE_WEIGHT {get; set;}
        public decimal REAL_LENGTH {get; set;}
        public string REAL_LENGTH_STRVAL {get; set;}
        public decimal REAL_WIDTH {get; set;}
        public string REAL_WIDTH_STRVAL {get; set;}
        
        
        
        
        ///<summary>
        ///To string
        ///</summary>
        public override string ToString()
        {
            // Fixed tag for the type.
            return "INV_SPLITPRODUCTS";
        }
        
        ///<summary>
        ///Chuyển các số dưới dạng chuỗi sang số hệ thống
        ///</summary>
        public void SynStringVal2Number(string fromLanguage)
        {
            // Fills LENGTH, REAL_LENGTH and REAL_WIDTH from their text fields. A null or empty text
            // field is skipped, so the number it would fill keeps its previous value instead of
            // being reset.
            if (!string.IsNullOrEmpty(LENGTH_STRVAL))
            {
                LENGTH = TN.ComLib.NumberUtil.ToNumber(LENGTH_STRVAL, fromLanguage);
            }
            if (!string.IsNullOrEmpty(REAL_LENGTH_STRVAL))
            {
                REAL_LENGTH = TN.ComLib.NumberUtil.ToNumber(REAL_LENGTH_STRVAL, fromLanguage);
            }
            if (!string.IsNullOrEmpty(REAL_WIDTH_STRVAL))
            {
                REAL_WIDTH = TN.ComLib.NumberUtil.ToNumber(REAL_WIDTH_STRVAL, fromLanguage);
            }
        }
        
        /// <summary>
        /// Chuyển các số trong hệ thống sang số theo ngôn ngữ
        /// </summary>
        public void SynNumber2StringVal(string toLanguage, int digits = 0)
        {
            // The three text fields are always overwritten. With the default digits of 0,
            // fractional parts are not kept in the text, so a round trip through
            // SynStringVal2Number can lose them.
            LENGTH_STRVAL = TN.ComLib.NumberUtil.ToString(LENGTH, toLanguage, digits, false);
            REAL_LENGTH_STRVAL = TN.ComLib.NumberUtil.ToString(REAL_LENGTH, toLanguage, digits, false);
            REAL_WIDTH_STRVAL = TN.ComLib.NumberUtil.ToString(REAL_WIDTH, toLanguage, digits, false);
        }
        
        
        ///<summary>
        ///Copy data from object to other
        ///</summary>
        public SPLITPRODUCTS Copy()
        {
            // Shallow copy; every field is a value type or a string.
            return (SPLITPRODUCTS)this.MemberwiseClone();
        }
    }
}
