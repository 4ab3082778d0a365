/*
 * Holds one inventory detail line: item identity, per-period quantities and values, prices,
 * location, branch and descriptive attributes, some with NOSIGN twins. Copy makes a
 * member-for-member clone. Copy2Hdr builds a new INVENTORY from the same data, wrapping selected
 * attribute strings in a separator and leaving the rest as they are.
 */
namespace INV.Model
{
    public class INVENTORYDETAIL
    {        
        /// <summary>
        /// ID and INV_DETAIL_ID are decimal, unlike the int ID used by the other models here.
        /// </summary>
        public decimal ID { get; set; }
        public string INV_REF { get; set; }
        public string ITEM_CODE { get; set; }
        public string ITEM_NAME { get; set; }
        public string ITEM_NAME_NOSIGN { get; set; }
        public decimal PRICE { get; set; }
        /// <summary>
        /// Quantities are float and money amounts are decimal. C# has no implicit conversion
        /// between the two, so combining a quantity with a price needs an explicit cast.
        /// </summary>
        public float INV_QTY { get; set; }
        public decimal INV_VALUE { get; set; }
        public string UNIT { get; set; }
        public int PERIOD { get; set; }
        public int LAST_PERIOD { get; set; }
        public string UPDATED { get; set; }
        /// <summary>
        /// The opening, import, export and TMP quantities each have a matching decimal value field:
        /// INV_FIRST_VALUE, IMP_VALUE, EXP_VALUE and TMP_VALUE.
        /// </summary>
        public float INV_FIRST_QTY { get; set; }
        public float IMP_QTY { get; set; }
        public float EXP_QTY { get; set; }
        public float TMP_QTY { get; set; }
        public decimal IMP_VALUE { get; set; }
        public decimal EXP_VALUE { get; set; }
        public decimal TMP_VALUE { get; set; }
        public decimal INV_FIRST_VALUE { get; set; }
        public int FAC_ID { get; set; }
        public string FAC_NAME { get; set; }
        public int CAT_ID { get; set; }
        public string CAT_NAME { get; set; }
        public string DEV_ID { get; set; }
        public string DEV_NAME { get; set; }
        public string MODEL_NAME { get; set; }
        public string LOC_CODE { get; set; }
        public string LOC_NAME { get; set; }
        public string DESCRIPTN { get; set; }
        /// <summary>
        /// MIN_QTY and MAX_QTY are float like the other quantities, and nothing here checks that
        /// MIN_QTY is at most MAX_QTY.
        /// </summary>
        public float MIN_QTY { get; set; }
        public float MAX_QTY { get; set; }
        public decimal STD_PRICE { get; set; }
        public decimal LAT_PRICE { get; set; }
        public decimal AVE_PRICE { get; set; }
        public string PURPOSE_NAME { get; set; }
        public int PURPOSE_ID { get; set; }
        public string IMAGE { get; set; }
        public string BARCODE { get; set; }
        public decimal WEIGHT { get; set; }
        public decimal PRICE_BY_VALUE { get; set; }
        public string SPECIFICATION { get; set; }
        /// <summary>
        /// Dates are kept as strings, so this class enforces no format or range on them.
        /// </summary>
        public string MFG_DATE { get; set; }
        public string EXP_DATE { get; set; }

        //Bổ sung thông tin Serial, Made in, Stack, Color, Size và Model
        public string SERIAL { get; set; }
        /// <summary>
        /// MADEIN_ID and STACK_ID are string ids, while FAC_ID, CAT_ID and PURPOSE_ID are int.
        /// </summary>
        public string MADEIN_ID { get; set; }
        public string MADEIN_NAME { get; set; }
        public string STACK_ID { get; set; }
        public string STACK_NAME { get; set; }
        public string COLOR_CODE { get; set; }
        public string COLOR_NAME { get; set; }
        public string SIZE { get; set; }
        public string MODEL { get; set; }
        /// <summary>
        /// Copy2Hdr does not carry INV_DETAIL_ID, ID, INV_REF or MODEL into the INVENTORY it
        /// builds.
        /// </summary>
        public decimal INV_DETAIL_ID { get; set; }
        public string BRANCH_ID { get; set; }
        public string BRANCH_NAME { get; set; }
        /// <summary>
        /// Copy2Hdr wraps the FAC, MADEIN, COLOR and STACK NOSIGN fields in the separator, but
        /// copies LOC_NAME_NOSIGN and PURPOSE_NAME_NOSIGN unchanged.
        /// </summary>
        public string LOC_NAME_NOSIGN { get; set; }
        public string FAC_NAME_NOSIGN { get; set; }
        public string PURPOSE_NAME_NOSIGN { get; set; }
        public string MADEIN_NAME_NOSIGN { get; set; }
        public string COLOR_NAME_NOSIGN { get; set; }
        public string STACK_NAME_NOSIGN { get; set; }
        /// <summary>
        /// type: table name
        /// </summary>
        public override string ToString()
        {
            // Returns the same fixed string for every instance.
            return "INV_INVENTORY_DETAIL";
        }

