/*
 * Holds the criteria for searching item prices: direct values, *_OR and *_IN variants, range-style
 * strings such as the *_LESS_EQUAL and *_MORE_EQUAL ones, and the shared operator and ordering
 * settings. Only the constructor assigns anything. Every other property starts null, or at its
 * numeric default, until a caller sets it.
 */
using TN.ComLib;
namespace INV.Model
{
    /// <summary>
    /// Biến điều kiện tìm kiếm cho INV_ITEMSPRICE
    /// </summary>
    public class ITEMSPRICESEARCHCONDITION
    {
        #region Constructor
        /// <summary>
        /// The numeric criteria ID, QTY_FROM, QTY_TO, PRICE, PRICE_CODE and CUSTOMER_ID start at
        /// -1, so they are distinguishable from a genuine 0. OPERATOR is " AND " and SEARCH_TYPE is
        /// "= " with a trailing space only. ORDER_BY and ORDER_TYPE start as "" rather than null,
        /// unlike in the item search condition.
        /// </summary>
        public ITEMSPRICESEARCHCONDITION()
        {
            this.ID = decimal.MinusOne;
			
            this.QTY_FROM = -1;
			
            this.QTY_TO = -1;
			
            this.PRICE = decimal.MinusOne;
			
            this.PRICE_CODE = -1;
            this.OPERATOR = " AND ";
            this.SEARCH_TYPE = "= ";
            this.ORDER_BY = "";
            this.ORDER_TYPE = "";
            this.CUSTOMER_ID = decimal.MinusOne;
		}
		#endregion

        #region Public Variables
		public decimal ID { get; set; }
        public string ITEM_CODE { get; set; }
        public string ITEM_CODE_OR { get; set; }
        public string ITEM_NAME { get; set; }
        public string ITEM_NAME_NOSIGN { get; set; }
        public string ITEM_NAME_NOSIGN_OR { get; set; }
		public string UNIT { get; set; }
		public float QTY_FROM { get; set; }
		public float QTY_TO { get; set; }
		public decimal PRICE { get; set; }
        
		public string APPROVED_DATE_FROM { get; set; }
        public string APPROVED_DATE_TO { get; set; }
		
        
		
        public string ACCNT_CODE { get; set; }
        public string UPDATED { get; set; }
		
        public int PRICE_CODE { get; set; }
		
		
		
		
		
        public string PRICE_NAME { get; set; }
        public string MODEL_NAME { get; set; }
		
		
		
		
		
        /// <summary>
        /// These six are strings, so any numbers or dates put in them stay as text in this object.
        /// </summary>
        public string QTY_BW0 { get; set; }
        public string QTY_BW1 { get; set; }
        public string QTY_BW2 { get; set; }
        public string APV_DATE_BW0 { get; set; }
        public string APV_DATE_BW1 { get; set; }
        public string APV_DATE_BW2 { get; set; }

        /// <summary>
        /// Mã giá trị khách hàng
        /// </summary>
        public decimal CUSTOMER_ID { get; set; }
        /// <summary>
        ///  Mã giá khách hàng với AND, * -1 hay không có
        /// </summary>
        public string CUSTOMER_ID_AND { get; set; }
        /// <summary>
        /// These are strings kept apart from the decimal CUSTOMER_ID; each holds its own value and
        /// none is derived from the others.
        /// </summary>
        public string CUSTOMER_ID_IS_NULL { get; set; }
        public string CUSTOMER_ID_MORE { get; set; }

        public string BARCODE { get; set; }
        /// <summary>
        /// The four approved-date bounds are plain strings, and this class enforces no format or
        /// ordering on them.
        /// </summary>
        public string APPROVED_DATE_FROM_LESS_EQUAL { get; set; }
        public string APPROVED_DATE_FROM_MORE_EQUAL { get; set; }
        public string APPROVED_DATE_TO_LESS_EQUAL { get; set; }
        public string APPROVED_DATE_TO_MORE_EQUAL { get; set; }

        public string QTY_FROM_MORE_EQUAL { get; set; }
        public string QTY_TO_LESS_EQUAL { get; set; }
        public string ITEM_PRICE_TYPE { get; set; }
        public string BRANCH_ID { get; set; }
        public string BRANCH_ID_IN { get; set; }
        public string BRANCH_NAME { get; set; }

        #endregion

        #region COMMON
        public string OPERATOR { get; set; }
        public string SEARCH_TYPE { get; set; }
        public string ORDER_BY { get; set; }
        public string ORDER_TYPE { get; set; }
        public string COLOR_CODE { get; set; }
        public string FAC_ID { get; set; }
        public string MADEIN_ID { get; set; }
        public string COLOR_CODE_OR { get; set; }
        public string FAC_ID_OR { get; set; }
        public string MADEIN_ID_OR { get; set; }

        #endregion

        #region toString
        /// <summary>
        /// Returns a fixed literal, whatever criteria are set.
        /// </summary>
        public override string ToString()
        {
            return "ITEMPRICESEARCHCONDITION";
        }
        #endregion
    }
}
