/*
 * Models one manufacturer row with an int ID, a manufacturer ID, a name and a template name, plus
 * a ToString that returns the table name literal.
 */
namespace INV.Model
{
    /// <summary>
    ///Bean Class cho bảng Table INV_MANUFACTURERS
    /// </summary>
    public class MANUFACTURERS
    {
        #region Constructor
        /// <summary>
        /// Sets both ints to 0 and MANUFACTURERNAME to "". TEMPLATENAME is not assigned, so it
        /// stays null until a caller sets it.
        /// </summary>
        public MANUFACTURERS()
        {
            this.m_nID=0;
			this.m_nMANUFACTURERID=0;
			this.m_strMANUFACTURERNAME="";
	    }
		#endregion

        #region Private Variable and Public get,set
		private int m_nID;
		public int ID
		{
			get { return m_nID;  }
			set { m_nID=value;}
		}
				
		private int m_nMANUFACTURERID;
		public int MANUFACTURERID
		{
			get { return m_nMANUFACTURERID;  }
			set { m_nMANUFACTURERID=value;}
		}
				
		private string m_strMANUFACTURERNAME;
		public string MANUFACTURERNAME
		{
			get { return m_strMANUFACTURERNAME;  }
			set { m_strMANUFACTURERNAME=value;}
		}
				
		private string m_strTEMPLATENAME;
		public string TEMPLATENAME
		{
			get { return m_strTEMPLATENAME;  }
			set { m_strTEMPLATENAME=value;}
		}
        #endregion

        #region toString
        public override string ToString()
        {
            return "INV_MANUFACTURERS";
        }
        #endregion
    }
}
