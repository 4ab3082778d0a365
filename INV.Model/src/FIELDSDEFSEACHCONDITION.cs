/*
 * Holds search criteria for field-definition rows: the record fields plus language, operator,
 * search type and ordering settings, all plain settable properties with no logic. Only ID gets a
 * value at construction, and every string starts null.
 */
namespace INV.Model
{
    /// <summary>
    /// Biến điều kiện tìm kiếm cho INV_FIELDSDEFS
    /// </summary>
    public class FIELDSDEFSEACHCONDITION
    {
        #region Constructor
        public FIELDSDEFSEACHCONDITION()
        {
            // ID starts at -1 rather than the int default 0, so a criterion that was never set is
            // distinguishable from a real ID of 0.
            this.ID = -1;
		}
		#endregion

        #region Public Variables
		public int     ID                                       { get ; set ; }				
        public string  TABLE_NAME                               { get ; set ; }					
        public string  FIELD_NAME                               { get ; set ; }					
        public string  FIELD_VALUE                              { get ; set ; }					
        public string  TYPE_CODE                                { get ; set ; }					
        public string  REQUIRED                                 { get ; set ; }					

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

        #region toString
        public override string ToString()
        {
            // Returns a fixed literal, whatever criteria the object holds.
            return "FIELDSDEFSEACHCONDITION";
        }
        #endregion
    }
}
