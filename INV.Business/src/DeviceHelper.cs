using TN.ComLib;
using INV.Model;


namespace INV.Business
{
    /// <summary>
    /// Summary description for DeviceHelper.
    /// </summary>
    public class DeviceHelper : CommonHelper<DEVICES> 
    {
        public DeviceHelper()
        {
        }
    }
}
