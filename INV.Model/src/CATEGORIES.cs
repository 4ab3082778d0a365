/*
 * Holds one category row as an ID, a CATEGORYID and a CATEGORYNAME, starting the numbers at 0 and
 * the name at an empty string, not null.
 */
namespace INV.Model
{
	public  class CATEGORIES
	{
        /// <summary>
        /// table ngành nghề kinh doanh
        /// </summary>
        public CATEGORIES()
        {
            m_nID = 0;
            m_nCATEGORYID = 0;
            m_strCATEGORYNAME = "";
        }

        private int m_nID;
        public int ID
        {
            get { return m_nID; }
            set { m_nID = value; }
        }

        private int m_nCATEGORYID;
        public int CATEGORYID
        {
            get { return m_nCATEGORYID; }
            set { m_nCATEGORYID = value; }
        }

        private string m_strCATEGORYNAME;
        public string CATEGORYNAME
        {
            get { return m_strCATEGORYNAME; }
            set { m_strCATEGORYNAME = value; }
        }
        /// <summary>
        /// Returns the same fixed string for every instance, not a description of its field values.
        /// </summary>
        public override string ToString()
		{
			return "INV_CATEGORIES";
		}
	}
}
