using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using DockLib;
using DockLib.SendLogAsStream;
using Xunit;
using CSP = DockLib.CSPReference;
using EPS = DockLib.EventProcessingService;
using MDS = DockLib.MapDataService;

namespace PriteVik.Tests
{
    /// <summary>
    /// Calls one operation of each service client, made by DocUtils' own proxy factories, against
    /// a ServiceHost on 127.0.0.1 that answers with values computed from the request.
    /// </summary>
    public class ServiceReferenceTests : IDisposable
    {
        [ServiceContract(Name = "ICalvoRaServiceOperationContracts", Namespace = "http://services.calvora.com/enterprise/")]
        public interface IEventProcessingStandIn
        {
            [OperationContract]
            EPS.AuthenticateDeviceResponse AuthenticateDevice(EPS.AuthenticateRequest authenticateRequest);
        }

        [ServiceContract(Name = "ICSPServiceOperationContracts", Namespace = "http://ConnectService.calvora.com/enterprise/")]
        public interface ICSPStandIn
        {
            [OperationContract]
            CSP.AuthenticateCSPResponse AuthenticateCSPUser(CSP.AuthenticateCSPRequest request);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class StandIn : IEventProcessingStandIn, ICSPStandIn, MDS.IMapDataService, ISendLogAsStream
        {
            public string ReceivedLog;
            public readonly ManualResetEvent LogReceived = new ManualResetEvent(false);

            public EPS.AuthenticateDeviceResponse AuthenticateDevice(EPS.AuthenticateRequest authenticateRequest)
            {
                var response = new EPS.AuthenticateDeviceResponse();
                response.ResponseHeader = new EPS.ResponseHeader { Status = authenticateRequest.AuthenticateModel.USN == "" ? EPS.StatusEnumStatus.MoreThanOneDeviceFound : EPS.StatusEnumStatus.DeviceExistInSystem, SecurityTokenKey = authenticateRequest.Header.SecurityTokenKey + "-renewed" };
                ((EPS.ResponseBase)response).ResponseContent = new EPS.ProductModel { SerialNumber = "SN-" + authenticateRequest.AuthenticateModel.USN };
                return response;
            }

            public CSP.AuthenticateCSPResponse AuthenticateCSPUser(CSP.AuthenticateCSPRequest request)
            {
                string user = request.AuthenticateCSPModel.CSPUserName;
                return new CSP.AuthenticateCSPResponse
                {
                    ResponseHeader = new CSP.ResponseHeader { Status = CSP.StatusEnumStatus.Success },
                    CSPUserModel = new CSP.CSPUserModel { CompanyCode = user.ToUpperInvariant(), DataStoreNames = new List<string> { user + "-store" } }
                };
            }

            public string HelloBrisanix()
            {
                return null;
            }

            public MDS.ActivateResponse GetActivationCode(MDS.ActivateRequest activateRequest)
            {
                return null;
            }

            public MDS.ActivateResponse ActivateMapDownload(MDS.ActivateRequest activateRequest)
            {
                char[] code = activateRequest.ActivateModel.ActivationCode.ToCharArray();
                Array.Reverse(code);
                return new MDS.ActivateResponse
                {
                    ResponseHeader = new MDS.ResponseHeader { Status = code.Length == 0 ? MDS.StatusEnumStatus.MoreThanOneDeviceFound : MDS.StatusEnumStatus.Success },
                    UnlockCode = new string(code)
                };
            }

            public void SendLogsAsStream(SendLogModel request)
            {
                using (var reader = new StreamReader(request.Data))
                {
                    ReceivedLog = request.USN + ":" + reader.ReadToEnd();
                }
                LogReceived.Set();
            }
        }

        private readonly StandIn standIn = new StandIn();
        private readonly ServiceHost host;

        public ServiceReferenceTests()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string baseUrl = "http://127.0.0.1:" + port + "/";
            host = new ServiceHost(standIn, new Uri(baseUrl));
            host.AddServiceEndpoint(typeof(IEventProcessingStandIn), new BasicHttpBinding(), "eventprocessingservice.svc");
            host.AddServiceEndpoint(typeof(MDS.IMapDataService), new BasicHttpBinding(), "mapdataservice.svc");
            host.AddServiceEndpoint(typeof(ICSPStandIn), new BasicHttpBinding(), "cspservice.svc");
            host.AddServiceEndpoint(typeof(ISendLogAsStream), new BasicHttpBinding(), "sendlogasstream.svc");
            host.Open();
            // Mono's ServiceHost.Open leaves an ambient transaction on this thread, which SQLite would join.
            System.Transactions.Transaction.Current = null;

