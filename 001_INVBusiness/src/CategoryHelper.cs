using QUABETO.ComLib;
using QUABETO.ComLib.DB;
using QUABETO.ComLib.File;

using INV.Model;

namespace INV.Business
{
    /// <summary>
    /// Summary description for Categoryhelper.
    /// </summary>
    public class CategoryHelper : CommonHelper<CATEGORIES> 
    {
        public CategoryHelper()
        {
        }
    }
}
