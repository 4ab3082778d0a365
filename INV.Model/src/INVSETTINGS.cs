/*
 * Carries nine integer settings as plain read-write properties with no checks, each defaulting to
 * 0 until set.
 */
namespace INV.Model
{
    public class INVSETTINGS
    {
        public int INVENTORY_COLOR
        { get; set;}
        public int INVENTORY_SIZE
        { get; set;}
        public int INVENTORY_MODEL
        { get; set;}
        public int INVENTORY_MADEIN
        { get; set;}
        public int INVENTORY_SERIA
        { get; set;}
        public int INVENTORY_FAC
        { get; set;}
        public int INVENTORY_STACK
        { get; set;}
        public int INVENTORY_MFG
        { get; set;}
        public int INVENTORY_BARCODE
        { get; set;}
        
        /// <summary>
        /// Returns the fixed class label, so printing an instance shows none of its values.
        /// </summary>
        public override string ToString()
        {
            return "INVSETTINGS";
        }
    }
}
