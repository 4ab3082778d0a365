using TN.ComLib;
using INV.Model;

namespace INV.Business
{
    /// <summary>
    /// Summary description for DeviceManufacturerHelper.
    /// </summary>
    public class DeviceManufacturerHelper : CommonHelper<DEVICESMANUFACTURER> 
    {
        public DeviceManufacturerHelper()
        {
        }
    }
}
