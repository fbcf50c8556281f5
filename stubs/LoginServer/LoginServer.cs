// Stand-in for the game's login web server and the SDK account service (YhtUrl): a plain HTTP
// server on 127.0.0.1 answering the address text, announcements, login, activation (always
// refused), server selection, test-account register/login and the remote version.json, from a
// small accounts-and-servers JSON file. A server's game address is the game-server stand-in, at
// the server's own "port" where the file gives one.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace LoginServer
{
    public class LoginServer
    {
        public string Url;
        public string Tag = "dev";
        public TimeSpan SessionLifetime = TimeSpan.FromMinutes(30);
        public string Version = "1.0.0";
        public string MinAppVersion = "1.0.0";
        public string Announcement = string.Empty;
        public string GameServerIP = "127.0.0.1";
        public int GameServerPort;

        class Account
        {
            public string name, password, sign;
            public bool active;
            public List<long> lastLogin = new List<long>();
        }

        class Server
        {
            public long id, state, showId, port;
            public string name;
            public bool isNew;
        }

        class Session
        {
            public Account account;
            public DateTime expires;
        }

        readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        readonly List<Server> servers = new List<Server>();
        readonly List<Dictionary<string, string>> announcements = new List<Dictionary<string, string>>();
        readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
        HttpListener listener;

        // accountsFile null reads accounts.json next to this assembly.
        public LoginServer(string accountsFile, int gameServerPort)
        {
            GameServerPort = gameServerPort;
            if (accountsFile == null)
            {
                accountsFile = Path.Combine(Path.GetDirectoryName(typeof(LoginServer).Assembly.Location), "accounts.json");
            }
            Load(File.ReadAllText(accountsFile));
        }

        void Load(string json)
        {
            JsonElement root = JsonDocument.Parse(json).RootElement;
            JsonElement e;
            if (root.TryGetProperty("tag", out e))
            {
                Tag = e.GetString();
            }
            if (root.TryGetProperty("sessionLifetime", out e))
            {
                SessionLifetime = TimeSpan.FromSeconds(e.GetDouble());
            }
            if (root.TryGetProperty("announcement", out e))
            {
                Announcement = e.GetString();
            }
            if (root.TryGetProperty("version", out e))
            {
                Version = e.GetProperty("Version").GetString();
                MinAppVersion = e.GetProperty("MinAppVersion").GetString();
            }
            foreach (JsonElement a in Items(root, "accounts"))
            {
                Account acc = new Account();
                acc.name = a.GetProperty("name").GetString();
                acc.password = a.TryGetProperty("password", out e) ? e.GetString() : string.Empty;
                acc.active = a.TryGetProperty("active", out e) && e.GetBoolean();
                foreach (JsonElement id in Items(a, "lastLogin"))
                {
                    acc.lastLogin.Add(id.GetInt64());
                }
                accounts[acc.name] = acc;
            }
            foreach (JsonElement s in Items(root, "servers"))
            {
                Server srv = new Server();
                srv.id = s.GetProperty("id").GetInt64();
                srv.name = s.GetProperty("name").GetString();
                srv.state = s.TryGetProperty("state", out e) ? e.GetInt64() : 1;
                srv.isNew = s.TryGetProperty("isNew", out e) && e.GetBoolean();
                srv.showId = s.TryGetProperty("showId", out e) ? e.GetInt64() : srv.id;
                srv.port = s.TryGetProperty("port", out e) ? e.GetInt64() : 0;
                servers.Add(srv);
            }
            foreach (JsonElement n in Items(root, "announcements"))
            {
                Dictionary<string, string> notice = new Dictionary<string, string>();
                foreach (JsonProperty p in n.EnumerateObject())
                {
                    notice[p.Name] = p.Value.GetString();
                }
                announcements.Add(notice);
            }
        }

        static IEnumerable<JsonElement> Items(JsonElement obj, string name)
        {
            JsonElement e;
            return obj.TryGetProperty(name, out e) ? e.EnumerateArray() : new JsonElement[0];
        }

        // Listens on 127.0.0.1; port 0 picks a free port. Url ends with '/'.
        public void Start(int port)
        {
            for (int tries = 0; ; tries++)
            {
                int p = port != 0 ? port : FreePort();
                listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + p + "/");
                try
                {
                    listener.Start();
                    Url = "http://127.0.0.1:" + p + "/";
                    break;
                }
                catch (HttpListenerException)
                {
                    listener.Close();
                    if (port != 0 || tries > 10)
                    {
                        throw;
                    }
                }
            }
            Thread t = new Thread(AcceptLoop);
            t.IsBackground = true;
            t.Start();
        }

        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int p = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        public void Stop()
        {
            listener.Close();
        }

        void AcceptLoop()
        {
            HttpListener l = listener;
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = l.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            string path = req.Url.AbsolutePath.Trim('/');
            NameValueCollection form = new NameValueCollection();
            if (req.HttpMethod == "POST")
            {
                string text;
                try
                {
                    using (StreamReader r = new StreamReader(req.InputStream, Encoding.UTF8))
                    {
                        text = r.ReadToEnd();
                    }
                }
                catch (Exception)
                {
                    // The client went away, or Stop closed the connection; this runs on the
                    // thread pool, where an exception would end the process.
                    return;
                }
                foreach (string pair in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
                {
                    int eq = pair.IndexOf('=');
                    string k = eq < 0 ? pair : pair.Substring(0, eq);
                    form[WebUtility.UrlDecode(k)] = eq < 0 ? string.Empty : WebUtility.UrlDecode(pair.Substring(eq + 1));
                }
            }
            int status = 200;
            string type = "application/json; charset=utf-8";
            object reply;
            lock (this)
            {
                if (req.HttpMethod == "GET" && (path == string.Empty || path.EndsWith(".txt")))
                {
                    // The address text: the real login URL, then '#' and the session tag.
                    type = "text/plain; charset=utf-8";
                    reply = Url + "#" + Tag;
                }
                else if (req.HttpMethod == "GET" && path == "announce")
                {
                    reply = announcements;
                }
                else if (req.HttpMethod == "GET" && path == "version.json")
                {
                    reply = new Dictionary<string, object> { { "Version", Version }, { "MinAppVersion", MinAppVersion } };
                }
                else if (req.HttpMethod == "POST" && path == "login")
                {
                    reply = Login(form["userName"] ?? string.Empty, form["pwd"] ?? string.Empty);
                }
                else if (req.HttpMethod == "POST" && path == "active")
                {
                    // Activation codes are never accepted, so the check stays in force.
                    reply = Error("invalid activation code");
                }
                else if (req.HttpMethod == "POST" && path == "select")
                {
                    reply = Select(form["serverId"], form["sessionId"] ?? string.Empty);
                }
                else if (req.HttpMethod == "POST" && path == "yht")
                {
                    reply = Yht(form["type"], form["username"] ?? string.Empty, form["password"] ?? string.Empty);
                }
                else
                {
                    status = 404;
                    reply = Error("not found: " + path);
                }
            }
            byte[] body = Encoding.UTF8.GetBytes(reply as string ?? JsonSerializer.Serialize(reply));
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
            catch (Exception)
            {
                // The client went away.
            }
        }

        static Dictionary<string, object> Error(string msg)
        {
            return new Dictionary<string, object> { { "errorMsg", msg } };
        }

        // An empty stored password needs no check; otherwise pwd is the password or the SDK sign.
        object Login(string name, string pwd)
        {
            Account acc;
            if (!accounts.TryGetValue(name, out acc))
            {
                return Error("no such account: " + name);
            }
            if (acc.password.Length > 0 && pwd != acc.password && pwd != acc.sign)
            {
                return Error("wrong password");
            }
            string sessionId = Guid.NewGuid().ToString("N");
            sessions[sessionId] = new Session { account = acc, expires = DateTime.UtcNow + SessionLifetime };
            List<object> last = new List<object>();
            foreach (long id in acc.lastLogin)
            {
                Server s = servers.Find(x => x.id == id);
                if (s != null)
                {
                    last.Add(ServerJson(s));
                }
            }
            List<object> total = new List<object>();
            foreach (Server s in servers)
            {
                total.Add(ServerJson(s));
            }
            return new Dictionary<string, object>
            {
                { "account", acc.name },
                { "sessionId", sessionId },
                { "announcement", Announcement },
                { "active", acc.active },
                { "serverList", new Dictionary<string, object> { { "lastLogin", last }, { "totalList", total } } },
            };
        }

        object ServerJson(Server s)
        {
            return new Dictionary<string, object>
            {
                { "id", s.id }, { "name", s.name }, { "ip", GameServerIP }, { "port", s.port != 0 ? s.port : GameServerPort },
                { "state", s.state }, { "isNew", s.isNew }, { "showId", s.showId },
            };
        }

        // An unknown or expired session answers the token "timeout".
        object Select(string serverId, string sessionId)
        {
            Session session;
            if (!sessions.TryGetValue(sessionId, out session) || DateTime.UtcNow > session.expires)
            {
                sessions.Remove(sessionId);
                return SelectReply(false, "timeout");
            }
            long id;
            Server s = long.TryParse(serverId, out id) ? servers.Find(x => x.id == id) : null;
            if (s == null || s.state == 0)
            {
                return SelectReply(false, "server closed");
            }
            if (!session.account.active)
            {
                return SelectReply(false, "account not active");
            }
            session.account.lastLogin.Remove(id);
            session.account.lastLogin.Insert(0, id);
            return SelectReply(true, Guid.NewGuid().ToString("N"));
        }

        static object SelectReply(bool success, string token)
        {
            return new Dictionary<string, object> { { "success", success }, { "token", token } };
        }

        // The SDK account service: type 1 registers, type 2 logs in and issues a sign for /login.
        object Yht(string type, string name, string password)
        {
            Account acc;
            accounts.TryGetValue(name, out acc);
            if (type == "1")
            {
                if (name.Length == 0 || acc != null)
                {
                    return YhtReply("0", "account exists or is empty");
                }
                // A new account is not activated: the login asks for its code, which /active refuses.
                accounts[name] = new Account { name = name, password = password };
                return YhtReply("1", "registered");
            }
            if (type != "2" || acc == null)
            {
                return YhtReply("0", "no such account: " + name);
            }
            if (acc.password.Length > 0 && password != acc.password)
            {
                return YhtReply("0", "wrong password");
            }
            acc.sign = Guid.NewGuid().ToString("N");
            Dictionary<string, object> r = YhtReply("1", "ok");
            r["username"] = acc.name;
            r["sign"] = acc.sign;
            r["time"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
            return r;
        }

        static Dictionary<string, object> YhtReply(string status, string message)
        {
            return new Dictionary<string, object> { { "status", status }, { "message", message } };
        }
    }
}
