using INV.Model;
using TN.ComLib;
using TN.ComLib.DB;
using TN.ComLib.File;

namespace INV.Business
{
    /// <summary>
    /// Performs application logic for SplitProductAttr management
    /// </summary>
    public class SplitProductHdrHelper: CommonHelper<SPLITPRODUCTSHDR>
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public SplitProductHdrHelper()
        { 
        }

        #region Redefine
        #endregion
    }
}