        /// <summary>
        /// clone đối tượng
        /// </summary>
        /// <returns></returns>
        public INVENTORYDETAIL Copy()
        {
            // Every member is a value type or a string, so this shallow clone can be changed
            // without affecting the source.
            return (INVENTORYDETAIL)this.MemberwiseClone();
        }
        /// <summary>
        /// đây ko phải là clone chỉ lấy những thuộc tính nào string sẽ được cộng thêm ký tự separator
        /// </summary>
        /// <returns></returns>
        public INVENTORY Copy2Hdr(string separator = "")
        {
            // Fifteen attribute strings (BARCODE, FAC_NAME, MADEIN_ID, MADEIN_NAME, MODEL_NAME,
            // SERIAL, STACK_ID, STACK_NAME, COLOR_CODE, COLOR_NAME, SIZE and the MADEIN, COLOR,
            // FAC and STACK NOSIGN names) become separator + value + separator when non-empty, and
            // "" when null or empty. For example, separator "|" and SERIAL "A1" give "|A1|". Other
            // strings, such as ITEM_NAME, LOC_NAME and BRANCH_NAME, are copied as is, nulls
            // included. With the default empty separator, wrapped fields keep their value, except
            // that null becomes "".
            return new INVENTORY
            {
                ITEM_CODE = this.ITEM_CODE,
                ITEM_NAME = this.ITEM_NAME,
                ITEM_NAME_NOSIGN = this.ITEM_NAME_NOSIGN,
                AVE_PRICE = this.AVE_PRICE,
                LAT_PRICE = this.LAT_PRICE,
                BARCODE = string.IsNullOrEmpty(this.BARCODE) ? "" : separator + this.BARCODE + separator,
                CAT_ID = this.CAT_ID,
                CAT_NAME = this.CAT_NAME,
                DESCRIPTN = this.DESCRIPTN,
                DEV_ID = this.DEV_ID,
                DEV_NAME = this.DEV_NAME,
                EXP_DATE = this.EXP_DATE,
                EXP_QTY = this.EXP_QTY,
                EXP_VALUE = this.EXP_VALUE,
                FAC_ID = this.FAC_ID,
                FAC_NAME = string.IsNullOrEmpty(this.FAC_NAME) ? "" : separator + this.FAC_NAME + separator,
                IMAGE = this.IMAGE,
                IMP_QTY = this.IMP_QTY,
                IMP_VALUE = this.IMP_VALUE,
                INV_FIRST_QTY = this.INV_FIRST_QTY,
                INV_FIRST_VALUE = this.INV_FIRST_VALUE,
                INV_QTY = this.INV_QTY,
                INV_VALUE = this.INV_VALUE,
                MADEIN_ID = string.IsNullOrEmpty(this.MADEIN_ID) ? "" : separator + this.MADEIN_ID + separator,
                MADEIN_NAME = string.IsNullOrEmpty(this.MADEIN_NAME) ? "" : separator + this.MADEIN_NAME + separator,
                MAX_QTY = this.MAX_QTY,
                MFG_DATE = this.MFG_DATE,
                MIN_QTY = this.MIN_QTY,
                MODEL_NAME = string.IsNullOrEmpty(this.MODEL_NAME) ? "" : separator + this.MODEL_NAME + separator,
                PERIOD = this.PERIOD,
                LAST_PERIOD = this.LAST_PERIOD,
                PRICE = this.PRICE,
                PRICE_BY_VALUE = this.PRICE_BY_VALUE,
                PURPOSE_ID = this.PURPOSE_ID,
                PURPOSE_NAME = this.PURPOSE_NAME,
                SERIAL = string.IsNullOrEmpty(this.SERIAL) ? "" : separator + this.SERIAL + separator,
                SPECIFICATION = this.SPECIFICATION,
                STACK_ID = string.IsNullOrEmpty(this.STACK_ID) ? "" : separator + this.STACK_ID + separator,
                STACK_NAME = string.IsNullOrEmpty(this.STACK_NAME) ? "" : separator + this.STACK_NAME + separator,
                STD_PRICE = this.STD_PRICE,
                TMP_QTY = this.TMP_QTY,
                TMP_VALUE = this.TMP_VALUE,
                UNIT = this.UNIT,
                UPDATED = this.UPDATED,
                WEIGHT = this.WEIGHT,
                COLOR_CODE = string.IsNullOrEmpty(this.COLOR_CODE) ? "" : separator + this.COLOR_CODE + separator,
                COLOR_NAME = string.IsNullOrEmpty(this.COLOR_NAME) ? "" : separator + this.COLOR_NAME + separator,
                SIZE = string.IsNullOrEmpty(this.SIZE) ? "" : separator + this.SIZE + separator,
                LOC_CODE = this.LOC_CODE,
                LOC_NAME = this.LOC_NAME,
                BRANCH_ID = this.BRANCH_ID,
                BRANCH_NAME = this.BRANCH_NAME,
                LOC_NAME_NOSIGN = this.LOC_NAME_NOSIGN,
                MADEIN_NAME_NOSIGN = string.IsNullOrEmpty(this.MADEIN_NAME_NOSIGN) ? "" : separator + this.MADEIN_NAME_NOSIGN + separator,
                COLOR_NAME_NOSIGN = string.IsNullOrEmpty(this.COLOR_NAME_NOSIGN) ? "" : separator + this.COLOR_NAME_NOSIGN + separator,
                PURPOSE_NAME_NOSIGN = this.PURPOSE_NAME_NOSIGN,
                FAC_NAME_NOSIGN = string.IsNullOrEmpty(this.FAC_NAME_NOSIGN) ? "" : separator + this.FAC_NAME_NOSIGN + separator,
                STACK_NAME_NOSIGN = string.IsNullOrEmpty(this.STACK_NAME_NOSIGN) ? "" : separator + this.STACK_NAME_NOSIGN + separator
                };
        }
    }
}