            Program.DevelopmentService = baseUrl + "eventprocessingservice.svc";
            Program.DevelopmentMapService = baseUrl + "mapdataservice.svc";
            Program.DevelopmentCSPService = baseUrl + "cspservice.svc";
        }

        public void Dispose()
        {
            Program.DevelopmentService = "";
            Program.DevelopmentMapService = "";
            Program.DevelopmentCSPService = "";
            host.Close();
        }

        [Fact]
        public void EventProcessingClientReadsTypedContentAndStatusAlias()
        {
            var request = new EPS.AuthenticateRequest
            {
                Header = new EPS.RequestHeader { SecurityTokenKey = "token", OS = EPS.OS.WIN_OS },
                AuthenticateModel = new EPS.AuthenticateModel { USN = "1234" }
            };

            EPS.AuthenticateDeviceResponse response = DocUtils.GetServiceProxy().AuthenticateDevice(request);

            Assert.Equal(EPS.StatusEnumStatus.Exists, response.ResponseHeader.Status);
            Assert.Equal("token-renewed", response.ResponseHeader.SecurityTokenKey);
            Assert.Equal("SN-1234", response.ResponseContent.SerialNumber);
        }

        [Fact]
        public void MoreThanOneDeviceFoundIsNotTakenForDeviceNotRegistered()
        {
            EPS.AuthenticateDeviceResponse device = DocUtils.GetServiceProxy().AuthenticateDevice(new EPS.AuthenticateRequest
            {
                Header = new EPS.RequestHeader { SecurityTokenKey = "token", OS = EPS.OS.WIN_OS },
                AuthenticateModel = new EPS.AuthenticateModel { USN = "" }
            });
            MDS.ActivateResponse map = DocUtils.GetMapDataServiceProxy().ActivateMapDownload(new MDS.ActivateRequest
            {
                Header = new MDS.RequestHeader { SecurityTokenKey = "token" },
                ActivateModel = new MDS.ActivateModel { ActivationCode = "", AccessoryTypeId = 1 }
            });

            Assert.NotEqual(EPS.StatusEnumStatus.DeviceNotRegistered, device.ResponseHeader.Status);
            Assert.Equal(EPS.StatusEnumStatus.MoreThanOneDeviceFound, device.ResponseHeader.Status);
            Assert.NotEqual(MDS.StatusEnumStatus.DeviceNotRegistered, map.ResponseHeader.Status);
            Assert.Equal(MDS.StatusEnumStatus.MoreThanOneDeviceFound, map.ResponseHeader.Status);
        }

        [Fact]
        public void MapDataClientActivates()
        {
            var request = new MDS.ActivateRequest
            {
                Header = new MDS.RequestHeader { SecurityTokenKey = "token" },
                ActivateModel = new MDS.ActivateModel { ActivationCode = "ABC123", AccessoryTypeId = 1 }
            };

            MDS.ActivateResponse response = DocUtils.GetMapDataServiceProxy().ActivateMapDownload(request);

            Assert.Equal(MDS.StatusEnumStatus.OK, response.ResponseHeader.Status);
            Assert.Equal("321CBA", response.UnlockCode);
        }

        [Fact]
        public void CSPClientAuthenticatesUser()
        {
            var request = new CSP.AuthenticateCSPRequest
            {
                AuthenticateCSPModel = new CSP.AuthenticateCSPModel { CSPUserName = "fleet", CSPPassword = "pw", CSPSerialNumber = "SN1" }
            };

            CSP.AuthenticateCSPResponse response = DocUtils.CSPServiceOperationServiceProxy().AuthenticateCSPUser(request);

            Assert.Equal(CSP.StatusEnumStatus.Success, response.ResponseHeader.Status);
            Assert.Equal("FLEET", response.CSPUserModel.CompanyCode);
            Assert.Equal(new List<string> { "fleet-store" }, response.CSPUserModel.DataStoreNames);
        }

        [Fact]
        public void SendLogClientStreamsLogToServiceBesideEventProcessing()
        {
            SendLogAsStreamClient client = DocUtils.GetSendLogAsStreamServiceProxy();

            client.SendLogsAsStream("comment", "log.zip", "", "SN1", "USN9", new MemoryStream(Encoding.UTF8.GetBytes("log text")));

            Assert.True(standIn.LogReceived.WaitOne(10000));
            Assert.Equal("USN9:log text", standIn.ReceivedLog);
        }
    }
}
