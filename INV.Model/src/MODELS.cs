/*
 * Models one model row, with the category, factory, device and model codes held as strings plus
 * their display names. The constructor sets the five strings that have backing fields to "". ID
 * stays 0, and CAT_NAME, FAC_NAME, DEV_NAME and DEV_NAME_NO_SIGN stay null.
 */
namespace INV.Model
{
    /// <summary>
    ///Bean Class cho bảng Table INV_MODELS
    /// </summary>
    public class MODELS
    {
        #region Constructor
        public MODELS()
        {
            this.m_strCAT_CODE = "";
			this.m_strFAC_CODE = "";
			this.m_strDEV_CODE = "";
			this.m_strMODEL_CODE = "";
			this.m_strMODEL_NAME = "";
	    }
		#endregion

        #region Private Variable and Public get,set
        public decimal ID { get; set; }
		private string m_strCAT_CODE;
		/// <summary>
		/// CAT_CODE and MODEL_CODE are strings here, while ITEMS keeps CAT_CODE and MODEL_CODE as
		/// ints, so matching values between the two needs a conversion.
		/// </summary>
		public string CAT_CODE
		{
			get { return m_strCAT_CODE;  }
			set { m_strCAT_CODE=value;}
		}
				
		private string m_strFAC_CODE;
		public string FAC_CODE
		{
			get { return m_strFAC_CODE;  }
			set { m_strFAC_CODE=value;}
		}
				
		private string m_strDEV_CODE;
		public string DEV_CODE
		{
			get { return m_strDEV_CODE;  }
			set { m_strDEV_CODE=value;}
		}
				
		private string m_strMODEL_CODE;
		public string MODEL_CODE
		{
			get { return m_strMODEL_CODE;  }
			set { m_strMODEL_CODE=value;}
		}
				
		private string m_strMODEL_NAME;
		public string MODEL_NAME
		{
			get { return m_strMODEL_NAME;  }
			set { m_strMODEL_NAME=value;}
		}

        public string CAT_NAME { get; set; }
        public string FAC_NAME { get; set; }
        public string DEV_NAME { get; set; }
        public string DEV_NAME_NO_SIGN { get; set; }
        #endregion

        #region toString
        public override string ToString()
        {
            return "INV_MODELS";
        }
        #endregion
    }
}
