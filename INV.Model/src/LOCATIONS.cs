/*
 * Models one location row: ID, code, name, description, a TN_DB value and branch fields, with no
 * behaviour beyond a fixed ToString. The constructor gives the four strings that have backing
 * fields the value "". ID stays 0, and BRANCH_ID and BRANCH_NAME stay null.
 */
namespace INV.Model
{
    /// <summary>
    ///Bean Class cho bảng Table INV_LOCATIONS
    /// </summary>
    public class LOCATIONS
    {
        #region Constructor
        /// <summary>
        /// Setting the four backing fields to "" means their getters return "" rather than null on
        /// a new object.
        /// </summary>
        public LOCATIONS()
        {
            this.m_strTN_DB = "";
			this.m_strLOC_CODE = "";
			this.m_strLOC_NAME = "";
			this.m_strDESCRIPTN = "";
	    }
		#endregion

        #region Private Variable and Public get,set
        public decimal ID { get; set; }
		private string m_strTN_DB;
		public string TN_DB
		{
			get { return m_strTN_DB;  }
			set { m_strTN_DB=value;}
		}
				
		private string m_strLOC_CODE;
		public string LOC_CODE
		{
			get { return m_strLOC_CODE;  }
			set { m_strLOC_CODE=value;}
		}
				
		private string m_strLOC_NAME;
		public string LOC_NAME
		{
			get { return m_strLOC_NAME;  }
			set { m_strLOC_NAME=value;}
		}
				
		private string m_strDESCRIPTN;
		public string DESCRIPTN
		{
			get { return m_strDESCRIPTN;  }
			set { m_strDESCRIPTN=value;}
		}
        public string BRANCH_ID { get; set; }
        public string BRANCH_NAME { get; set; }
        #endregion

        #region toString
        public override string ToString()
        {
            // Returns the table name literal, the same for every instance.
            return "INV_LOCATIONS";
        }
        #endregion
    }
}
