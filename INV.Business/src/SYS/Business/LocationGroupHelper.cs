/*
 * Binds CommonHelper to LOCATIONSGROUP and adds nothing beyond an empty constructor.
 */
using TN.ComLib;
using SYS.Model;
using TN.ComLib.DB;

namespace SYS.Business
{
    public class LocationGroupHelper : CommonHelper<LOCATIONSGROUP>
	{
        public LocationGroupHelper()
		{
		}
	}
}
