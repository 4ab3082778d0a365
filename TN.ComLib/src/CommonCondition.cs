namespace TN.ComLib
{
    /// <summary>
    /// Base of the search-condition classes: how the set fields are joined (OPERATOR), how text
    /// fields compare (SEARCH_TYPE) and how the rows are ordered. DataParse.SQLSearchCondition
    /// reads these four and never takes them for columns.
    /// </summary>
    public class CommonCondition
    {
        public CommonCondition()
        {
            OPERATOR = " AND ";
            SEARCH_TYPE = " = ";
            ORDER_BY = "";
            ORDER_TYPE = "";
        }

        public string OPERATOR { get; set; }
        public string SEARCH_TYPE { get; set; }
        public string ORDER_BY { get; set; }
        public string ORDER_TYPE { get; set; }
    }
}
