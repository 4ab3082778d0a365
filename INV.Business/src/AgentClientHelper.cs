using TN.ComLib;
using INV.Model;

namespace INV.Business
{
    /// <summary>
    /// Summary description for AgentClientHelper.
    /// </summary>
    public class AgentClientHelper : CommonHelper<AGENTSCLIENT> 
    {
        public AgentClientHelper()
        {
        }
    }
}
