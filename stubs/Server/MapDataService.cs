// Stand-in for the maker's map data web service (DockLib's IMapDataService, at /mapdataservice.svc):
// map download licences stay in force, so every activation is refused.
using System.ServiceModel;
using DockLib.MapDataService;

namespace StandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class MapDataStandIn : IMapDataService
    {
        public ActivateResponse ActivateMapDownload(ActivateRequest activateRequest)
        {
            return new ActivateResponse { ResponseHeader = new ResponseHeader { Status = StatusEnumStatus.Failure, Message = "Map downloads cannot be bought or activated on the stand-in server." } };
        }

        public string HelloBrisanix() { return null; }
        public ActivateResponse GetActivationCode(ActivateRequest activateRequest) { return null; }
    }
}
