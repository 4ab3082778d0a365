/*
 * Carries the criteria for searching items: values to match, *_OR and *_IN variants, and the
 * shared OPERATOR, SEARCH_TYPE, ORDER_BY and ORDER_TYPE settings. Numeric criteria start at -1 and
 * strings at null, and the class has no methods besides its constructor.
 */
namespace INV.Model
{
    /// <summary>
    /// Biến điều kiện tìm kiếm cho INV_ITEMS
    /// </summary>
    public class ITEMSEARCHCONDITION
    {
        #region Constructor
        /// <summary>
        /// Every numeric criterion, MODEL_CODE and FACTORY_CODE included, is set to -1
        /// (decimal.MinusOne for the decimals), so an unset filter is distinguishable from a real
        /// 0. The OPERATOR and SEARCH_TYPE defaults, " AND " and " LIKE ", carry a space on each
        /// side, so the text can sit between other words without further padding.
        /// </summary>
        public ITEMSEARCHCONDITION()
        {
            this.BASE_PRICE = decimal.MinusOne;
            this.STATUS = -1;
            this.CAT_CODE = -1;
            this.MODEL_CODE = -1;
            this.EXPIRY_DATE_TYPE = -1;
            this.ID = decimal.MinusOne;
            this.OPERATOR = " AND ";
            this.SEARCH_TYPE = " LIKE ";
            this.LENGTH = decimal.MinusOne;
            this.WIDTH = decimal.MinusOne;
            this.THICKNESS = decimal.MinusOne;
            this.FACTORY_CODE = -1;
        }
		#endregion

        #region Public Variables
        public decimal ID { get; set; }
        public string ITEM_CODE { get; set; }
        public string ITEM_CODE_OR { get; set; }
        public string ITEM_NAME { get; set; }
        public string ITEM_NAME_NOSIGN { get; set; }
        public string ITEM_NAME_NOSIGN_OR { get; set; }
        public string UPDATED { get; set; }
		
        
		
        public decimal BASE_PRICE { get; set; }
        public int STATUS { get; set; }
        public int CAT_CODE { get; set; }
        public int MODEL_CODE { get; set; }
		
        public string DEVICE_NAME { get; set; }
        public string MODEL_NAME { get; set; }
		
		
		
		
		
        public string BARCODE { get; set; }
        public string BARCODE_OR { get; set; }      
        /// <summary>
        /// EXPIRY_DATE is a string here, whereas ITEMS holds it as an int.
        /// </summary>
        public string EXPIRY_DATE { get; set; }
        public int EXPIRY_DATE_TYPE { get; set; }
        #endregion

        #region COMMON
        /// <summary>
        /// Chuỗi thể hiện tên ngôn ngữ: vi: viết, en: tiếng anh
        /// </summary>
        public string LANGUAGE { get; set; }

        public string OPERATOR { get; set; }
        public string SEARCH_TYPE { get; set; }
        public string ORDER_BY { get; set; }
        public string ORDER_TYPE { get; set; }
        #endregion

        public string DEVICE_CODE { get; set; }
        public string PROVIDER_CODE { get; set; }
        public decimal LENGTH { get; set; }
        public decimal WIDTH { get; set; }
        public decimal THICKNESS { get; set; }
        public string DEVICE_CODE_IN { get; set; }
        public string SPECIFICATION { get; set; }
        public string ITEM_CODE_IN { get; set; }
        public string ITEM_TYPE_GROUP { get; set; }
        public string ITEM_TYPE_GROUP_NAME { get; set; }
        public int FACTORY_CODE { get; set; }
        public string BARCODE_TYPE { get; set; }
    }
}
