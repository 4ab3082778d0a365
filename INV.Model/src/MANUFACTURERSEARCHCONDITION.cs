/*
 * Holds manufacturer search criteria and normalises OPERATOR and SEARCH_TYPE on assignment: each
 * setter strips spaces from both ends and adds one space on each side. The constructor sets the
 * IDs to -1, the name and ordering strings to "", and the operator defaults already padded.
 * TEMPLATENAME and MANUFACTURERID_IN start null.
 */
using System;
namespace INV.Model
{
    /// <summary>
    /// Biến điều kiện tìm kiếm cho INV_MANUFACTURERSs
    /// </summary>
    public class MANUFACTURERSEARCHCONDITION
    {
        #region Constructor
        public MANUFACTURERSEARCHCONDITION()
        {
            this.m_nID = -1;
			this.m_nMANUFACTURERID = -1;
			this.m_strMANUFACTURERNAME = "";
            // These lines write the backing fields directly, which skips the setters' padding, so
            // the defaults are spelled with their spaces already.
            this.m_strOperator = " AND ";
            this.m_strSearchType = " = ";
            this.m_strOrderBy = "";
            this.m_strOrderType = "";
		}
		#endregion

        #region Private Variable and Public get,set
		private int m_nID;
		public int ID
		{
			get { return m_nID;; }
			set { m_nID = value;}
		}
				
		private int m_nMANUFACTURERID;
		public int MANUFACTURERID
		{
			get { return m_nMANUFACTURERID;; }
			set { m_nMANUFACTURERID = value; }
		}
				
		private string m_strMANUFACTURERNAME;
		public string MANUFACTURERNAME
		{
			get { return m_strMANUFACTURERNAME;; }
			set { m_strMANUFACTURERNAME = value; }
		}
		
		private string m_strTEMPLATENAME;
		public string TEMPLATENAME
		{
			get { return m_strTEMPLATENAME;; }
			set { m_strTEMPLATENAME = value; }
		}
				
        #endregion

        #region COMMON
        private string m_strOperator;
        /// <summary>
        /// The value must not be null, since Trim is called on it. Only space characters are
        /// removed: "  OR " becomes " OR " and "AND" becomes " AND ", but a tab is kept.
        /// </summary>
        public string OPERATOR { get { return m_strOperator; } set { m_strOperator = " " + value.Trim(' ') + " "; } }

        private string m_strSearchType;
        /// <summary>
        /// Pads the same way as OPERATOR: "LIKE" becomes " LIKE " and "=" becomes " = ".
        /// </summary>
        public string SEARCH_TYPE { get { return m_strSearchType; } set { m_strSearchType = " " + value.Trim(' ') + " "; } }

        private string m_strOrderBy;
        public string ORDER_BY { get { return m_strOrderBy; } set { m_strOrderBy = value; } }

        private string m_strOrderType;
        public string ORDER_TYPE { get { return m_strOrderType; } set { m_strOrderType = value; } }
        #endregion

        public string MANUFACTURERID_IN { get; set; }

        #region toString
        public override string ToString()
        {
            return "MANUFACTURERSEARCHCONDITION";
        }
        #endregion
    }
}
