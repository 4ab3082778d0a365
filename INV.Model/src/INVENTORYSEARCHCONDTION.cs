/*
 * Carries search criteria for inventory records, with the same layout and defaults as
 * INVENTORYDETAILSEARCHCONDTION but fewer column variants. Every numeric criterion starts at -1,
 * OPERATOR at " AND ", SEARCH_TYPE at " = ", and every other string at null. The category, factory
 * and device criteria are named CAT_CODE, FACTORY_CODE and DEVICE_CODE here rather than CAT_ID,
 * FAC_ID and DEV_ID, so copying between the two classes by property name will not carry those
 * values across.
 */
namespace INV.Model
{
    public class INVENTORYSEARCHCONDTION
    {
        public INVENTORYSEARCHCONDTION()
        {
            // CAT_CODE and FACTORY_CODE are ints that start at -1, the same starting value the
            // detail class gives CAT_ID and FAC_ID.
            CAT_CODE = -1;
            FACTORY_CODE = -1;
            WARNING_QTY = -1;
            INV_QTY = -1;
            PURPOSE_ID = -1;
            ID = decimal.MinusOne;
            INV_VALUE = decimal.MinusOne;
            PERIOD = -1;
            OPERATOR = " AND ";
            SEARCH_TYPE = " = ";
        }

        public decimal ID { get; set; }
        public string LOC_CODE { get; set; }
        public string ITEM_CODE { get; set; }
        public string ITEM_NAME { get; set; }
        public string ITEM_NAME_NOSIGN { get; set; }
        public int CAT_CODE { get; set; }
        public float INV_QTY { get; set; }
        public int FACTORY_CODE { get; set; }
        public string DEVICE_CODE { get; set; }
        public string MODEL_NAME { get; set; }
        public string PERIOD_FROM { get; set; }
        public string PERIOD_TO { get; set; }
        public int WARNING_QTY { get; set; }
        public string MVMNT_TYPE { get; set; }
        public string MVMNT_TYPE1 { get; set; }
        public string MVMNT_DATE_FROM { get; set; }
        public string MVMNT_DATE_TO { get; set; }
        public string ACCNT_CODE { get; set; }
        public string MVMNT_REF { get; set; }
        public string PURPOSE_NAME { get; set; }
        public int PURPOSE_ID { get; set; }
        public string MVMNT_DATE_FR0 { get; set; }
        public string MVMNT_DATE_TO0 { get; set; }
        public string PERIOD_FR0 { get; set; }
        public string PERIOD_TO0 { get; set; }
        public string BARCODE { get; set; }
        public decimal INV_VALUE { get; set; }
        public int PERIOD { get; set; }
        public string LAST_PERIOD { get; set; }
        public string ITEM_CODE_OR { get; set; }
        public string ITEM_NAME_NOSIGN_OR { get; set; }
        public string INV_QTY_LESS_EQUAL { get; set; }
        public string INV_QTY_MORE_EQUAL { get; set; }
        public string INV_QTY_FR0 { get; set; }
        public string INV_QTY_TO0 { get; set; }
        public string DEV_ID_IN { get; set; }
        public string LAST_PERIOD_MORE_EQUAL { get; set; }
        public string PERIOD_LESS_EQUAL { get; set; }
        public string MFG_DATE { get; set; }
        /// <summary>
        /// MFG_DATE and EXP_DATE are plain strings, so assigning them does no date parsing or
        /// format check.
        /// </summary>
        public string EXP_DATE { get; set; }
        public string MODEL { get; set; }
        public string SERIAL { get; set; }
        public string MADEIN_ID { get; set; }
        /// <summary>
        /// INV_REF exists only on this class; INVENTORYDETAILSEARCHCONDTION has no such property,
        /// and in turn this class has none of its _IS_NULL_OR_EMPTY variants.
        /// </summary>
        public string INV_REF { get; set; }
        public string BRANCH_ID { get; set; }
        public string BRANCH_ID_IN { get; set; }
        public string LOC_NAME_NOSIGN_OR { get; set; }
        public string FAC_NAME_NOSIGN_OR { get; set; }
        public string PURPOSE_NAME_NOSIGN_OR { get; set; }
        public string MADEIN_NAME_NOSIGN_OR { get; set; }
        public string COLOR_NAME_NOSIGN_OR { get; set; }
        public string STACK_NAME_NOSIGN_OR { get; set; }
        public string OPERATOR { get; set; }
        public string SEARCH_TYPE { get; set; }
        public string ORDER_BY { get; set; }
        public string ORDER_TYPE { get; set; }

        /// <summary>
        /// Returns the class name as a fixed string, whatever criteria are set.
        /// </summary>
        public override string ToString()
        {
            return "INVENTORYSEARCHCONDTION";
        }
    }
}
