// Stand-in for the maker's log upload web service (DockLib's ISendLogAsStream, at
// /sendlogasstream.svc, one-way): each log sent is saved in the state folder's uploads/.
using System.ServiceModel;
using DockLib.SendLogAsStream;

namespace StandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SendLogStandIn : ISendLogAsStream
    {
        readonly StandInServer server;

        public SendLogStandIn(StandInServer server)
        {
            this.server = server;
        }

        public void SendLogsAsStream(SendLogModel request)
        {
            server.SaveUpload("log_" + request.USN + "_" + request.SerialNumber + "_" + request.FileName, s => request.Data.CopyTo(s));
            server.Append("sentlogs.txt", string.Join("|", request.USN, request.SerialNumber, request.FileName, request.LinkToFile, request.Comments));
        }
    }
}
