/*
 * Holds filter settings for searching movements: string filters start null, the two flags start
 * false and ID starts at -1.
 */
namespace INV.Model
{
    ///<summary>
    ///MOVEMENTS
    ///</summary>
    public class MVMNTSEARCHCONDITION
    {
        ///<summary>
        ///Constructor
        ///</summary> 
        public MVMNTSEARCHCONDITION()
        {
            DEBT = false;//MOVEMENTS
            WARNINGQTY = false;//MOVEMENTS
            // -1 keeps an untouched ID filter distinct from a request for ID 0.
            ID = -1;//MOVEMENTS
        }
        
        public decimal ID {get; set;}
        public string MVMNT_REF {get; set;}
        /// <summary>
        /// MVMNT_DATE_FR0 and MVMNT_DATE_TO0 are plain strings, so nothing here parses them as
        /// dates or checks their order.
        /// </summary>
        public string MVMNT_DATE_FR0 {get; set;}
        public string MVMNT_DATE_TO0 {get; set;}
        public string ACT_DATE {get; set;}
        public string MVMNT_TYPE {get; set;}
        public string MVMNT_TYPE1 {get; set;}
        public string ACCNT1_CODE {get; set;}
        public string CUST_NAME {get; set;}
        public string CUST_CODE {get; set;}
        public bool DEBT {get; set;}
        public string STATUS {get; set;}
        public string LOC_CODE {get; set;}
        public string NOTSTATUS {get; set;}
        public bool WARNINGQTY {get; set;}
        public string ACCNT_CODE {get; set;}
        public string ITEM_CODE {get; set;}
        
        public override string ToString()
        {
            return "MVMNTSEARCHCONDITION";
        }
    }
}
