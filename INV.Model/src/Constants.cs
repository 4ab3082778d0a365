/*
 * Groups named constants: movement type codes, location kinds, movement abbreviations, time range
 * selectors, type ids, price types and report kinds. Because each is const, its value is copied
 * into compiled callers, so changing one means those callers must be rebuilt.
 */
namespace INV.Model
{
    public class Constants
    {
        public const string IMV_KEY = "inV1.0";

        // loại phiếu nhập xuất
        public const string MVMNT_TYPE_IMPORT = "I";
        public const string MVMNT_TYPE_EXPORT = "E";
        public const string MVMNT_TYPE_BORROW = "B";
        public const string MVMNT_TYPE_RETURN = "R";
        public const string MVMNT_TYPE_TRANSPORT = "T";
        public const string MVMNT_TYPE_EXPORT_FROM_BOR = "O";
        public const string MVMNT_TYPE_INV_CHECKING = "K";
        public const string MVMNT_TYPE_ORDER = "D";
        public const string MVMNT_TYPE_SELL = "S";
        /// <summary>
        /// RC and BT are two-letter codes that begin with the same letters as R and B, so codes
        /// must be compared as whole strings.
        /// </summary>
        public const string MVMNT_TYPE_RETURN_CUSTOMER = "RC";
        public const string MVMNT_TYPE_BORROW_TECHNICAL = "BT";

        public const int LOC_INSIDE = 1;
        public const int LOC_OUTSIDE = 2;

        public const string MVMNT_EXP = "EXP";
        public const string MVMNT_IMP = "IMP";
        public const string MVMNT_BOR = "BOR";
        public const string MVMNT_RET = "RET";

        public const string MVMNT_STATUS_NOTVIEW = "99";

        public const string LOC01 = "LOC01";

        // khoảng thời gian
        public const int TODAY = 1;
        public const int YESTERDAY = 2;
        public const int THISWEEK = 3;
        public const int SEVENDAYOVER = 4;
        public const int LASTWEEK = 5;
        public const int THISMONTH = 6;
        public const int THIRTYDAYOVER = 7;
        /// <summary>
        /// ALLDAY is 99, outside the run 1 to 7 used by the other time ranges.
        /// </summary>
        public const int ALLDAY = 99;

        public const int TYPE_ID_PARTNER = 2;
        public const int TYPE_ID_CUSTOMER = 1;

        public const string ITEM_PRICE_TYPE_DEFINED = "DEFINED";
        public const string ITEM_PRICE_TYPE_CATCH = "CATCH";

        /// <summary>
        /// Report kinds are the strings "1" and "2", not ints, so they compare only against
        /// strings.
        /// </summary>
        public const string REPORT_INVENTORY_QUANTITY = "1";
        public const string REPORT_INVENTORY_WEIGHT = "2";
    }
}
