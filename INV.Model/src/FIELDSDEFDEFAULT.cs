/*
 * Extends FIELDSDEF with STATUS and ISDEFAULT. It can clone itself whole or turn into a plain
 * FIELDSDEF.
 */
namespace INV.Model
{
    public class FIELDSDEFDEFAULT : FIELDSDEF
    {
        public int STATUS { get; set; }
        public int ISDEFAULT { get; set; }

        public override string ToString()
        {
            return "INV_FIELDSDEFDEFAULT";
        }

        public FIELDSDEF ToFieldsDef()
        {
            // Fills a new FIELDSDEF with eight base fields. ID stays 0, and STATUS and ISDEFAULT
            // are dropped.
            FIELDSDEF fieldsDef = new FIELDSDEF();
            fieldsDef.FIELD_NAME = this.FIELD_NAME;
            fieldsDef.FIELD_TYPE = this.FIELD_TYPE;
            fieldsDef.FIELD_VALUE = this.FIELD_VALUE;
            fieldsDef.LANGUAGE = this.LANGUAGE;
            fieldsDef.REQUIRED = this.REQUIRED;
            fieldsDef.ORDERING = this.ORDERING;
            fieldsDef.TABLE_NAME = this.TABLE_NAME;
            fieldsDef.TYPE_CODE = this.TYPE_CODE;

            return fieldsDef;
        }

        /// <summary>
        /// clone đối tượng
        /// </summary>
        /// <returns></returns>
        public FIELDSDEFDEFAULT Copy()
        {
            // MemberwiseClone keeps the runtime type, so the base FIELDSDEF.Copy called on this
            // object also yields a FIELDSDEFDEFAULT.
            return (FIELDSDEFDEFAULT)this.MemberwiseClone();
        }
    }
}
