/*
 * Holds filter and sort settings for searching temporary movement rows.
 */
using System;
namespace INV.Model
{
    ///<summary>
    ///MOVEMENTS_TMP
    ///</summary>
    public class MOVEMENTS_TMPSEARCHCONDITION
    {
        ///<summary>
        ///Constructor
        ///</summary> 
        public MOVEMENTS_TMPSEARCHCONDITION()
        {
            // ID and QUANTITY start at -1 instead of 0, so an untouched filter differs from one
            // asking for 0.
            ID = -1;//MOVEMENTS_TMP
            QUANTITY = -1;//MOVEMENTS_TMP
        }
        
        public decimal ID {get; set;}
        public string ITEM_CODE {get; set;}
        public int QUANTITY {get; set;}
        public string MNT_REF {get; set;}
        /// <summary>
        /// No default is set for OPERATOR or SEARCH_TYPE, so both stay null until set.
        /// </summary>
        public String OPERATOR {get; set;}
        public string SEARCH_TYPE {get; set;}
        public string ORDER_BY {get; set;}
        public string ORDER_TYPE {get; set;}
        
        public override string ToString()
        {
            return "MOVEMENTS_TMPSEARCHCONDITION";
        }
    }
}
