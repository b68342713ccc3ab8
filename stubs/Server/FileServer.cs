// Stand-in for the maker's plain web server, under http://127.0.0.1:PORT/files/:
//   updates/KEY                         update files of the manifests, by version key
//   manuals/, banners/, web/            files of the data folder (manuals, banner images, pages opened in a browser)
//   trips/login                         trip login (POST code=&model=): the trips of an access code in
//                                       accounts.txt ("trip|code|trip file in trips/ ..."), else <error>
//   webservices/GetLatestApplicationInfo  {"Version":..,"URL":..} from service.txt
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;

namespace StandIn
{
    class FileServer
    {
        readonly StandInServer server;
        readonly HttpListener listener = new HttpListener();

        public FileServer(StandInServer server)
        {
            this.server = server;
            listener.Prefixes.Add(server.BaseUrl + "/files/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        void Handle(HttpListenerContext context)
        {
            string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).Substring("/files/".Length);
            StandInServer.Log(context.Request.HttpMethod + " /files/" + path);
            try
            {
                if (path == "trips/login" && context.Request.HttpMethod == "POST")
                {
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    Reply(context, 200, "text/xml", TripLogin(HttpUtility.ParseQueryString(body)["code"]));
                }
                else if (path == "webservices/GetLatestApplicationInfo")
                    Reply(context, 200, "application/json", "{\"Version\":\"" + server.Setting("ApplicationVersion") + "\",\"URL\":\"" + server.Setting("ApplicationURL") + "\"}");
                else
                {
                    string file = path.StartsWith("updates/") ? server.UpdateFile(path.Substring("updates/".Length))
                        : new[] { "manuals/", "banners/", "web/" }.Any(path.StartsWith) ? server.DataFile(path) : null;
                    if (file == null)
                        Reply(context, 404, "text/plain", "Not found: " + path);
                    else
                    {
                        context.Response.ContentType = path.EndsWith(".htm") ? "text/html" : "application/octet-stream";
                        context.Response.ContentLength64 = new FileInfo(file).Length;
                        using (FileStream stream = File.OpenRead(file))
                            stream.CopyTo(context.Response.OutputStream);
                        context.Response.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                StandInServer.Log(path + ": " + ex.Message);
                try { Reply(context, 500, "text/plain", ex.Message); } catch (Exception) { }
            }
        }

        static void Reply(HttpListenerContext context, int status, string type, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = type + "; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>&lt;response&gt;&lt;trips&gt; with each trip file's &lt;trip&gt; element, or &lt;response&gt;&lt;error&gt;.</summary>
        string TripLogin(string code)
        {
            string[] account = server.Rows("accounts.txt").FirstOrDefault(r => r[0] == "trip" && r.Length > 2 && r[1] == code);
            XmlDocument doc = new XmlDocument();
            XmlElement response = (XmlElement)doc.AppendChild(doc.CreateElement("response"));
            if (account == null)
            {
                response.AppendChild(doc.CreateElement("error")).InnerText = "Unknown access code";
                return doc.OuterXml;
            }
            XmlElement trips = (XmlElement)response.AppendChild(doc.CreateElement("trips"));
            foreach (string name in account[2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                XmlDocument trip = new XmlDocument { XmlResolver = null };
                trip.Load(server.DataFile("trips/" + name));
                trips.AppendChild(doc.ImportNode(trip.DocumentElement, true));
            }
            return doc.OuterXml;
        }
    }
}
