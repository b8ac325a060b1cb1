// Stand-in game server: the HTTP pages (serverlist.xml, the login and bind pages, notice.xml and its images).
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace GameServer
{
    public partial class GameServer
    {
        public const string ServerListPath = "/serverlist.xml";
        public const string LoginPath = "/login";
        public const string BindPath = "/bind";
        public const string NoticePath = "/notice.xml";
        public const string FilesPath = "/files/";

        private HttpListener m_Http;
        private Thread m_HttpThread;

        public int HttpPort { get; private set; }

        /// <summary>
        /// http://127.0.0.1:HttpPort/
        /// </summary>
        public string HttpBase
        {
            get { return "http://127.0.0.1:" + HttpPort + "/"; }
        }

        private void StartHttp(int port)
        {
            if (port == 0)
                port = FreePort();
            m_Http = new HttpListener();
            m_Http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_Http.Start();
            HttpPort = port;
            m_HttpThread = new Thread(HttpLoop);
            m_HttpThread.IsBackground = true;
            m_HttpThread.Name = "GameServer.Http";
            m_HttpThread.Start();
        }

        private void StopHttp()
        {
            m_Http.Close();
            m_HttpThread.Join(1000);
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void HttpLoop()
        {
            while (m_bRunning)
            {
                HttpListenerContext context;
                try
                {
                    context = m_Http.GetContext();
                }
                catch (Exception)
                {
                    if (m_bRunning)
                        continue;
                    return;
                }
                try
                {
                    Serve(context);
                }
                catch (Exception e)
                {
                    Log("http " + context.Request.Url.AbsolutePath + " failed: " + e.Message);
                    context.Response.Abort();
                }
            }
        }

        private void Serve(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            NameValueCollection form = ReadForm(context.Request);
            byte[] reply = null;
            string type = "text/plain; charset=utf-8";
            lock (State.Sync)
            {
                if (path == ServerListPath)
                {
                    reply = XmlFile(ServerList());
                    type = "text/xml";
                }
                else if (path == LoginPath)
                    reply = Encoding.UTF8.GetBytes(LoginPage(form));
                else if (path == BindPath)
                    reply = Encoding.UTF8.GetBytes(BindPage(form));
                else if (path == NoticePath)
                {
                    reply = XmlFile(NoticeList());
                    type = "text/xml";
                }
                else if (path.StartsWith(FilesPath))
                {
                    Notice notice = State.Notices.Find(n => n.ImageName == path.Substring(FilesPath.Length));
                    if (notice != null)
                    {
                        reply = notice.Image;
                        type = "image/png";
                    }
                }
            }
            HttpListenerResponse response = context.Response;
            if (reply == null)
            {
                response.StatusCode = 404;
                reply = Encoding.UTF8.GetBytes("not found");
            }
            response.ContentType = type;
            response.ContentLength64 = reply.Length;
            response.OutputStream.Write(reply, 0, reply.Length);
            response.Close();
        }

        // The query and, for a POST, the url-encoded form body (what WWWForm sends).
        private static NameValueCollection ReadForm(HttpListenerRequest request)
        {
            NameValueCollection form = HttpUtility.ParseQueryString(request.Url.Query);
            if (request.HasEntityBody)
            {
                string body;
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                form.Add(HttpUtility.ParseQueryString(body));
            }
            return form;
        }

        // The client drops the first character before parsing (a UTF-8 byte order mark), then skips
        // the XML declaration and reads the root element.
        private static byte[] XmlFile(XElement root)
        {
            string text = "\uFEFF" + new XDeclaration("1.0", "utf-8", null) + "\n" + root;
            return Encoding.UTF8.GetBytes(text);
        }

        /// <summary>
        /// One server whose login and bind pages are this server's, with this server's TCP port.
        /// </summary>
        private XElement ServerList()
        {
            return new XElement("config",
                new XElement("serverlist",
                    new XElement("server",
                        new XAttribute("name", "Stand-in"),
                        new XAttribute("login", HttpBase + LoginPath.Substring(1)),
                        new XAttribute("bind", HttpBase + BindPath.Substring(1)),
                        new XAttribute("open", State.Open ? "1" : "0"),
                        new XElement("fes",
                            new XElement("address",
                                new XAttribute("host", "127.0.0.1"),
                                new XAttribute("port", TcpPort))))));
        }

        private XElement NoticeList()
        {
            XElement root = new XElement("notices");
            foreach (Notice notice in State.Notices)
            {
                root.Add(new XElement("notice",
                    new XAttribute("img", HttpBase + FilesPath.Substring(1) + notice.ImageName),
                    new XAttribute("img_md5", Convert.ToHexString(MD5.HashData(notice.Image)).ToLowerInvariant()),
                    new XAttribute("open", notice.Open)));
            }
            return root;
        }

        /// <summary>
        /// cmd=login, usr=account name, login_type=channel (10 Facebook): the account is created on
        /// first sight, and the answer is "token:" followed by the token LOGIN checks.
        /// </summary>
        private string LoginPage(NameValueCollection form)
        {
            if (form["cmd"] != "login")
                return "error: unknown cmd";
            string usr = form["usr"];
            if (string.IsNullOrEmpty(usr))
                return "error: no usr";
            uint channel = form["login_type"] == State.FacebookChannel.ToString() ? State.FacebookChannel : 0;
            Player player = State.GetOrCreateAccount(usr, channel);
            return "token:" + State.IssueToken(player);
        }

        /// <summary>
        /// guestname=the guest account (else the guest online, see State.OnlineGuest), session=the
        /// Facebook access token, bind=l2s to keep the guest's data. The Facebook login then opens the
        /// guest's account ("sucess"); when the Facebook login already has a role of its own, the
        /// first request answers "select" so the player chooses.
        /// </summary>
        private string BindPage(NameValueCollection form)
        {
            Player guest = State.FindAccount(form["guestname"] ?? string.Empty) ?? State.OnlineGuest();
            string facebook = State.FacebookUser(form["session"]);
            if (guest == null || string.IsNullOrEmpty(facebook))
                return "fail";
            string choice = form["bind"];
            Player linked = State.FindAccount(facebook);
            if (choice == null && linked != null && linked != guest && linked.HasRole)
                return "select";
            if (choice != null && choice != "l2s")
                return "fail";
            State.Accounts[facebook] = guest;
            guest.Channel = State.FacebookChannel;
            return "sucess";
        }
    }
}
