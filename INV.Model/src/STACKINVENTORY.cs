/*
 * Pairs a row type for stock per location, item and stack with a search-condition type for
 * querying such rows. The row carries codes with their names and an int quantity, and its ToString
 * returns a fixed label, not its data. The condition has single-value filters plus string _IN
 * variants, a combining operator, a comparison symbol and sort settings, and it presets its
 * numeric filters to -1.
 */
namespace INV.Model
{
    public class STACKINVENTORY
    {
        public decimal ID {get; set;}
        public string LOC_CODE {get; set;}
        public string LOC_NAME {get; set;}
        public string ITEM_CODE {get; set;}
        public string ITEM_NAME {get; set;}
        public string STACK_ID {get; set;}
        public string STACK_NAME {get; set;}
        public int PURPOSE_ID {get; set;}
        public string PURPOSE_NAME {get; set;}
        public int QUANTITY {get; set;}
        
        

        
        
        ///<summary>
        ///To string
        ///</summary>
        public override string ToString()
        {
            return "INV_STACK_INVENTORY";
        }
        ///<summary>
        ///Constructor  
        ///</summary>
        public STACKINVENTORY()
        {
        }
        
    }
    public class STACKINVENTORYSEARCHCONDITION
    {
        ///<summary>
        ///Constructor  
        ///</summary>
        public STACKINVENTORYSEARCHCONDITION()
        {
            // ID, QUANTITY and PURPOSE_ID start at -1 rather than 0, so a zero quantity or purpose
            // can still be searched for.
            ID = decimal.MinusOne;
            
            // OPERATOR and SEARCH_TYPE have no surrounding spaces here, unlike the " AND " and " =
            // " defaults in the services and split-product conditions.
            OPERATOR = "AND";
            SEARCH_TYPE = "=";
            QUANTITY = -1;
            PURPOSE_ID = -1;
        }
        
        ///<summary>
        ///ID
        ///</summary>
        public decimal ID {get; set;}
        
        ///<summary>
        ///LOC_CODE
        ///</summary>
        public string LOC_CODE {get; set;}
        
        public string LOC_CODE_IN {get; set;}
        public string ITEM_CODE {get; set;}
        public string ITEM_CODE_IN {get; set;}
        public string STACK_ID_IN {get; set;}
        public int QUANTITY {get; set;}
        public int PURPOSE_ID {get; set;}
        
        ///<summary>
        ///STACK_ID
        ///</summary>
        public string STACK_ID {get; set;}
        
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
}
