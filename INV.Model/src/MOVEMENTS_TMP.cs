using INV.Model;
namespace INV.Model
{
    ///<summary>
    ///MOVEMENTS_TMP.
    ///</summary>
    public class MOVEMENTS_TMP
    {
        ///<summary>
        ///Constructor  
        ///</summary>
        public MOVEMENTS_TMP()
        {
        }
        
        ///<summary>
        ///ID
        ///</summary>
        public decimal ID {get;set;}
        
        ///<summary>
        ///LOC_CODE
        ///</summary>
        public string LOC_CODE {get;set;}
        
        ///<summary>
        ///ITEM_CODE
        ///</summary>
        public string ITEM_CODE {get;set;}
        
        ///<summary>
        ///ITEM_NAME
        ///</summary>
        public string ITEM_NAME {get;set;}
        
        ///<summary>
        ///QUANTITY
        ///</summary>
        public float QUANTITY {get;set;}
        
        ///<summary>
        ///PAY_VALUE
        ///</summary>
        public decimal PAY_VALUE {get;set;}
        
        ///<summary>
        ///UNITS
        ///</summary>
        public string UNITS {get;set;}
        
        ///<summary>
        ///ACCNT_CODE
        ///</summary>
        public string ACCNT_CODE {get;set;}
        
        ///<summary>
        ///CUST_CODE
        ///</summary>
        public string CUST_CODE {get;set;}
        
        ///<summary>
        ///CUST_NAME
        ///</summary>
        public string CUST_NAME {get;set;}
        
        ///<summary>
        ///LOC_NAME
        ///</summary>
        public string LOC_NAME {get;set;}
        
        ///<summary>
        ///ACCNT_NAME
        ///</summary>
        public string ACCNT_NAME {get;set;}
        
        ///<summary>
        ///ACCNT1_CODE
        ///</summary>
        public string ACCNT1_CODE {get;set;}
        
        ///<summary>
        ///ACCNT1_NAME
        ///</summary>
        public string ACCNT1_NAME {get;set;}
        
        ///<summary>
        ///NOTE
        ///</summary>
        public string NOTE {get;set;}
        
        ///<summary>
        ///MNT_REF
        ///</summary>
        public string MNT_REF {get;set;}
        
        ///<summary>
        ///REPAYMENT_DATE
        ///</summary>
        public string REPAYMENT_DATE {get;set;}
        
        ///<summary>
        ///PRICE_CODE
        ///</summary>
        public int PRICE_CODE {get;set;}
        
        ///<summary>
        ///PRICE_NAME
        ///</summary>
        public string PRICE_NAME {get;set;}
        
        ///<summary>
        ///BARCODE
        ///</summary>
        public string BARCODE {get;set;}
        
        ///<summary>
        ///STD_PRICE
        ///</summary>
        public decimal STD_PRICE {get;set;}
        
        ///<summary>
        ///LAT_PRICE
        ///</summary>
        public decimal LAT_PRICE {get;set;}
        
        ///<summary>
        ///AVE_PRICE
        ///</summary>
        public decimal AVE_PRICE {get;set;}
        
        ///<summary>
        ///MODEL_NAME
        ///</summary>
        public string MODEL_NAME {get;set;}
        
        ///<summary>
        ///PURPOSE_ID
        ///</summary>
        public int PURPOSE_ID {get;set;}
        
        ///<summary>
        ///PURPOSE_NAME
        ///</summary>
        public string PURPOSE_NAME {get;set;}
        
        ///<summary>
        ///IMAGE
        ///</summary>
        public string IMAGE {get;set;}
        
        ///<summary>
        ///TRANSACTION_NUMBER
        ///</summary>
        public string TRANSACTION_NUMBER {get;set;}
        
        ///<summary>
        ///CARD_ID
        ///</summary>
        public string CARD_ID {get;set;}
        
        ///<summary>
        ///SESSION_ID
        ///</summary>
        public string SESSION_ID {get;set;}
        
        
        
        ///<summary>
        ///To string
        ///</summary>
        public override string ToString()
        {
            // Fixed tag naming the type; every instance returns the same text regardless of its
            // data.
            return "INV_MOVEMENTS_TMP";
        }
        
        ///<summary>
        ///Copy data from object to other
        ///</summary>
        public MOVEMENTS_TMP Copy()
        {
            // Shallow copy; all current fields are value types or strings, so editing the copy
            // leaves the original unchanged.
            return (MOVEMENTS_TMP)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Builds a MOVEMENTS from this staging line, carrying across only account, customer, item,
        /// model, location, price, quantity, unit, note and the three unit prices. PAY_VALUE,
        /// BARCODE, MNT_REF, PURPOSE_ID, PURPOSE_NAME, IMAGE, TRANSACTION_NUMBER, CARD_ID,
        /// SESSION_ID, REPAYMENT_DATE and ID are not copied, so the new object keeps its own
        /// defaults for those.
        /// </summary>
        public MOVEMENTS TO_MOVEMENT()
        {
            // Each call returns a new object, so later changes to it do not reach this staging
            // line.
            return new MOVEMENTS()
            {
            	ACCNT_CODE = this.ACCNT_CODE, 
            	ACCNT_NAME = this.ACCNT_NAME, 
            	ACCNT1_CODE = this.ACCNT1_CODE, 
            	ACCNT1_NAME = this.ACCNT1_NAME, 
            	CUST_CODE = this.CUST_CODE, 
            	CUST_NAME = this.CUST_NAME, 
            	ITEM_CODE = this.ITEM_CODE, 
            	ITEM_NAME = this.ITEM_NAME, 
            	MODEL_NAME = this.MODEL_NAME, 
            	LOC_CODE = this.LOC_CODE, 
            	LOC_NAME = this.LOC_NAME, 
            	PRICE_CODE = this.PRICE_CODE, 
            	PRICE_NAME = this.PRICE_NAME, 
            	QUANTITY = this.QUANTITY, 
            	LAT_PRICE = this.LAT_PRICE, 
            	UNITS = this.UNITS, 
            	STD_PRICE = this.STD_PRICE, 
            	AVE_PRICE = this.AVE_PRICE, 
            	NOTE = this.NOTE, 
            };
        }
    }
}
