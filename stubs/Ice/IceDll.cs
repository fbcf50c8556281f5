// Stand-in for the native Ice client library behind IceDll: the functions and callback types that
// Ice/*, SessionHelper and Logger call, with handles (IntPtr) to native sessions, proxies, streams
// and exceptions. An exception handle returned by a BasicStream_* function is freed by the caller.
using System;
using System.Runtime.InteropServices;
using IceStub;

/// <summary>
/// Stands in for the native library by keeping every session, proxy, stream and error as a managed
/// object behind a GCHandle, whose IntPtr is what callers hold and what Get casts back to the
/// expected type. Session calls forward to ClientSession, and writes go straight to an Encoder.
/// Reads go through Read, which turns a NativeException into a newly allocated handle and gives
/// IntPtr.Zero on success. OutputStream_writeEnum differs from the reads: it throws through
/// UnmanagedException.throwAndFree. Log messages reach only the one logger last set by
/// Ice_setLogger and are dropped before any is set.
/// </summary>
public static class IceDll
{
    public delegate void SessionOnConnected(IntPtr s, long sessionTimeout, IntPtr handle);
    public delegate void SessionOnConnectFailed(IntPtr ex, IntPtr handle);
    public delegate void SessionOnDisconnected(IntPtr handle);
    public delegate void SessionOnRefreshFailed(IntPtr ex, int time, IntPtr handle);
    public delegate void InvokeResponseCallback(bool ok, IntPtr stream, IntPtr handle);
    public delegate void InvokeExceptionCallback(IntPtr exp, IntPtr handle);
    public delegate void InvokeSendCallback(bool sync, IntPtr handle);
    public delegate int ProxyDispatcher(string operation, IntPtr stream, IntPtr handle);
    public delegate void IceLogger(string msg, int level);

    // Log levels handed to the logger.
    public const int LogTrace = 1, LogWarning = 2, LogError = 3;

    static IceLogger logger;

    public static void Ice_setLogger(IceLogger l)
    {
        logger = l;
    }

    internal static void Log(int level, string msg)
    {
        IceLogger l = logger;
        if (l != null)
        {
            l(msg, level);
        }
    }

