namespace INV.Model
{
    /// <summary>
    /// Search filter for agents and clients. Strings default to "" and ints default to -1; the doc
    /// comments on STATUS, LEVEL and TYPE read -1 as "take all".
    /// </summary>
    public class AGENTCLIENTSEACHCONDITION : TN.ComLib.CommonCondition
    {
        private int m_nID;
        private string m_strAGENTID;
        private string m_strAGENTNAME;
        private string m_strPHONENUMBER;
        private string m_strPHONENUMBER2;
        private string m_strEMAIL;
        private string m_strADDRESS;
        private int m_nSTATUS;
        private int m_nLEVEL;
        private string m_strPASSWORD;
        private int m_nPROVINCE_ID;
        private string m_strPROVINCE_NAME;
        private string m_strPROVINCE_NAME_NOSIGN;

        /// <summary>
        /// Only the backed properties get defaults here. The auto-properties such as
        /// AGENTNAME_NOSIGN, every *_OR, *_IN, DOB, CATEGORY_ID and the BRANCH_ID fields stay null,
        /// so a caller cannot treat null and "" alike across this class.
        /// </summary>
        public AGENTCLIENTSEACHCONDITION()
        {
            m_nID = -1;
            m_strAGENTID = "";
            m_strAGENTNAME = "";
            m_strPHONENUMBER = "";
            m_strPHONENUMBER2 = "";
            m_strEMAIL = "";
            m_strADDRESS = "";
            m_nSTATUS = -1;
            m_nLEVEL = -1;
            m_strPASSWORD = "";
            m_nPROVINCE_ID = -1;
            m_strPROVINCE_NAME = "";
            m_strPROVINCE_NAME_NOSIGN = "";
            // TYPE is an auto-property with no backing field, so its -1 default has to be set
            // here.
            TYPE = -1;
        }
        /// <summary>
        /// Auto number
        /// </summary>
        public int ID
        {
            get { return m_nID; }
            set { m_nID = value; }
        }
        /// <summary>
        /// mã tài khoản
        /// </summary>
        public string AGENTID
        {
            get { return m_strAGENTID; }
            set { m_strAGENTID = value; }
        }
        /// <summary>
        /// tên tài khoản
        /// </summary>
        public string AGENTNAME
        {
            get { return m_strAGENTNAME; }
            set { m_strAGENTNAME = value; }
        }
        /// <summary>
        /// AGENTNAME viết liền không dấu
        /// </summary>
        public string AGENTNAME_NOSIGN { get; set; }

        /// <summary>
        /// AGENTNAME viết liền không dấu - Nếu có chuỗi or thì thực hiện thêm or
        /// </summary>
        public string AGENTNAME_NOSIGN_OR { get; set; }
        /// <summary>
        /// This stays null unless set, unlike AGENTNAME, which starts as "".
        /// </summary>
        public string AGENTNAME_OR { get; set; }

        /// <summary>
        /// số điện thoại 
        /// </summary>
        public string PHONENUMBER
        {
            get { return m_strPHONENUMBER; }
            set { m_strPHONENUMBER = value; }
        }
        /// <summary>
        /// This stays null unless set; PHONENUMBER starts as "".
        /// </summary>
        public string PHONENUMBER_OR { get; set; }       
        /// <summary>
        /// số điện thoại 2
        /// </summary>
        public string PHONENUMBER2
        {
            get { return m_strPHONENUMBER2; }
            set { m_strPHONENUMBER2 = value; }
        }
        /// <summary>
        /// This stays null unless set; PHONENUMBER2 starts as "".
        /// </summary>
        public string PHONENUMBER2_OR { get; set; }      
        /// <summary>
        /// email
        /// </summary>
        public string EMAIL
        {
            get { return m_strEMAIL; }
            set { m_strEMAIL = value; }
        }
        /// <summary>
        /// địa chỉ
        /// </summary>
        public string ADDRESS
        {
            get { return m_strADDRESS; }
            set { m_strADDRESS = value; }
        }
        /// <summary>
        /// 1: hoạt động 
        /// 0: ngừng hoạt động
        /// 2: mở khóa (trường hợp check là 2)
        /// -1: lấy hết 
        /// </summary>
        public int STATUS
        {
            get { return m_nSTATUS; }
            set { m_nSTATUS = value; }
        }
        /// <summary>
        /// 1: đại lí
        /// 2: người dùng thường 
        /// 3:Người dùng vip
        /// 4: tổng đại lí
        /// -1: lấy hết 
        /// </summary>
        public int LEVEL
        {
            get { return m_nLEVEL; }
            set { m_nLEVEL = value; }
        }
        /// <summary>
        /// password
        /// </summary>
        public string PASSWORD
        {
            get { return m_strPASSWORD; }
            set { m_strPASSWORD = value; }
        }
        /// <summary>
        /// ID tỉnh
        /// </summary>
        public int PROVINCE_ID
        {
            get { return m_nPROVINCE_ID; }
            set { m_nPROVINCE_ID = value; }
        }
        /// <summary>
        /// Tên tỉnh
        /// </summary>
        public string PROVINCE_NAME
        {
            get { return m_strPROVINCE_NAME; }
            set { m_strPROVINCE_NAME = value; }
        }
        /// <summary>
        /// Tên tỉnh k dấu
        /// </summary>
        public string PROVINCE_NAME_NOSIGN
        {
            get { return m_strPROVINCE_NAME_NOSIGN; }
            set { m_strPROVINCE_NAME_NOSIGN = value; }
        }
        /// <summary>
        /// 1: agent
        /// 0: client
        /// -1: tìm kiếm tất cả
        /// </summary>
        public int TYPE { get; set; }

        /// <summary>
        /// This is a plain string, not a list, so any splitting into several IDs happens wherever
        /// it is read.
        /// </summary>
        public string AGENTID_IN { get; set; }

        /// <summary>
        /// The date of birth is kept as text, so no date format is checked here.
        /// </summary>
        public string DOB { get; set; } //Ngày sinh
        public string CATEGORY_ID { get; set; }//Ngành nghề

        public string BRANCH_ID { get; set; }//id công ty
        public string BRANCH_ID_IN { get; set; }//id công ty
        /// <summary>
        /// This is separate from BRANCH_ID and BRANCH_ID_IN; the three are not kept in step by this
        /// class.
        /// </summary>
        public string BRANCH_ID_MULTI_OR { get; set; }

        /// <summary>
        /// This returns the class name, not a table name as the row classes do.
        /// </summary>
        public override string ToString()
        {
            return "AGENTCLIENTSEACHCONDITION";
        }
    }
}
