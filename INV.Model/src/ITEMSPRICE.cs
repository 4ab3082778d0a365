/*
 * Models one item price row in which PRICE, WEIGHT and the QTY_FROM and QTY_TO bounds are each
 * paired with a *_STRVAL text copy. SynStringVal2Number and SynNumber2StringVal convert between
 * the two forms through NumberUtil. Both take the language as an argument that defaults to "vi",
 * rather than reading a property. Copy returns a field-by-field duplicate.
 */
using TN.ComLib;
namespace INV.Model
{
    /// <summary>
    ///Bean Class cho bảng Table INV_ITEMSPRICE
    /// </summary>
    public class ITEMSPRICE
    {
        #region Constructor
        /// <summary>
        /// Sets only ID, the two quantities and PRICE, all to 0. WEIGHT is 0 by default, and every
        /// string, including the *_STRVAL copies, starts null.
        /// </summary>
        public ITEMSPRICE()
        {
            this.ID = 0;
			this.QTY_FROM = 0;
			this.QTY_TO = 0;
			this.PRICE = 0;
	    }
		#endregion

        #region Private Variable and Public get,set
		
		public decimal ID { get; set; }
		
		
		public string ITEM_CODE { get; set; }
		
		
		public string ITEM_NAME { get; set; }
		public string ITEM_NAME_NOSIGN { get; set; }
		
		public string UNIT { get; set; }
		
		
		/// <summary>
		/// QTY_FROM and QTY_TO are floats, so quantities parsed as decimal are narrowed on
		/// assignment and keep only about seven significant digits.
		/// </summary>
		public float QTY_FROM { get; set; }
        public string QTY_FROM_STRVAL { get; set; }
		
		public float QTY_TO { get; set; }
        public string QTY_TO_STRVAL { get; set; }
		
		public decimal PRICE { get; set; }
        public string PRICE_STRVAL { get; set; }
		
        public string APPROVED_DATE_FROM { get; set; }
        public string APPROVED_DATE_TO { get; set; }
		
        
		
        public string ACCNT_CODE { get; set; }
        public string UPDATED { get; set; }
		
        
		
        public int PRICE_CODE { get; set; }
		
		
        public string PRICE_NAME { get; set; }
		
        public string MODEL_NAME { get; set; }
		
		
		
		
		
        public string SPECIFICATION { get; set; }
		
        public decimal CUSTOMER_ID { get; set; }
        
		public string BARCODE { get; set; }
        public string ITEM_PRICE_TYPE { get; set; }
        public decimal WEIGHT { get; set; }
        public string WEIGHT_STRVAL { get; set; }

        public string BRANCH_ID { get; set; }
        public string BRANCH_NAME { get; set; }
        public string ITEM_NAME_EN { get; set; }
        public string UNIT_EN { get; set; }
        public string PRICE_NAME_EN { get; set; }
        public string MADEIN_ID { get; set; }
        public string MADEIN_NAME { get; set; }
        public string COLOR_CODE { get; set; }
        public string COLOR_NAME { get; set; }
        public string FAC_ID { get; set; }
        public string FAC_NAME { get; set; }

        #endregion

        #region toString
        public override string ToString()
        {
            return "INV_ITEMSPRICE";
        }
        #endregion
        /// <summary>
        /// MemberwiseClone duplicates every field. All of them are strings or value types, so later
        /// changes to either object's properties stay separate.
        /// </summary>
        public ITEMSPRICE Copy()
        {
            return (ITEMSPRICE)this.MemberwiseClone();
        }
        /// <summary>
        /// Overwrites PRICE, QTY_FROM, QTY_TO and WEIGHT from their text copies, skipping any copy
        /// that is null or "". The language comes from strLanguage, which is "vi" when the caller
        /// passes nothing.
        /// </summary>
        public void SynStringVal2Number(string strLanguage = "vi")
        {
            if (!string.IsNullOrEmpty(PRICE_STRVAL))
            {
                PRICE = NumberUtil.ToNumber(PRICE_STRVAL, strLanguage);
            }
            if (!string.IsNullOrEmpty(QTY_FROM_STRVAL))
            {
                QTY_FROM = (float)NumberUtil.ToNumber(QTY_FROM_STRVAL, strLanguage);
            }
            if (!string.IsNullOrEmpty(QTY_TO_STRVAL))
            {
                QTY_TO = (float)NumberUtil.ToNumber(QTY_TO_STRVAL, strLanguage);
            }
            if (!string.IsNullOrEmpty(WEIGHT_STRVAL))
            {
                WEIGHT = NumberUtil.ToNumber(WEIGHT_STRVAL, strLanguage);
            }
        }

        /// <summary>
        /// Rewrites all four text copies, zeros included, with the given language and digits
        /// (default 3). The float quantities are widened to decimal first, and a NaN or infinite
        /// quantity makes that cast throw OverflowException.
        /// </summary>
        public void SynNumber2StringVal(string strLanguage = "vi", int digits = 3)
        {
            PRICE_STRVAL = NumberUtil.ToString(this.PRICE, strLanguage, digits, false);
            QTY_FROM_STRVAL = NumberUtil.ToString((decimal)this.QTY_FROM, strLanguage, digits, false);
            QTY_TO_STRVAL = NumberUtil.ToString((decimal)this.QTY_TO, strLanguage, digits, false);
            WEIGHT_STRVAL = NumberUtil.ToString(this.WEIGHT, strLanguage, digits, false);
        }
    }
}
