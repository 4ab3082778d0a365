using INV.Model;
using TN.ComLib;
using TN.ComLib.DB;
using TN.ComLib.File;

namespace INV.Business
{
    /// <summary>
    /// Performs application logic for SplitProductAttr management
    /// </summary>
    public class SplitProductHelper: CommonHelper<SPLITPRODUCTS>
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public SplitProductHelper()
        { 
        }

        #region Redefine
        #endregion
    }
}
