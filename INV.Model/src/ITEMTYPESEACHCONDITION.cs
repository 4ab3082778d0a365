namespace INV.Model
{
    /// <summary>
    /// Biến điều kiện tìm kiếm cho INV_ITEMTYPEs
    /// </summary>
    public class ITEMTYPESEACHCONDITION
    {
        #region Constructor
        public ITEMTYPESEACHCONDITION()
        {
            this.ID = decimal.MinusOne;
		}
		#endregion

        #region Public Variables
		public decimal ID { get; set; }        
        public string ITEM_TYPE_CODE { get; set; }
        public string ITEM_TYPE_NAME { get; set; }
        /// <summary>
        /// ITEM_TYPE_CODE_NOT holds a code to leave out of the results.
        /// </summary>
        public string ITEM_TYPE_CODE_NOT { get; set; }
        public string ITEM_TYPE_GROUP { get; set; }
        #endregion

        #region COMMON
        /// <summary>
        /// Chuỗi thể hiện tên ngôn ngữ: vi: viết, en: tiếng anh
        /// </summary>
        public string LANGUAGE { get; set; }

        /// <summary>
        /// Not initialised; these start as null.
        /// </summary>
        public string OPERATOR { get; set; }
        public string SEARCH_TYPE { get; set; }
        public string ORDER_BY { get; set; }
        public string ORDER_TYPE { get; set; }
        #endregion

        #region toString
        public override string ToString()
        {
            return "ITEMTYPESEACHCONDITION";
        }
        #endregion
    }
}
