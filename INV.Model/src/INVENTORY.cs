/*
 * Holds one inventory item record as a set of settable properties, with no logic beyond a fixed
 * ToString and a shallow Copy. Most members are properties over private fields that start at "" or
 * 0, while the later auto-properties start as null, so an unset value reads differently depending
 * on which group it belongs to. Quantities are float and money amounts are decimal, and nothing in
 * the class keeps them consistent with one another; callers set each one independently.
 */
namespace INV.Model
{
    public class INVENTORY
    {
        /// <summary>
        /// The record key is held as decimal, the same type as ID on the search-condition classes,
        /// which start theirs at -1 rather than 0.
        /// </summary>
        private decimal m_lngID = 0;
        private string m_strINV_REF = "";
        private string m_strITEM_CODE = "";
        private string m_strITEM_NAME = "";
        private string m_strITEM_NAME_NOSIGN = "";
        private decimal m_decPRICE = 0;
        /// <summary>
        /// Quantities like this one are float while values and prices are decimal; C# has no
        /// implicit conversion between the two, so a product such as INV_QTY times PRICE needs an
        /// explicit cast, e.g. (decimal)INV_QTY * PRICE.
        /// </summary>
        private float  m_nINV_QTY = 0;
        /// <summary>
        /// INV_VALUE is stored, not derived: nothing here recomputes it when INV_QTY or PRICE
        /// changes, so the three can disagree unless the caller updates them together.
        /// </summary>
        private decimal  m_dINV_VALUE = 0;
        /// <summary>
        /// The TMP_ quantity and its partner m_dTMP_VALUE are separate slots from INV_QTY and
        /// INV_VALUE; writing one pair leaves the other untouched.
        /// </summary>
        private float  m_nTMP_QTY = 0;
        private string m_strUNIT = "";
        /// <summary>
        /// PERIOD and LAST_PERIOD are ints here, but the search-condition classes hold LAST_PERIOD
        /// as a string, so moving a value between them needs a conversion.
        /// </summary>
        private int    m_nPERIOD = 0;
        private int    m_nLAST_PERIOD = 0;
        /// <summary>
        /// UPDATED is text rather than a DateTime, so assigning it does no parsing or format check;
        /// MFG_DATE and EXP_DATE below behave the same way.
        /// </summary>
        private string m_strUPDATED = "";
        /// <summary>
        /// INV_FIRST_QTY, IMP_QTY and EXP_QTY are independent fields; the class does not enforce
        /// any balance such as INV_FIRST_QTY + IMP_QTY - EXP_QTY equalling INV_QTY.
        /// </summary>
        private float  m_nINV_FIRST_QTY = 0;
        private float  m_nIMP_QTY = 0;
        private float  m_nEXP_QTY = 0;
        private decimal  m_dIMP_VALUE = 0;
        private decimal  m_dEXP_VALUE = 0;
        private decimal  m_dTMP_VALUE = 0;
        private decimal  m_dINV_FIRST_VALUE = 0;
        private int    m_nFAC_ID = 0;
        private string  m_strFAC_NAME ="";
        private int    m_nCAT_ID = 0;
        private string  m_strCAT_NAME ="";
        private string m_strDEV_ID ="";
        private string m_strDEV_NAME = "";
        private string m_strLOC_CODE = "";
        private string m_strLOC_NAME = "";
        private string m_strDESCRIPTN = "";
        /// <summary>
        /// MIN_QTY and MAX_QTY are stored exactly as given; nothing checks that MIN_QTY &lt;=
        /// MAX_QTY or compares either one with INV_QTY.
        /// </summary>
        private float  m_nMIN_QTY = 0;
        private float  m_nMAX_QTY = 0;
        /// <summary>
        /// STD_PRICE, LAT_PRICE and AVE_PRICE are independent of one another and of PRICE; none is
        /// computed from the others.
        /// </summary>
        private decimal  m_decSTD_PRICE = 0;
        private decimal  m_decLAT_PRICE = 0;
        private decimal  m_decAVE_PRICE = 0;
        private string m_strPURPOSE_NAME = "";
        private int    m_nPURPOSE_ID = 0;

        public INVENTORY()
        {
        }

