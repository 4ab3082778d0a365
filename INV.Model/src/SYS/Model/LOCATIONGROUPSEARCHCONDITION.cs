/*
 * Filters location-group links, inheriting ID, LOC_ID and GROUP_ID and adding IN lists, operator
 * and sort fields.
 */
namespace SYS.Model
{
    public class LOCATIONGROUPSEARCHCONDITION: LOCATIONSGROUP
    {
        public LOCATIONGROUPSEARCHCONDITION()
        {
            // Unlike CATEGORYSEACHCONDITION, OPERATOR and SEARCH_TYPE values set later are stored
            // without padding.
            ID = -1;
            OPERATOR = " AND ";
            SEARCH_TYPE = " = ";
        }

        public string LOC_ID_IN { get; set; }
        public string GROUP_ID_IN { get; set; }
        public string OPERATOR { get; set; }
        public string SEARCH_TYPE { get; set; }
        public string ORDER_BY { get; set; }
        public string ORDER_TYPE { get; set; }

        public override string ToString()
        {
            return "MENUSGROUPSEARCHCONDITION";
        }
    }
}
