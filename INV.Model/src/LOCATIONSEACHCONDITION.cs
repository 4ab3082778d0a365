/*
 * Holds the criteria for searching locations: code, name, description, branch and *_IN fields,
 * plus operator and ordering settings. Only the constructor assigns values, and the remaining
 * strings start null.
 */
namespace INV.Model
{
    /// <summary>
    /// Biến điều kiện tìm kiếm cho INV_LOCATIONs
    /// </summary>
    public class LOCATIONSEACHCONDITION
    {
        #region Constructor
        /// <summary>
        /// ID starts at -1 to mark it as unset. OPERATOR is "AND" and SEARCH_TYPE is "=" with no
        /// surrounding spaces, unlike the padded " AND " defaults in the item and price search
        /// conditions.
        /// </summary>
        public LOCATIONSEACHCONDITION()
        {
            this.ID = -1;
            this.OPERATOR = "AND";
            this.SEARCH_TYPE = "=";
        }
		#endregion

        #region Public Variables
        /// <summary>
        /// ID is an int here, while LOCATIONS.ID is a decimal.
        /// </summary>
        public int   ID                    { get ; set ; }
        public string   TN_DB                 { get ; set ; }					
        public string   LOC_CODE              { get ; set ; }	
        public string   LOC_NAME              { get ; set ; }					
        public string   DESCRIPTN             { get ; set ; }
        public string LOC_CODE_IN { get; set; }				

        #endregion

        #region COMMON
        public string OPERATOR { get; set; }
        public string SEARCH_TYPE { get; set; }
        public  string ORDER_BY { get; set; }
        public string ORDER_TYPE { get; set; }

        public string BRANCH_ID { get; set; }
        public string BRANCH_ID_IN { get; set; }
        #endregion

        #region toString
        public override string ToString()
        {
            return "LOCATIONSEACHCONDITION";
        }
        #endregion
    }
}
