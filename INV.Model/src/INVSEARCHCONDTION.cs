/*
 * Carries inventory search criteria, mixing properties backed by private fields with
 * auto-properties. The field-backed strings start as "" and the field-backed ints as -1 through
 * their initializers, which run before the constructor body. The constructor then sets the
 * auto-property numbers to -1, OPERATOR to " AND ", SEARCH_TYPE to " = " and DEV_ID to "". The
 * remaining auto-property strings, such as BARCODE, ORDER_BY and STACK_ID, stay null, so an unset
 * string criterion reads as "" or null depending on which property it is.
 */
namespace INV.Model
{
    public class INVSEARCHCONDTION
    {
        private string m_strITEM_CODE = "";
        private string m_strITEM_NAME = "";
        private string m_strITEM_NAME_NOSIGN = "";
        /// <summary>
        /// CAT_CODE gets its -1 only from this initializer; CAT_CODE and the CAT_ID set in the
        /// constructor are two separate properties that both start at -1.
        /// </summary>
        private int m_nCAT_CODE = -1;
        private int m_nFAC_ID = -1;
        private string m_strDEVICE_CODE = "";
        private string m_strMODEL_NAME = "";
        private string m_strPERIOD_FROM = "";
        private string m_strPERIOD_TO = "";
        private string m_strMVMNT_TYPE = "";
        private string m_strMVMNT_TYPE1 = "";
        private string m_strMVMNT_DATE_FROM = "";
        private string m_strMVMNT_DATE_TO = "";
        private string m_strACCNT_CODE = "";
        private string m_strMVMNT_REF = "";
        private string m_strLOC_CODE = "";
        private string m_strPURPOSE_NAME = "";
        /// <summary>
        /// The constructor also assigns PURPOSE_ID = -1 through to this field after the initializer
        /// runs, so changing only this initializer would leave the starting value at -1.
        /// </summary>
        private int m_nPURPOSE_ID = -1;
        
        public INVSEARCHCONDTION()
        {
            WARNING_QTY = -1;
            INV_QTY = -1;
            PURPOSE_ID = -1;
            // decimal.MinusOne is -1m, the same starting value the other search classes give ID
            // and INV_VALUE.
            ID = decimal.MinusOne;
            INV_VALUE = decimal.MinusOne;
            PERIOD = -1;
            OPERATOR = " AND ";
            SEARCH_TYPE = " = ";
            // DEV_ID is the only auto-property string given a value, so it reads as "" where the
            // other auto-property strings read as null.
            DEV_ID = "";
            CAT_ID = -1;
        }

        public decimal ID { get; set; }
        public string LOC_CODE
        {
            get { return m_strLOC_CODE; }
            set { m_strLOC_CODE = value; }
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
        public int CAT_CODE
        {
            get { return m_nCAT_CODE; }
            set { m_nCAT_CODE = value; }
        }
        /// <summary>
        /// INV_QTY is float, so the constructor's -1 is stored as -1f.
        /// </summary>
        public float INV_QTY { get; set; }
        /// <summary>
        /// Reads and writes m_nFAC_ID, so its -1 default comes from that field initializer,
        /// not from the constructor.
        /// </summary>
        public int FAC_ID
        {
            get { return m_nFAC_ID; }
            set { m_nFAC_ID = value; }
        }
        public string DEVICE_CODE
        {
            get { return m_strDEVICE_CODE; }
            set { m_strDEVICE_CODE = value; }
        }
        public string MODEL_NAME
        {
            get { return m_strMODEL_NAME; }
            set { m_strMODEL_NAME = value; }
        }
        public string PERIOD_FROM
        {
            get { return m_strPERIOD_FROM; }
            set { m_strPERIOD_FROM = value; }
        }
        public string PERIOD_TO
        {
            get { return m_strPERIOD_TO; }
            set { m_strPERIOD_TO = value; }
        }
        public int WARNING_QTY { get; set; }
        public string MVMNT_TYPE
        {
            get { return m_strMVMNT_TYPE; }
            set { m_strMVMNT_TYPE = value; }
        }
        public string MVMNT_TYPE1
        {
            get { return m_strMVMNT_TYPE1; }
            set { m_strMVMNT_TYPE1 = value; }
        }
        public string MVMNT_DATE_FROM
        {
            get { return m_strMVMNT_DATE_FROM; }
            set { m_strMVMNT_DATE_FROM = value; }
        }
        public string MVMNT_DATE_TO
        {
            get { return m_strMVMNT_DATE_TO; }
            set { m_strMVMNT_DATE_TO = value; }
        }
        public string ACCNT_CODE
        {
            get { return m_strACCNT_CODE; }
            set { m_strACCNT_CODE = value; }
        }
        public string MVMNT_REF
        {
            get { return m_strMVMNT_REF; }
            set { m_strMVMNT_REF = value; }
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
        /// These names end in the digit zero, and as auto-properties they start as null, unlike
        /// MVMNT_DATE_FROM and MVMNT_DATE_TO, which start as "".
        /// </summary>
        public string MVMNT_DATE_FR0 { get; set; }
        public string MVMNT_DATE_TO0 { get; set; }
        public string PERIOD_FR0 { get; set; }
        public string PERIOD_TO0 { get; set; }
        public string BARCODE { get; set; }
        public decimal INV_VALUE { get; set; }
        public int PERIOD { get; set; }

        public string DEV_ID { get; set; }
        public string ITEM_NAME_NOSIGN_OR { get; set; }
        public string ITEM_CODE_OR { get; set; }
       
        public string OPERATOR { get; set; }
        public string SEARCH_TYPE { get; set; }

        public string ORDER_BY { get; set; }
        public string ORDER_TYPE { get; set; }
        public string INV_QTY_MORE { get; set; }
        public int CAT_ID { get; set; }
        public string STACK_ID { get; set; }
        public string LOC_CODE_IN { get; set; }

        /// <summary>
        /// Returns the class name as a fixed string, whatever criteria are set.
        /// </summary>
        public override string ToString()
        {
            return "INVSEARCHCONDTION";
        }
    }
}
