using System.Collections.Generic;
using Ice;

/// <summary>
/// The session with the game server: connects through the Glacier2 router of the chosen server
/// (server.IP, server.Port) with the account's uid and token, holds the role proxy and its facets,
/// and sends the queued requests. Session events come on the connection's thread and are handed
/// to the main thread, where the state changes.
/// </summary>
public class GameSession
{
    /// <summary>
    /// The numbers are those of the Lua enum table (Lua_GameSession_State).
    /// </summary>
    public enum State
    {
        Disconnected,
        Connecting,
        Connected,
        Loading,
        Loaded
    }

    public delegate void InitExceptionCallback(Ice.Exception ex);

    static GameSession instance;

    public static GameSession Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameSession();
            }
            return instance;
        }
    }

    public ServerInfo server;
    public string uid;
    public string token;
    public State state = State.Disconnected;
    public ObjectPrx role;
    public ObjectPrx hero;
    public ObjectPrx item;
    internal SessionHelper session;
    // Requests made while connecting, sent once connected.
    List<AsyncTask> waiting = new List<AsyncTask>();

    // Kept in a static field for as long as the native side may log.
    static IceDll.IceLogger iceLogger = new IceDll.IceLogger(Logger.IceLog);

    /// <summary>
    /// A new request; until the caller sets its own, a failure is logged.
    /// </summary>
    public static AsyncTask CreateAsyncTask(string operation, int tries)
    {
        AsyncTask task = new AsyncTask(operation, tries);
        task.eventException = (Ice.Exception ex) =>
        {
            Debuger.LogError(operation + " failed: " + ex.ice_name() + " " + ex.Message);
        };
        return task;
    }

    /// <summary>
    /// Sends the request when connected and keeps it while connecting. A dropped session connects
    /// again with its uid and token, and the request waits for it; with none, it fails.
    /// </summary>
    public void queueAsyncTask(AsyncTask task)
    {
        if (state == State.Disconnected && server != null && !string.IsNullOrEmpty(token))
        {
            connect();
        }
        if (state == State.Connecting)
        {
            waiting.Add(task);
        }
        else if (state == State.Disconnected)
        {
            task.fail(new UnmanagedException("Ice::ConnectionNotEstablishedException", task.operation + ": not connected"));
        }
        else
        {
            task.send();
        }
    }

    public void connect()
    {
        disconnect();
        if (server == null || string.IsNullOrEmpty(server.IP))
        {
            Debuger.LogError("GameSession: no server to connect to");
            return;
        }
        IceDll.Ice_setLogger(iceLogger);
        SessionHelper h = new SessionHelper(IceDll.Session_create());
        h.setProperty("Ice.Default.Router", "Glacier2/router:tcp -h " + server.IP + " -p " + server.Port);
        if (Debuger.EnableLog)
        {
            h.setProperty("Ice.Trace.Network", "1");
        }
        h.OnConnected = (System.IntPtr p) => AsyncDispatcher.Dispatcher(() => onConnected(h, p));
        h.OnConnectFailed = (Ice.Exception ex) => AsyncDispatcher.Dispatcher(() => onConnectFailed(h, ex));
        h.OnDisconnected = () => AsyncDispatcher.Dispatcher(() => onDisconnected(h));
        h.OnRefreshFailed = (Ice.Exception ex, int time) => AsyncDispatcher.Dispatcher(() => onRefreshFailed(h, ex, time));
        session = h;
        state = State.Connecting;
        h.init();
        h.connect(uid, token);
    }

    /// <summary>
    /// Ends the session; session events stop, and requests still waiting fail.
    /// </summary>
    public void disconnect()
    {
        if (session != null)
        {
            session.disconnect(true);
        }
        drop(new UnmanagedException("Ice::CommunicatorDestroyedException", "disconnected"));
    }

    // The events of an older session (h != session) are stale and ignored.
    void onConnected(SessionHelper h, System.IntPtr p)
    {
        if (h != session)
        {
            return;
        }
        role = new ObjectPrx(p);
        HeroSession.InitSession(this);
        ItemSession.InitSession(this);
        // The client's servants, for the server's pushes: the role's observer with the items on
        // its facet, and the notices.
        h.addServantFacet(new ItemObserver(), h.addServant(new RoleObserver(), "observer"), "item");
        h.addServant(new NoticeObserver(), "notice");
        state = State.Connected;
        Debuger.Log("GameSession: connected to " + server.Name + " as " + uid);
        List<AsyncTask> tasks = waiting;
        waiting = new List<AsyncTask>();
        foreach (AsyncTask task in tasks)
        {
            task.send();
        }
    }

    void onConnectFailed(SessionHelper h, Ice.Exception ex)
    {
        if (h != session)
        {
            return;
        }
        Debuger.LogError("GameSession: connect failed: " + ex.ice_name() + " " + ex.Message);
        drop(ex);
    }

    void onDisconnected(SessionHelper h)
    {
        if (h != session)
        {
            return;
        }
        Debuger.LogWarning("GameSession: disconnected");
        drop(new UnmanagedException("Ice::ConnectionLostException", "disconnected"));
    }

    /// <summary>
    /// The router no longer keeps the session alive, so the session ends.
    /// </summary>
    void onRefreshFailed(SessionHelper h, Ice.Exception ex, int time)
    {
        if (h != session)
        {
            return;
        }
        Debuger.LogError("GameSession: refresh failed (" + time + "): " + ex.ice_name() + " " + ex.Message);
        disconnect();
    }

    void drop(Ice.Exception ex)
    {
        session = null;
        role = null;
        hero = null;
        item = null;
        state = State.Disconnected;
        List<AsyncTask> tasks = waiting;
        waiting = new List<AsyncTask>();
        foreach (AsyncTask task in tasks)
        {
            task.fail(ex);
        }
    }
}
