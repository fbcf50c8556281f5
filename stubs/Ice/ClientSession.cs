// Stand-in for the native Ice client library: the Glacier2-style session behind the Session_*
// functions. It connects over TCP to the router named by Ice.Default.Router, creates the session,
// keeps it alive by refreshing, sends requests, and dispatches the server's calls to the servants.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace IceStub
{
    // A proxy: a session and an identity with a facet.
    public class Proxy
    {
        public ClientSession session;
        public string name, category, facet;

        public Proxy(ClientSession session, string name, string category, string facet)
        {
            this.session = session;
            this.name = name;
            this.category = category;
            this.facet = facet ?? "";
        }
    }

    public class ClientSession
    {
        public Dictionary<string, string> props = new Dictionary<string, string>();
        public IceDll.SessionOnConnected onConnected;
        public IceDll.SessionOnConnectFailed onConnectFailed;
        public IceDll.SessionOnDisconnected onDisconnected;
        public IceDll.SessionOnRefreshFailed onRefreshFailed;
        public IntPtr handle;

        class Servant
        {
            public IceDll.ProxyDispatcher dispatcher;
            public IntPtr handle;
        }

        string host;
        int port;
        TcpClient tcp;
        NetworkStream net;
        volatile bool connected, closing;
        int nextId;
        int refreshFails;
        Timer refresh;
        Dictionary<int, Action<byte, Decoder>> pending = new Dictionary<int, Action<byte, Decoder>>();
        Dictionary<string, Servant> servants = new Dictionary<string, Servant>();

        bool Tracing
        {
            get
            {
                string v;
                return props.TryGetValue("Ice.Trace.Network", out v) && v != "0";
            }
        }

        // Reads the router endpoint, e.g. "Glacier2/router:tcp -h 127.0.0.1 -p 4063".
        public void Init()
        {
            string router;
            host = null;
            if (!props.TryGetValue("Ice.Default.Router", out router))
            {
                IceDll.Log(IceDll.LogError, "Ice.Default.Router is not set");
                return;
            }
            // Only the -h and -p options after the first colon are read, so other transports,
            // other endpoint options and any further endpoints are ignored, whereas real Ice
            // parses the whole endpoint list of the router proxy.
            string[] t = router.Substring(router.IndexOf(':') + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i + 1 < t.Length; i++)
            {
                if (t[i] == "-h")
                {
                    host = t[i + 1];
                }
                else if (t[i] == "-p")
                {
                    int.TryParse(t[i + 1], out port);
                }
            }
            if (host == null || port == 0)
            {
                IceDll.Log(IceDll.LogError, "bad router endpoint: " + router);
                host = null;
            }
        }

        // Connects on a worker thread; the result reaches onConnected or onConnectFailed.
        public void Connect(string account, string passwd)
        {
            closing = false;
            Thread t = new Thread(() => DoConnect(account, passwd));
            t.IsBackground = true;
            t.Start();
        }

        void DoConnect(string account, string passwd)
        {
            try
            {
                if (host == null)
                {
                    throw new NativeException("Ice::InitializationException", "the session has no router endpoint");
                }
                tcp = new TcpClient();
                // A Disconnect that came before the socket was made still ends the session.
                if (closing)
                {
                    throw new NativeException("Ice::CommunicatorDestroyedException", "the session was destroyed");
                }
                tcp.Connect(host, port);
                net = tcp.GetStream();
                byte type;
                if (Wire.Read(net, out type) == null || type != Wire.Validate)
                {
                    throw new NativeException("Ice::ConnectionLostException", "no connection validation");
                }
                if (Tracing)
                {
                    IceDll.Log(IceDll.LogTrace, "Network: established tcp connection to " + host + ":" + port);
                }
                NetworkStream mine = net;
                Thread reader = new Thread(() => ReadLoop(mine));
                reader.IsBackground = true;
                reader.Start();

                Encoder args = new Encoder();
                args.WriteString(account);
                args.WriteString(passwd);
                // The reply is read as a proxy followed by a session timeout, while the real
                // Glacier2 router's createSession returns only the session proxy and the timeout
                // comes from a separate getSessionTimeout call.
                Decoder d = Call("createSession", args.ToArray());
                string[] id = d.ReadProxy();
                long timeout = d.ReadLong();
                connected = true;
                lock (servants)
                {
                    foreach (string key in servants.Keys)
                    {
                        NoteServant(key);
                    }
                }
                if (timeout > 0)
                {
                    refresh = new Timer(Refresh, timeout, timeout * 500, Timeout.Infinite);
                }
                IntPtr prx = IceDll.Alloc(new Proxy(this, id[0], id[1], id[2]));
                IceDll.SessionOnConnected cb = onConnected;
                if (cb != null)
                {
                    cb(prx, timeout, handle);
                }
            }
            catch (System.Exception e)
            {
                if (tcp != null)
                {
                    closing = true;
                    tcp.Close();
                }
                NativeException ne = e as NativeException;
                if (ne == null)
                {
                    bool refused = e is SocketException && ((SocketException)e).SocketErrorCode == SocketError.ConnectionRefused;
                    ne = new NativeException(refused ? "Ice::ConnectionRefusedException" : "Ice::ConnectFailedException", e.Message);
                }
                IceDll.Log(IceDll.LogWarning, "session connect failed: " + ne.Name + " " + ne.Message);
                IceDll.SessionOnConnectFailed cb = onConnectFailed;
                if (cb != null)
                {
                    Raise(ne, ex => cb(ex, handle));
                }
            }
        }

        // Calls the router and waits for the reply; a user exception or error is thrown.
        Decoder Call(string op, byte[] args)
        {
            ManualResetEventSlim done = new ManualResetEventSlim();
            byte status = 0;
            Decoder reply = null;
            Send("router", "Glacier2", "", op, args, (s, d) => { status = s; reply = d; done.Set(); });
            // Every router call here gives up after a fixed ten seconds with
            // Ice::TimeoutException, while Ice's default invocation timeout waits without limit.
            if (!done.Wait(10000))
            {
                throw new NativeException("Ice::TimeoutException", op + " timed out");
            }
            if (reply == null)
            {
                throw new NativeException("Ice::ConnectionLostException", "connection lost");
            }
            if (status == 1)
            {
                reply.StartEncaps();
                string typeId = reply.StartException();
                throw new NativeException(typeId.TrimStart(':'), reply.ReadString());
            }
            if (status != 0)
            {
                throw Wire.ReplyError(status, reply);
            }
            reply.StartEncaps();
            return reply;
        }

        // Sends a request; a null callback makes it oneway. The callback gets the reply status and
        // the rest of the reply, or a null stream when the connection is lost.
        int Send(string name, string category, string facet, string op, byte[] args, Action<byte, Decoder> cb)
        {
            int id = 0;
            if (cb != null)
            {
                lock (pending)
                {
                    id = ++nextId;
                    pending[id] = cb;
                }
            }
            try
            {
                Wire.Send(net, Wire.Request, Wire.RequestBody(id, name, category, facet, op, args));
            }
            catch (System.Exception e)
            {
                lock (pending)
                {
                    pending.Remove(id);
                }
                throw new NativeException("Ice::SocketException", e.Message);
            }
            return id;
        }

        void Refresh(object timeout)
        {
            if (!connected)
            {
                return;
            }
            try
            {
                Call("refreshSession", new byte[0]);
                refreshFails = 0;
            }
            catch (NativeException e)
            {
                refreshFails++;
                IceDll.Log(IceDll.LogWarning, "session refresh failed: " + e.Name + " " + e.Message);
                IceDll.SessionOnRefreshFailed cb = onRefreshFailed;
                if (cb != null)
                {
                    Raise(e, ex => cb(ex, refreshFails, handle));
                }
            }
            try
            {
                if (connected && !closing)
                {
                    refresh.Change((long)timeout * 500, Timeout.Infinite);
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public void Disconnect()
        {
            closing = true;
            if (refresh != null)
            {
                refresh.Dispose();
            }
            if (tcp != null)
            {
                try
                {
                    if (connected)
                    {
                        Send("router", "Glacier2", "", "destroySession", new byte[0], null);
                        Wire.Send(net, Wire.Close, new byte[0]);
                    }
                }
                catch (NativeException)
                {
                }
                catch (IOException)
                {
                    // The server closed the connection first; the reader has not noticed yet.
                }
                tcp.Close();
            }
        }

        public int Invoke(Proxy prx, string op, byte[] args, IceDll.InvokeResponseCallback response, IceDll.InvokeExceptionCallback exception, IceDll.InvokeSendCallback sent, IntPtr h)
        {
            // The reply waits on the gate until the sent callback has run, as Ice orders them.
            object gate = new object();
            Action<byte, Decoder> cb = (status, d) =>
            {
                lock (gate)
                {
                }
                if (d == null)
                {
                    Raise(new NativeException(closing ? "Ice::CommunicatorDestroyedException" : "Ice::ConnectionLostException", op), ex => exception(ex, h));
                }
                else if (status <= 1)
                {
                    IntPtr s = IceDll.Alloc(d);
                    Guard(op, () => response(status == 0, s, h));
                    IceDll.Free(s);
                    d.Free();
                }
                else
                {
                    Raise(Wire.ReplyError(status, d), ex => exception(ex, h));
                }
            };
            if (!connected)
            {
                cb(0, null);
                return 0;
            }
            try
            {
                lock (gate)
                {
                    int id = Send(prx.name, prx.category, prx.facet, op, args, cb);
                    if (sent != null)
                    {
                        // The sent callback always runs at once on the calling thread with true,
                        // while Ice passes false and calls it later when the request had to be
                        // queued.
                        sent(true, h);
                    }
                    return id;
                }
            }
            catch (NativeException e)
            {
                Raise(e, ex => exception(ex, h));
                return 0;
            }
        }

        public Proxy AddServant(IceDll.ProxyDispatcher dispatcher, string name, IntPtr h)
        {
            Register(name, "", dispatcher, h);
            return new Proxy(this, name, "", "");
        }

        public Proxy AddServantFacet(IceDll.ProxyDispatcher dispatcher, Proxy basePrx, string facet, IntPtr h)
        {
            Register(basePrx.name, facet, dispatcher, h);
            return new Proxy(this, basePrx.name, basePrx.category, facet);
        }

        // The router learns the client's servants, as a Glacier2 router learns the callback category.
        void Register(string name, string facet, IceDll.ProxyDispatcher dispatcher, IntPtr h)
        {
            // Servants are keyed by name and facet only, so the category of an incoming identity
            // is ignored, unlike an Ice object adapter, which matches the whole identity.
            string key = name + "#" + facet;
            lock (servants)
            {
                servants[key] = new Servant { dispatcher = dispatcher, handle = h };
            }
            if (connected)
            {
                NoteServant(key);
            }
        }

        void NoteServant(string key)
        {
            Encoder e = new Encoder();
            string[] k = key.Split('#');
            e.WriteString(k[0]);
            e.WriteString(k[1]);
            // addServant is not an operation of the Glacier2 Router interface, since a real router
            // forwards callbacks by the client's category with no such registration.
            Send("router", "Glacier2", "", "addServant", e.ToArray(), null);
        }

        void ReadLoop(NetworkStream mine)
        {
            try
            {
                while (true)
                {
                    byte type;
                    byte[] body = Wire.Read(mine, out type);
                    if (body == null || type == Wire.Close)
                    {
                        break;
                    }
                    Decoder d = new Decoder(body) { session = this };
                    if (type == Wire.Reply)
                    {
                        int id = d.ReadInt();
                        byte status = d.ReadByte();
                        Action<byte, Decoder> cb;
                        lock (pending)
                        {
                            if (pending.TryGetValue(id, out cb))
                            {
                                pending.Remove(id);
                            }
                        }
                        if (cb != null)
                        {
                            cb(status, d.Rest());
                        }
                    }
                    else if (type == Wire.Request)
                    {
                        Dispatch(d, mine);
                    }
                }
            }
            catch (System.Exception e)
            {
                if (!closing)
                {
                    IceDll.Log(IceDll.LogWarning, "connection error: " + e.Message);
                }
            }
            Lost(mine);
        }

        // Runs the server's call on the servant registered for its identity and facet.
        void Dispatch(Decoder d, NetworkStream mine)
        {
            int id;
            string[] r = Wire.ReadRequest(d, out id);
            Servant sv;
            bool hasObject;
            lock (servants)
            {
                servants.TryGetValue(r[0] + "#" + r[2], out sv);
                hasObject = servants.ContainsKey(r[0] + "#");
            }
            Encoder reply = new Encoder();
            reply.WriteInt(id);
            if (sv == null)
            {
                reply.WriteByte((byte)(hasObject ? 3 : 2));
                reply.WriteString(r[0]);
                reply.WriteString(r[1]);
                reply.WriteStringSeq(r[2].Length > 0 ? new string[] { r[2] } : new string[0]);
                reply.WriteString(r[3]);
            }
            else
            {
                Decoder args = d.Rest();
                IntPtr s = IceDll.Alloc(args);
                int result = 1;
                Guard(r[3], () => result = sv.dispatcher(r[3], s, sv.handle));
                IceDll.Free(s);
                args.Free();
                if (result == 0)
                {
                    // A successful dispatch always answers with an empty encapsulation, so nothing
                    // the servant produces reaches the caller, whereas Ice sends the servant's
                    // return value and out-parameters back.
                    reply.WriteByte(0);
                    reply.StartEncaps();
                    reply.EndEncaps();
                }
                else
                {
                    reply.WriteByte(7);
                    reply.WriteString("dispatch of " + r[3] + " failed (" + result + ")");
                }
            }
            if (id != 0)
            {
                Wire.Send(mine, Wire.Reply, reply.ToArray());
            }
        }

        // The connection ended: pending requests fail, and a live session reports disconnected.
        void Lost(NetworkStream mine)
        {
            bool was = connected && mine == net;
            if (mine == net)
            {
                connected = false;
                if (refresh != null)
                {
                    refresh.Dispose();
                }
            }
            List<Action<byte, Decoder>> calls;
            lock (pending)
            {
                calls = new List<Action<byte, Decoder>>(pending.Values);
                pending.Clear();
            }
            foreach (Action<byte, Decoder> cb in calls)
            {
                cb(0, null);
            }
            if (Tracing)
            {
                IceDll.Log(IceDll.LogTrace, "Network: closed tcp connection to " + host + ":" + port);
            }
            IceDll.SessionOnDisconnected dc = onDisconnected;
            if (was && dc != null)
            {
                Guard("disconnected", () => dc(handle));
            }
        }

        // Hands an exception handle to a callback and frees it afterwards.
        void Raise(NativeException e, Action<IntPtr> cb)
        {
            IntPtr ex = IceDll.Alloc(e);
            Guard(e.Name, () => cb(ex));
            IceDll.Free(ex);
        }

        // Managed callbacks must not break the connection's thread.
        static void Guard(string what, Action a)
        {
            try
            {
                a();
            }
            catch (System.Exception e)
            {
                IceDll.Log(IceDll.LogError, "exception in callback for " + what + ": " + e);
            }
        }
    }
}
