using INV.Model;
using TN.ComLib;
using TN.ComLib.DB;
using TN.ComLib.File;

namespace INV.Business
{
    /// <summary>
    /// Performs application logic for services
    /// </summary>
    public class ServicesHelper: CommonHelper<SERVICES>
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public ServicesHelper()
        { 
        }

        #region Redefine
        #endregion
    }
}
