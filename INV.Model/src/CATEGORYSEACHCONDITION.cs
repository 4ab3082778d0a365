/*
 * Carries the filter values for a category search, plus the joining operator, comparison type and
 * sort settings. Numeric filters start at -1 and the name at an empty string. OPERATOR and
 * SEARCH_TYPE always hold their text with one space on each side.
 */
using System;

namespace INV.Model
{
    /// <summary>
    /// Tìm kiếm General
    /// </summary>
    public class CATEGORYSEACHCONDITION
    {
        private int m_nID;
        private int m_nCATEGORYID;
        private string m_strCATEGORYNAME;

        private string m_strOperator;
        private string m_strSearchType;
        private string m_strOrderBy;
        private string m_strOrderType;

        public CATEGORYSEACHCONDITION()
        {
            m_nID = -1;
            m_nCATEGORYID = -1;
            m_strCATEGORYNAME = "";

            // These defaults are already space-padded, in the same form the OPERATOR and
            // SEARCH_TYPE setters produce.
            m_strOperator = " AND ";
            m_strSearchType = " = ";
            m_strOrderBy = "";
            m_strOrderType = "";
        }

        public int ID
        {
            get { return m_nID; }
            set { m_nID = value; }
        }
        public int CATEGORYID
        {
            get { return m_nCATEGORYID; }
            set { m_nCATEGORYID = value; }
        }
        public string CATEGORYNAME
        {
            get { return m_strCATEGORYNAME; }
            set { m_strCATEGORYNAME = value; }
        }

        public string OPERATOR
        {
            get { return m_strOperator; }
            // Strips only leading and trailing spaces, then adds one space on each side, so "  OR"
            // becomes " OR ". Assigning null throws NullReferenceException from Trim.
            set { m_strOperator = " " + value.Trim(' ') + " "; }
        }
        public string SEARCH_TYPE
        {
            get { return m_strSearchType; }
            set { m_strSearchType = " " + value.Trim(' ') + " "; }
        }
        public string ORDER_BY
        {
            get { return m_strOrderBy; }
            // Stored exactly as given, with no padding, unlike OPERATOR and SEARCH_TYPE.
            set { m_strOrderBy = value; }
        }
        public string ORDER_TYPE
        {
            get { return m_strOrderType; }
            set { m_strOrderType = value; }
        }

        public override string ToString()
        {
            return "CATEGORYSEACHCONDITION";
        }
    }
}
