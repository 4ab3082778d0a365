/*
 * Reuses the MAXMOVEMENTS_ID fields as search criteria by inheriting them, and adds operator and
 * ordering settings, which start null.
 */
namespace INV.Model
{
    /// <summary>
    /// Classe dành cho các điều kiện tìm kiếm MAXMOVEMENTS_ID
    /// </summary>
    public class MAXMOVEMENTS_IDSEARCHCONDITION : MAXMOVEMENTS_ID
    {
        #region Constructor
        /// <summary>
        /// The base constructor runs first and sets the three strings to "". This body then changes
        /// ID to -1, so a new condition has MNT_REF "" and ID -1.
        /// </summary>
        public MAXMOVEMENTS_IDSEARCHCONDITION()
        {
            this.ID = decimal.MinusOne;
        }
        #endregion

        #region Common
        public string OPERATOR { get; set; }
        public string SEARCH_TYPE { get; set; }
        public string ORDER_BY { get; set; }
        public string ORDER_TYPE { get; set; }
        #endregion

        #region toString
        public override string ToString()
        {
            return "MAXMOVEMENTS_IDSEARCHCONDITION";
        }
        #endregion
    }
}
