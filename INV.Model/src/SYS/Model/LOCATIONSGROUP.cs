/*
 * Links a LOC_ID to a GROUP_ID under an integer ID; both links are plain strings.
 */
namespace SYS.Model
{  
    public class LOCATIONSGROUP
    {
        public int ID { get; set; }                          // Auto number
        public string LOC_ID { get; set; }
        public string GROUP_ID { get; set; }


        public override string ToString()
        {
            return "INV_LOCATIONSGROUP";
        }
    }
}
