/*
 * Carries search criteria for inventory detail records as independent settable properties, with no
 * logic beyond defaults. The constructor sets every numeric criterion to -1, OPERATOR to " AND "
 * and SEARCH_TYPE to " = ", and leaves every other string criterion null. Several columns appear
 * in more than one form, such as BARCODE, BARCODE_OR and BARCODE_IS_NULL_OR_EMPTY, and each form
 * is a separate string that is set on its own.
 */
namespace INV.Model
{
    public class INVENTORYDETAILSEARCHCONDTION
    {
        public INVENTORYDETAILSEARCHCONDTION()
        {
            // Numeric properties cannot be null, so they start at -1 instead; for example, new
            // INVENTORYDETAILSEARCHCONDTION().CAT_ID reads -1 until a caller assigns another
            // value.
            CAT_ID = -1;
            FAC_ID = -1;
            WARNING_QTY = -1;
            INV_QTY = -1;
            PURPOSE_ID = -1;
            // decimal.MinusOne is -1m, which matches the -1 given to the int and float criteria.
            ID = decimal.MinusOne;
            INV_VALUE = decimal.MinusOne;
            PERIOD = -1;
            // Both strings have a space on each side, so they can sit between two other pieces of
            // text without any added separators.
            OPERATOR = " AND ";
            SEARCH_TYPE = " = ";
        }

        public decimal ID { get; set; }
        public string LOC_CODE { get; set; }
        public string ITEM_CODE { get; set; }
        public string ITEM_NAME { get; set; }
        public string ITEM_NAME_NOSIGN { get; set; }
        public int CAT_ID { get; set; }
        /// <summary>
        /// INV_QTY is float, so the int literal -1 from the constructor is stored as -1f.
        /// </summary>
        public float INV_QTY { get; set; }
        public int FAC_ID { get; set; }
        public string DEV_ID { get; set; }
        public string MODEL { get; set; }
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
        /// <summary>
        /// These names end in the digit zero, not the letter O, and they are separate properties
        /// from MVMNT_DATE_FROM and MVMNT_DATE_TO above.
        /// </summary>
        public string MVMNT_DATE_FR0 { get; set; }
        public string MVMNT_DATE_TO0 { get; set; }
        public string PERIOD_FR0 { get; set; }
        public string PERIOD_TO0 { get; set; }
        public string BARCODE { get; set; }
        public string BARCODE_IS_NULL_OR_EMPTY { get; set; }
        public decimal INV_VALUE { get; set; }
        public int PERIOD { get; set; }
        /// <summary>
        /// LAST_PERIOD is a string here while PERIOD is an int, and INVENTORY holds LAST_PERIOD as
        /// an int.
        /// </summary>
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
        public string MFG_DATE_IS_NULL_OR_EMPTY { get; set; }
        public string EXP_DATE { get; set; }
        public string SERIAL { get; set; }
        public string SERIAL_IS_NULL_OR_EMPTY { get; set; }
        public string MADEIN_ID { get; set; }
        public string MADEIN_ID_IS_NULL_OR_EMPTY { get; set; }
        public string COLOR_CODE { get; set; }
        public string COLOR_CODE_IS_NULL_OR_EMPTY { get; set; }
        public string SIZE { get; set; }
        public string SIZE_IS_NULL_OR_EMPTY { get; set; }
        public string INV_DETAIL_ID { get; set; }
        public string OPERATOR { get; set; }
        public string SEARCH_TYPE { get; set; }
        public string ORDER_BY { get; set; }
        public string ORDER_TYPE { get; set; }
        public string MODEL_NAME { get; set; }
        public string STACK_ID { get; set; }
        public string STACK_NAME { get; set; }
        public string STACK_ID_IS_NULL_OR_EMPTY { get; set; }
        public string BRANCH_ID { get; set; }
        public string BRANCH_ID_IN { get; set; }
        public string INV_QTY_MORE { get; set; }
        public string LOC_CODE_IN { get; set; }
        public string LOC_NAME_NOSIGN_OR { get; set; }
        public string FAC_NAME_NOSIGN_OR { get; set; }
        public string PURPOSE_NAME_NOSIGN_OR { get; set; }
        public string MADEIN_NAME_NOSIGN_OR { get; set; }
        public string COLOR_NAME_NOSIGN_OR { get; set; }
        public string STACK_NAME_NOSIGN_OR { get; set; }
        public string BARCODE_OR { get; set; }
        public string MODEL_NAME_OR { get; set; }
        public string MODEL_NAME_IS_NULL_OR_EMPTY { get; set; }

        /// <summary>
        /// Returns the class name as a fixed string, whatever criteria are set.
        /// </summary>
        public override string ToString()
        {
            return "INVENTORYDETAILSEARCHCONDTION";
        }
    }
}
