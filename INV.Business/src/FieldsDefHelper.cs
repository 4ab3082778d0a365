/*
 * Gives FIELDSDEF records the shared CommonHelper behaviour, adding no members of its own.
 */
using INV.Model;
using TN.ComLib;
using TN.ComLib.DB;
using TN.ComLib.File;

namespace INV.Business
{
    public class FieldsDefHelper : CommonHelper<FIELDSDEF>
    {
    }
}
