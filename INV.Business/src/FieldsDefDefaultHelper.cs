using TN.ComLib;
using INV.Model;

namespace INV.Business
{
    /// <summary>
    /// Summary description for FieldsDefDefaultHelper.
    /// </summary>
    public class FieldsDefDefaultHelper : CommonHelper<FIELDSDEFDEFAULT> 
    {
        public FieldsDefDefaultHelper()
        {
        }
    }
}
