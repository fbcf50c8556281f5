using System;
using Ice;

/// <summary>
/// One request to the game server. prepare writes the arguments and names the proxy;
/// eventResponse reads the reply on the main thread; eventException gets a failure, also on the
/// main thread. The callbacks from the native side (onResponse, onException, onSend) come on the
/// connection's thread.
/// </summary>
public class AsyncTask
{
    public string operation;
    public int tries;
    public Func<OutputStream, ObjectPrx> prepare;
    public ResponseCallback eventResponse;
    public ExceptionCallback eventException;
    volatile bool sent;
    // The session the request went out on; a reply that comes after it ended is dropped.
    SessionHelper owner;

    /// <summary>
    /// tries is how many times the request may be sent when it fails before leaving the client.
    /// </summary>
    public AsyncTask(string operation, int tries)
    {
        this.operation = operation;
        this.tries = tries;
    }

    /// <summary>
    /// Writes the arguments and sends the request; runs on the main thread.
    /// </summary>
    internal void send()
    {
        tries--;
        sent = false;
        owner = GameSession.Instance.session;
        OutputStream os = new OutputStream();
        try
        {
            ObjectPrx prx = prepare(os);
            if (prx == null)
            {
                throw new UnmanagedException("Ice::ConnectionNotEstablishedException", operation + " has no proxy");
            }
            prx.beginInvoke(operation, os, this);
        }
        catch (Ice.Exception e)
        {
            fail(e);
        }
        finally
        {
            os.destroy();
        }
    }

    public void onSend(bool sync)
    {
        sent = true;
    }

    /// <summary>
    /// The reply: ok means a result to hand to eventResponse, otherwise a user exception thrown
    /// by the server. The stream lives only during this call, so the main thread reads it while
    /// this thread waits.
    /// </summary>
    public void onResponse(bool ok, IntPtr p)
    {
        BasicStream stream = new BasicStream(p);
        if (!ok)
        {
            Ice.Exception ex = readException(stream);
            AsyncDispatcher.Dispatcher(() => fail(ex));
            return;
        }
        AsyncDispatcher.DispatcherAndWait(() =>
        {
            if (owner != GameSession.Instance.session)
            {
                return;
            }
            try
            {
                stream.startReadEncaps();
                if (eventResponse != null)
                {
                    eventResponse(stream);
                }
                stream.endReadEncaps();
            }
            catch (Ice.Exception e)
            {
                fail(e);
            }
        });
    }

    /// <summary>
    /// A local failure (connection, timeout, ...); the handle is freed by the native side after
    /// this call, so the exception is built here. A request that failed before it left the client
    /// is queued again while tries remain.
    /// </summary>
    public void onException(IntPtr exp)
    {
        Ice.Exception ex = UnmanagedException.CSException(exp);
        bool retry = !sent && tries > 0;
        Action a = () =>
        {
            if (retry)
            {
                GameSession.Instance.queueAsyncTask(this);
            }
            else
            {
                fail(ex);
            }
        };
        if (AsyncDispatcher.InMainThread())
        {
            a();
        }
        else
        {
            AsyncDispatcher.Dispatcher(a);
        }
    }

    /// <summary>
    /// Reads the user exception in the reply: the class named after its type id when the client
    /// has one, else an UnknownUserException with the type id.
    /// </summary>
    static Ice.Exception readException(BasicStream stream)
    {
        try
        {
            stream.startReadEncaps();
            string id = stream.startReadException();
            Type t = Type.GetType(BasicStream.typeToClass(id));
            Ice.Exception ex;
            if (t != null && typeof(Ice.Exception).IsAssignableFrom(t) && typeof(IReadable).IsAssignableFrom(t))
            {
                ex = (Ice.Exception)Activator.CreateInstance(t);
                ((IReadable)ex).__read(stream);
            }
            else
            {
                ex = new UnmanagedException("Ice::UnknownUserException", id);
            }
            stream.endReadException();
            stream.endReadEncaps();
            return ex;
        }
        catch (Ice.Exception e)
        {
            return e;
        }
    }

    internal void fail(Ice.Exception ex)
    {
        if (eventException != null)
        {
            eventException(ex);
        }
    }
}