    internal static IntPtr Alloc(object o)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(o));
    }

    internal static void Free(IntPtr p)
    {
        GCHandle.FromIntPtr(p).Free();
    }

    static T Get<T>(IntPtr p)
    {
        return (T)GCHandle.FromIntPtr(p).Target;
    }

    // ---- sessions ----

    public static IntPtr Session_create()
    {
        return Alloc(new ClientSession());
    }

    public static void Session_setProperty(IntPtr p, string key, string value)
    {
        Get<ClientSession>(p).props[key] = value;
    }

    // Reads an Ice config file: key=value lines, '#' starts a comment.
    public static void Session_loadProperty(IntPtr p, string path)
    {
        try
        {
            foreach (string line in System.IO.File.ReadAllLines(path))
            {
                string l = line.Split('#')[0];
                int eq = l.IndexOf('=');
                if (eq > 0)
                {
                    Get<ClientSession>(p).props[l.Substring(0, eq).Trim()] = l.Substring(eq + 1).Trim();
                }
            }
        }
        catch (System.IO.IOException e)
        {
            Log(LogError, "cannot load properties from " + path + ": " + e.Message);
        }
    }

    public static void Session_setCallbacks(IntPtr p, SessionOnConnected connected, SessionOnConnectFailed failed, SessionOnDisconnected disconnected, SessionOnRefreshFailed refreshFailed, IntPtr handle)
    {
        ClientSession s = Get<ClientSession>(p);
        s.onConnected = connected;
        s.onConnectFailed = failed;
        s.onDisconnected = disconnected;
        s.onRefreshFailed = refreshFailed;
        s.handle = handle;
    }

    public static void Session_init(IntPtr p)
    {
        Get<ClientSession>(p).Init();
    }

    public static void Session_connect(IntPtr p, string account, string passwd)
    {
        Get<ClientSession>(p).Connect(account, passwd);
    }

    public static void Session_disconnect(IntPtr p, bool force)
    {
        Get<ClientSession>(p).Disconnect();
    }

    public static IntPtr Session_addServant(IntPtr p, ProxyDispatcher dispatcher, string name, IntPtr handle)
    {
        return Alloc(Get<ClientSession>(p).AddServant(dispatcher, name, handle));
    }

    public static IntPtr Session_addServantFacet(IntPtr p, ProxyDispatcher dispatcher, IntPtr basePrx, string facet, IntPtr handle)
    {
        return Alloc(Get<ClientSession>(p).AddServantFacet(dispatcher, Get<Proxy>(basePrx), facet, handle));
    }

    // ---- proxies ----

    public static IntPtr Proxy_iceFacet(IntPtr p, string facet)
    {
        Proxy b = Get<Proxy>(p);
        return Alloc(new Proxy(b.session, b.name, b.category, facet));
    }

    // Sends the request with the stream's bytes as arguments; the reply or error comes back later
    // on the connection's thread. Returns the request id.
    public static IntPtr Proxy_beginInvoke(IntPtr p, string operation, IntPtr os, InvokeResponseCallback response, InvokeExceptionCallback exception, InvokeSendCallback sent, IntPtr handle)
    {
        Proxy prx = Get<Proxy>(p);
        return (IntPtr)prx.session.Invoke(prx, operation, Get<Encoder>(os).ToArray(), response, exception, sent, handle);
    }

    // ---- output streams ----

    public static IntPtr OutputStream_create()
    {
        return Alloc(new Encoder());
    }

    public static void OutputStream_destroy(IntPtr os)
    {
        Free(os);
    }

    public static void OutputStream_writeBool(IntPtr os, bool v) { Get<Encoder>(os).WriteBool(v); }
    public static void OutputStream_writeByte(IntPtr os, byte v) { Get<Encoder>(os).WriteByte(v); }
    public static void OutputStream_writeInt(IntPtr os, int v) { Get<Encoder>(os).WriteInt(v); }
    public static void OutputStream_writeSize(IntPtr os, int v) { Get<Encoder>(os).WriteSize(v); }
    public static void OutputStream_writeString(IntPtr os, string v) { Get<Encoder>(os).WriteString(v); }

    public static void OutputStream_writeByteSeq(IntPtr os, byte[] v, int length)
    {
        Encoder e = Get<Encoder>(os);
        e.WriteSize(length);
        e.WriteBytes(v.AsSpan(0, length).ToArray());
    }

    public static void OutputStream_writeEnum(IntPtr os, int v, int maxValue)
    {
        try
        {
            Get<Encoder>(os).WriteEnum(v, maxValue);
        }
        catch (NativeException e)
        {
            Ice.UnmanagedException.throwAndFree(Alloc(e));
        }
    }

    // ---- input streams ----

    delegate T Reader<T>(Decoder d);

    // Runs one read; a failure comes back as an exception handle.
    static IntPtr Read<T>(IntPtr s, Reader<T> f, out T v)
    {
        try
        {
            v = f(Get<Decoder>(s));
            return IntPtr.Zero;
        }
        catch (NativeException e)
        {
            v = default(T);
            return Alloc(e);
        }
    }

    public static int BasicStream_size(IntPtr s)
    {
        return Get<Decoder>(s).buf.Length;
    }

    public static int BasicStream_pos(IntPtr s)
    {
        return Get<Decoder>(s).pos;
    }

    public static IntPtr BasicStream_startReadEncaps(IntPtr s)
    {
        bool v;
        return Read(s, d => { d.StartEncaps(); return true; }, out v);
    }

    public static IntPtr BasicStream_endReadEncaps(IntPtr s)
    {
        bool v;
        return Read(s, d => { d.EndEncaps(); return true; }, out v);
    }

    // Fills typeName with the exception's type id, cut to the capacity that typeNameLen brings in.
    public static IntPtr BasicStream_startReadException(IntPtr s, System.Text.StringBuilder typeName, ref int typeNameLen)
    {
        string id;
        IntPtr ex = Read(s, d => d.StartException(), out id);
        if (ex == IntPtr.Zero)
        {
            id = id.Substring(0, Math.Min(id.Length, typeNameLen));
            typeName.Clear().Append(id);
            typeNameLen = id.Length;
        }
        return ex;
    }

    public static IntPtr BasicStream_endReadException(IntPtr s)
    {
        bool v;
        return Read(s, d => { d.EndException(); return true; }, out v);
    }

    public static IntPtr BasicStream_readBool(IntPtr s, out bool v) { return Read(s, d => d.ReadBool(), out v); }
    public static IntPtr BasicStream_readByte(IntPtr s, out byte v) { return Read(s, d => d.ReadByte(), out v); }
    public static IntPtr BasicStream_readShort(IntPtr s, out short v) { return Read(s, d => d.ReadShort(), out v); }
    public static IntPtr BasicStream_readInt(IntPtr s, out int v) { return Read(s, d => d.ReadInt(), out v); }
    public static IntPtr BasicStream_readLong(IntPtr s, out long v) { return Read(s, d => d.ReadLong(), out v); }
    public static IntPtr BasicStream_readFloat(IntPtr s, out float v) { return Read(s, d => d.ReadFloat(), out v); }
    public static IntPtr BasicStream_readDouble(IntPtr s, out double v) { return Read(s, d => d.ReadDouble(), out v); }
    public static IntPtr BasicStream_readSize(IntPtr s, out int v) { return Read(s, d => d.ReadSize(), out v); }
    public static IntPtr BasicStream_readEnum(IntPtr s, int maxValue, out int v) { return Read(s, d => d.ReadEnum(maxValue), out v); }
    public static IntPtr BasicStream_readBlob(IntPtr s, int length, out IntPtr v) { return Read(s, d => d.Blob(length, true), out v); }
    public static IntPtr BasicStream_fetchBlob(IntPtr s, int length, out IntPtr v) { return Read(s, d => d.Blob(length, false), out v); }

    // A null proxy reads as IntPtr.Zero.
    public static IntPtr BasicStream_readProxy(IntPtr s, out IntPtr v)
    {
        return Read(s, d =>
        {
            string[] id = d.ReadProxy();
            return id == null ? IntPtr.Zero : Alloc(new Proxy(d.session, id[0], id[1], id[2]));
        }, out v);
    }
}
