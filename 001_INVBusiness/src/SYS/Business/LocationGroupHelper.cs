using QUABETO.ComLib;
using SYS.Model;
using QUABETO.ComLib.DB;

namespace SYS.Business
{
    /// <summary>
    /// Typed helper for LOCATIONSGROUP with no members of its own.
    /// </summary>
    public class LocationGroupHelper : CommonHelper<LOCATIONSGROUP>
	{
        public LocationGroupHelper()
		{
		}
	}
}
