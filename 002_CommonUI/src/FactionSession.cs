/*
 * Builds faction copy requests as GameSession async tasks. Each prepare lambda writes the
 * arguments into the outgoing stream and returns the faction facet proxy, and each eventResponse
 * lambda reads the reply and hands it to the caller's callback before the task is queued on the
 * session. Lua callers get plain values through LuaFunction.call, while C# callers get typed
 * delegates.
 */
using com.GardeVan.Protocol;
using Ice;
using SLua;

/// <summary>
/// Sends the faction (guild) copy requests through the "faction" facet of the role proxy.
/// </summary>
public class FactionSession
{
    /// <summary>
    /// Evaluated anew on every read, so each prepare gets the facet of whatever role proxy
    /// GameSession holds at that moment.
    /// </summary>
    private static ObjectPrx Faction
    {
        get { return GameSession.Instance.role.ice_facet("faction"); }
    }

    /// <summary>The line-up of a rival faction member; the callback gets its role id and power.</summary>
    public static void GetRivalFormation(string roleId, LuaFunction callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getRivalFormation", 3);
        task.prepare = (OutputStream stream) =>
        {
            stream.writeString(roleId);
            return Faction;
        };
        task.eventResponse = (BasicStream stream) =>
        {
            // Only the power comes from the reply; the role id passed to the callback is the
            // captured argument.
            int power = stream.readInt();
            if (callback != null)
            {
                callback.call(roleId, power);
            }
        };
        GameSession.Instance.queueAsyncTask(task);
    }

    public static void StartChallenge(Callback_Faction_beginChallenge callback, ExceptionCallback expCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("beginChallenge", 3);
        // Without an exception callback, the task's eventException is left as CreateAsyncTask made
        // it.
        if (expCallback != null)
        {
            task.eventException = expCallback;
        }
        // No arguments are written, so the request is the operation name alone.
        task.prepare = (OutputStream stream) => Faction;
        task.eventResponse = (BasicStream stream) =>
        {
            // The reply stream is not read, so the callback always gets a new, unfilled
            // FactionCopyResultView.
            callback(new FactionCopyResultView());
        };
        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>Reports a fight: the monsters' HP left, won or not, swept or not, the stars.</summary>
    public static void EndChallenge(MonsterView[] monsters, bool win, bool sweep, int star, Callback_Faction_endChallenge callback, ExceptionCallback expCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("endChallenge", 3);
        if (expCallback != null)
        {
            task.eventException = expCallback;
        }
        task.prepare = (OutputStream stream) =>
        {
            // The layout is count, then each monster, then win, sweep and star, and the reading
            // side depends on this order; a null monsters array throws here.
            stream.writeSize(monsters.Length);
            foreach (MonsterView m in monsters)
            {
                m.__write(stream);
            }
            stream.writeBool(win);
            stream.writeBool(sweep);
            stream.writeInt(star);
            return Faction;
        };
        task.eventResponse = (BasicStream stream) =>
        {
            // Unlike the Lua callbacks, this delegate is called without a null check, so callers
            // must pass one.
            callback();
        };
        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>The record of a faction copy fight; the callback gets the FightMovieView.</summary>
    public static void getBattleMovie(int copyId, int index, bool isFirst, bool isBest, LuaFunction callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getBattleMovie", 3);
        task.prepare = (OutputStream stream) =>
        {
            stream.writeInt(copyId);
            stream.writeInt(index);
            stream.writeBool(isFirst);
            stream.writeBool(isBest);
            return Faction;
        };
        task.eventResponse = (BasicStream stream) =>
        {
            FightMovieView movie = new FightMovieView();
            movie.__read(stream);
            if (callback != null)
            {
                callback.call(movie);
            }
        };
        GameSession.Instance.queueAsyncTask(task);
    }
}
