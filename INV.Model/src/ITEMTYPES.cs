/*
 * Holds one item type record as auto-properties that start as null or 0, with a fixed ToString
 * label and a shallow Copy.
 */
namespace INV.Model
{
    public class ITEMTYPES
    {
        public ITEMTYPES()
        {
        }
        public decimal ID { get; set; }
        public string ITEM_TYPE_CODE { get; set; }
        public string ITEM_TYPE_NAME { get; set; }
        public string LANGUAGE { get; set; }
        public string PRICE_BY { get; set; }
        public string ITEM_CODE_PREFIX{ get; set; }
        public int ITEM_CODE_INCREMENT { get; set; }
        public string ITEM_TYPE_GROUP { get; set; }
        public string ITEM_TYPE_GROUP_NAME { get; set; }
        
        public override string ToString()
        {
            return "INV_ITEMTYPES";
        }
        /// <summary>
        /// MemberwiseClone works as a full copy here because every property is a decimal, an int or
        /// an immutable string.
        /// </summary>
        public ITEMTYPES Copy()
        {
            return (ITEMTYPES)this.MemberwiseClone();
        }
    }
}
