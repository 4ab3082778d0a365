namespace INV.Model
{
    ///<summary>
    ///MOVEMENTSHDR.
    ///</summary>
    public class MOVEMENTSHDR
    {
        ///<summary>
        ///Constructor  
        ///</summary>
        public MOVEMENTSHDR()
        {
        }
        
        ///<summary>
        ///ID
        ///</summary>
        public decimal ID {get;set;}
        
        ///<summary>
        ///MVMNT_REF
        ///</summary>
        public string MVMNT_REF {get;set;}
        
        ///<summary>
        ///LOC_CODE
        ///</summary>
        public string LOC_CODE {get;set;}
        
        ///<summary>
        ///MVMNT_DATE
        ///</summary>
        public string MVMNT_DATE {get;set;}
        
        ///<summary>
        ///STATUS
        ///</summary>
        public string STATUS {get;set;}
        
        ///<summary>
        ///QUANTITY
        ///</summary>
        public float QUANTITY {get;set;}
        
        ///<summary>
        ///STD_VALUE
        ///</summary>
        public decimal STD_VALUE {get;set;}
        
        ///<summary>
        ///LAT_VALUE
        ///</summary>
        public decimal LAT_VALUE {get;set;}
        
        ///<summary>
        ///AVE_VALUE
        ///</summary>
        public decimal AVE_VALUE {get;set;}
        
        ///<summary>
        ///PAY_VALUE
        ///</summary>
        public decimal PAY_VALUE {get;set;}
        
        ///<summary>
        ///PERIOD
        ///</summary>
        public int PERIOD {get;set;}
        
        ///<summary>
        ///MVMNT_TYPE
        ///</summary>
        public string MVMNT_TYPE {get;set;}
        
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
        ///ACT_DATE
        ///</summary>
        public string ACT_DATE {get;set;}
        
        ///<summary>
        ///MVMNT_TIME
        ///</summary>
        public string MVMNT_TIME {get;set;}
        
        ///<summary>
        ///NOTE
        ///</summary>
        public string NOTE {get;set;}
        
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
        ///AMOUNT
        ///</summary>
        public decimal AMOUNT {get;set;}
        
        ///<summary>
        ///PURPOSE_ID
        ///</summary>
        public int PURPOSE_ID {get;set;}
        
        ///<summary>
        ///PURPOSE_NAME
        ///</summary>
        public string PURPOSE_NAME {get;set;}
        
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
        ///PAYMENT_METHOD
        ///</summary>
        public int PAYMENT_METHOD {get;set;}
        
        ///<summary>
        ///DISCOUNTTYPE_ID
        ///</summary>
        public int DISCOUNTTYPE_ID {get;set;}
        
        ///<summary>
        ///DISCOUNT_VALUE
        ///</summary>
        public decimal DISCOUNT_VALUE {get;set;}
        
        ///<summary>
        ///DEBIT
        ///</summary>
        public decimal DEBIT {get;set;}
        
        ///<summary>
        ///LIST_ITEMS_CODE
        ///</summary>
        public string LIST_ITEMS_CODE {get;set;}
        
        ///<summary>
        ///LIST_ITEMS_NAME
        ///</summary>
        public string LIST_ITEMS_NAME {get;set;}
        
        ///<summary>
        ///CAT_ID
        ///</summary>
        public int CAT_ID {get;set;}
        
        ///<summary>
        ///CAT_NAME
        ///</summary>
        public string CAT_NAME {get;set;}
        
        ///<summary>
        ///ORDER_TYPE_ID
        ///</summary>
        public int ORDER_TYPE_ID {get;set;}
        
        ///<summary>
        ///ORDER_TYPE_NAME
        ///</summary>
        public string ORDER_TYPE_NAME {get;set;}
        
        ///<summary>
        ///BAR_CODE
        ///</summary>
        public string BAR_CODE {get;set;}
        
        ///<summary>
        ///MVMNT_CODE
        ///</summary>
        public int MVMNT_CODE {get;set;}
        
        ///<summary>
        ///MVMNT_NAME
        ///</summary>
        public string MVMNT_NAME {get;set;}
        
        ///<summary>
        ///CUST_TYPE
        ///</summary>
        public int CUST_TYPE {get;set;}
        
        ///<summary>
        ///APPROVED
        ///</summary>
        public int APPROVED {get;set;}
        
        ///<summary>
        ///APPROVER_PEOPLE_ID
        ///</summary>
        public string APPROVER_PEOPLE_ID {get;set;}
        
        ///<summary>
        ///APPROVER_PEOPLE_NAME
        ///</summary>
        public string APPROVER_PEOPLE_NAME {get;set;}
        
        ///<summary>
        ///APPROVER_DATE
        ///</summary>
        public string APPROVER_DATE {get;set;}
        
        ///<summary>
        ///VALUE_ID_1
        ///</summary>
        public string VALUE_ID_1 {get;set;}
        
        ///<summary>
        ///VALUE_ID_2
        ///</summary>
        public string VALUE_ID_2 {get;set;}
        
        ///<summary>
        ///VALUE_ID_3
        ///</summary>
        public string VALUE_ID_3 {get;set;}
        
        ///<summary>
        ///NAME_ID_1
        ///</summary>
        public string NAME_ID_1 {get;set;}
        
        ///<summary>
        ///NAME_ID_2
        ///</summary>
        public string NAME_ID_2 {get;set;}
        
        ///<summary>
        ///NAME_ID_3
        ///</summary>
        public string NAME_ID_3 {get;set;}
        
        ///<summary>
        ///VALUE_ID_4
        ///</summary>
        public string VALUE_ID_4 {get;set;}
        
        ///<summary>
        ///NAME_ID_4
        ///</summary>
        public string NAME_ID_4 {get;set;}
        
        ///<summary>
        ///VALUE_ID_5
        ///</summary>
        public string VALUE_ID_5 {get;set;}
        
        ///<summary>
        ///NAME_ID_5
        ///</summary>
        public string NAME_ID_5 {get;set;}
        
        ///<summary>
        ///QUANTITY_RETURNED
        ///</summary>
        public float QUANTITY_RETURNED {get;set;}
        
        ///<summary>
        ///QUANTITY_EXPORTED
        ///</summary>
        public float QUANTITY_EXPORTED {get;set;}
        
        
        
        ///<summary>
        ///To string
        ///</summary>
        public override string ToString()
        {
            // The returned text is a fixed tag, not built from field values, so every MOVEMENTSHDR
            // prints the same; changing it changes every caller that matches on this tag.
            return "INV_MOVEMENTSHDR";
        }
        
        ///<summary>
        ///Copy data from object to other
        ///</summary>
        public MOVEMENTSHDR Copy()
        {
            // MemberwiseClone makes a shallow copy: value fields such as QUANTITY and AMOUNT are
            // duplicated, while string fields share the same instances, which is harmless because
            // strings are immutable. Any field later added with a mutable reference type would be
            // shared between the original and the copy.
            return (MOVEMENTSHDR)this.MemberwiseClone();
        }
    }
}