        public decimal ID
        {
            get { return m_lngID; }
            set { m_lngID = value; }
        }
        public string INV_REF
        {
            get { return m_strINV_REF; }
            set { m_strINV_REF = value; }
        }
        public string ITEM_CODE
        {
            get { return m_strITEM_CODE; }
            set { m_strITEM_CODE = value; }
        }
        public string ITEM_NAME
        {
            get { return m_strITEM_NAME; }
            set { m_strITEM_NAME = value; }
        }
        public string ITEM_NAME_NOSIGN
        {
            get { return m_strITEM_NAME_NOSIGN; }
            set { m_strITEM_NAME_NOSIGN = value; }
        }
        public decimal PRICE
        {
            get { return m_decPRICE; }
            set { m_decPRICE = value; }
        }
        public float INV_QTY
        {
            get { return m_nINV_QTY; }
            set { m_nINV_QTY = value; }
        }
        public decimal INV_VALUE
        {
            get { return m_dINV_VALUE; }
            set { m_dINV_VALUE = value; }
        }
        public string UNIT
        {
            get { return m_strUNIT; }
            set { m_strUNIT = value; }
        }
        public int PERIOD
        {
            get { return m_nPERIOD; }
            set { m_nPERIOD = value; }
        }
        public int LAST_PERIOD
        {
            get { return m_nLAST_PERIOD; }
            set { m_nLAST_PERIOD = value; }
        }
        public string UPDATED
        {
            get { return m_strUPDATED; }
            set { m_strUPDATED = value; }
        }
        public float INV_FIRST_QTY
        {
            get { return m_nINV_FIRST_QTY; }
            set { m_nINV_FIRST_QTY = value; }
        }
        public float IMP_QTY
        {
            get { return m_nIMP_QTY; }
            set { m_nIMP_QTY = value; }
        }
        public float EXP_QTY
        {
            get { return m_nEXP_QTY; }
            set { m_nEXP_QTY = value; }
        }
        public float TMP_QTY
        {
            get { return m_nTMP_QTY; }
            set { m_nTMP_QTY = value; }
        }
        public decimal IMP_VALUE
        {
            get { return m_dIMP_VALUE; }
            set { m_dIMP_VALUE = value; }
        }
        public decimal EXP_VALUE
        {
            get { return m_dEXP_VALUE; }
            set { m_dEXP_VALUE = value; }
        }
        public decimal TMP_VALUE
        {
            get { return m_dTMP_VALUE; }
            set { m_dTMP_VALUE = value; }
        }
        public decimal INV_FIRST_VALUE
        {
            get { return m_dINV_FIRST_VALUE; }
            set { m_dINV_FIRST_VALUE = value; }
        }
        public int FAC_ID
        {
            get { return m_nFAC_ID; }
            set { m_nFAC_ID = value; }
        }
        public string FAC_NAME
        {
            get { return m_strFAC_NAME; }
            set { m_strFAC_NAME = value; }
        }
        public int CAT_ID
        {
            get { return m_nCAT_ID; }
            set { m_nCAT_ID = value; }
        }
        public string CAT_NAME
        {
            get { return m_strCAT_NAME; }
            set { m_strCAT_NAME = value; }
        }
        public string DEV_ID
        {
            get { return m_strDEV_ID; }
            set { m_strDEV_ID = value; }
        }
        public string DEV_NAME
        {
            get { return m_strDEV_NAME; }
            set { m_strDEV_NAME = value; }
        }
        /// <summary>
        /// MODEL_NAME is an auto-property, unlike its neighbours, so it starts as null while
        /// DEV_NAME above and LOC_CODE below start as "".
        /// </summary>
        public string MODEL_NAME { get; set; }
        public string LOC_CODE
        {
            get { return m_strLOC_CODE; }
            set { m_strLOC_CODE = value; }
        }
        public string LOC_NAME
        {
            get { return m_strLOC_NAME; }
            set { m_strLOC_NAME = value; }
        }
        public string DESCRIPTN
        {
            get { return m_strDESCRIPTN; }
            set { m_strDESCRIPTN = value; }
        }
        public float MIN_QTY
        {
            get { return m_nMIN_QTY; }
            set { m_nMIN_QTY = value; }
        }
        public float MAX_QTY
        {
            get { return m_nMAX_QTY; }
            set { m_nMAX_QTY = value; }
        }
        public decimal STD_PRICE
        {
            get { return m_decSTD_PRICE; }
            set { m_decSTD_PRICE = value; }
        }
        public decimal LAT_PRICE
        {
            get { return m_decLAT_PRICE; }
            set { m_decLAT_PRICE = value; }
        }
        public decimal AVE_PRICE
        {
            get { return m_decAVE_PRICE; }
            set { m_decAVE_PRICE = value; }
        }
        public string PURPOSE_NAME
        {
            get { return m_strPURPOSE_NAME; }
            set { m_strPURPOSE_NAME = value; }
        }
        public int PURPOSE_ID
        {
            get { return m_nPURPOSE_ID; }
            set { m_nPURPOSE_ID = value; }
        }
        /// <summary>
        /// Every member from here on is an auto-property, so the strings start as null and WEIGHT
        /// and PRICE_BY_VALUE start at 0.
        /// </summary>
        public string IMAGE { get; set; }
        public string BARCODE { get; set; }
        public decimal WEIGHT { get; set; }
        public decimal PRICE_BY_VALUE { get; set; }
        public string SPECIFICATION { get; set; }
        public string MFG_DATE { get; set; }
        public string EXP_DATE { get; set; }
        public string SERIAL { get; set; }
        public string MODEL { get; set; }
        public string MADEIN_ID { get; set; }
        public string MADEIN_NAME { get; set; }
        public string STACK_ID { get; set; }
        public string STACK_NAME { get; set; }
        public string COLOR_CODE { get; set; }
        public string COLOR_NAME { get; set; }
        public string SIZE { get; set; }
        public string BRANCH_ID { get; set; }
        public string BRANCH_NAME { get; set; }
        /// <summary>
        /// The _NOSIGN strings are separate values that the caller sets; the class does not derive
        /// them from LOC_NAME, FAC_NAME or the other name properties, so a name and its _NOSIGN
        /// form can differ if only one is updated.
        /// </summary>
        public string LOC_NAME_NOSIGN { get; set; }
        public string FAC_NAME_NOSIGN { get; set; }
        public string PURPOSE_NAME_NOSIGN { get; set; }
        public string MADEIN_NAME_NOSIGN { get; set; }
        public string COLOR_NAME_NOSIGN { get; set; }
        public string STACK_NAME_NOSIGN { get; set; }

        /// <summary>
        /// Returns a fixed label rather than any field values, so every record prints the same
        /// text, and that label "INV_INVENTORY" is not the class name.
        /// </summary>
        public override string ToString()
        {
            return "INV_INVENTORY";
        }
        /// <summary>
        /// MemberwiseClone makes a shallow copy, but every field and auto-property here is a value
        /// type or an immutable string, so changing a property on the copy never affects the
        /// original.
        /// </summary>
        public INVENTORY Copy()
        {
            return (INVENTORY)this.MemberwiseClone();
        }
    }
}
