using TN.ComLib;
using TN.ComLib.DB;
using TN.ComLib.File;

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
