/*
 * Holds shared codes for the business layer: single-letter movement type codes, three-letter
 * movement codes, location and date-range selector numbers, and a stored procedure name.
 */
namespace INV.Business
{
    public class Constants
    {
        #region "Inventory constants"

        public const string IMV_KEY = "inV1.0";

        /// <summary>
        /// The nine type codes are all distinct single letters, so each one can be matched on its
        /// own.
        /// </summary>
        public const string MVMNT_TYPE_IMPORT = "I";
        public const string MVMNT_TYPE_EXPORT = "E";
        public const string MVMNT_TYPE_BORROW = "B";
        public const string MVMNT_TYPE_RETURN = "R";
        public const string MVMNT_TYPE_TRANSPORT = "T";
        public const string MVMNT_TYPE_EXPORT_FROM_BOR = "O";
        public const string MVMNT_TYPE_INV_CHECKING = "K";
        public const string MVMNT_TYPE_ORDER = "D";
        public const string MVMNT_TYPE_SELL = "S";

        //Location
        public const int LOC_INSIDE = 1;
        public const int LOC_OUTSIDE = 2;

        //Movement
        public const string MVMNT_EXP = "EXP";
        public const string MVMNT_IMP = "IMP";
        public const string MVMNT_BOR = "BOR";
        public const string MVMNT_RET = "RET";
        public const string MVMNT_STATUS_NOTVIEW = "99";

        public const string LOC01 = "LOC01";

        /// <summary>
        /// The date-range selectors run from 1 to 7, with ALLDAY set apart at 99.
        /// </summary>
        public const int TODAY = 1;
        public const int YESTERDAY = 2;
        public const int THISWEEK = 3;
        public const int SEVENDAYOVER = 4;
        public const int LASTWEEK = 5;
        public const int THISMONTH = 6;
        public const int THIRTYDAYOVER = 7;
        public const int ALLDAY = 99;

        #region "Proc constants"
        /// <summary>
        /// A stored procedure name, not a code value.
        /// </summary>
        public const string PRO_SEARCH_INVENTORY = "proSearchInventory";
        #endregion

        #endregion
    }

}
