/*
 * Sends the hero, skill-point and relation operations of the game session as queued async tasks,
 * and turns protocol int pairs into dictionaries. InitSession has to run first: it stores on the
 * session a proxy for the role's "hero" facet. Every task's prepare reads
 * GameSession.Instance.hero when it runs and returns it as the call target. Each call method
 * writes any arguments into the output stream and queues the task, and eventResponse decodes the
 * reply and hands it to the caller's callback. Load, a coroutine, loads the yuanfen configuration
 * and then yields once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Ice;
using Mogo.Util;
using com.GardeVan.Protocol;

public class HeroSession
{
    public HeroSession() { }

    internal static bool InitSession(GameSession gameSession)
    {
        // ice_facet returns a new proxy for the role's Ice object, addressed to its "hero" facet;
        // role itself is left unchanged.
        gameSession.hero = gameSession.role.ice_facet("hero");
        return true;
    }

    internal static IEnumerator Load(GameSession gameSession, GameSession.InitExceptionCallback expCallback)
    {
        // The configuration loads synchronously before the single yield, so the coroutine ends one
        // frame after it starts.
        GameConfigManager.Instance.yuanfenConfig.LoadAllYuanfen();

        yield return null;
    }

    public static void OnRoleInited(com.GardeVan.Protocol.RoleView[] roleViews)
    {

    }
    #region 武将相关的协议


    #region 已经调试通过
    /// <summary>
    /// Template for the calls below. The write order in prepare is the order on the wire and has to
    /// follow the operation's parameters. prepare returns the proxy the call goes to. No
    /// eventException is set, so a failure takes whatever route CreateAsyncTask gives it.
    /// </summary>
    public static void SummonHero(int tmpID, Callback_Hero_summonHero onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("summonHero", 3);
        task.prepare = (OutputStream stream) =>
        {
            stream.writeInt(tmpID);
            // hero is read when prepare runs, not when the task is created, so the proxy on the
            // session at send time is the one used.
            return GameSession.Instance.hero;
        };
        task.eventResponse = (BasicStream stream) =>
        {
            // The reply carries one HeroView, which __read fills in place.
            HeroView data = new HeroView();
            data.__read(stream);
            onSuc(data);
        };
        GameSession.Instance.queueAsyncTask(task);
    }
    /// <summary>
    /// The reply carries no data; eventResponse only signals success.
    /// </summary>
    public static void SetHeroEquip(string heroId, string equipId, Callback_Hero_setHeroEquip onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("setHeroEquip", 3);
        task.prepare = (OutputStream stream) =>
        {
            stream.writeString(heroId);
            stream.writeString(equipId);
            return GameSession.Instance.hero;
        };
        task.eventResponse = (BasicStream stream) =>
        {
            onSuc();
        };
        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// Same payload as SetHeroEquip, hero id then equip id, sent to a different operation.
    /// </summary>
    public static void removeHeroEquip(string heroId, string equipId, Callback_Hero_removeHeroEquip onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("removeHeroEquip", 3);
        task.prepare = (OutputStream stream) =>
        {
            stream.writeString(heroId);
            stream.writeString(equipId);
            return GameSession.Instance.hero;
        };
        task.eventResponse = (BasicStream stream) =>
        {
            onSuc();
        };
        GameSession.Instance.queueAsyncTask(task);
    }

    public static void heroStarUp(string heroId, Callback_Hero_heroStarUp onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("heroStarUp", 3);
        task.prepare = (OutputStream stream) =>
        {
            stream.writeString(heroId);
            return GameSession.Instance.hero;
        };
        task.eventResponse = (BasicStream stream) =>
        {
            onSuc();
        };
        GameSession.Instance.queueAsyncTask(task);
    }

    public static void heroColorUp(string heroId, Callback_Hero_heroColorUp onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("heroColorUp", 3);
        task.prepare = (OutputStream stream) =>
        {
            stream.writeString(heroId);
            return GameSession.Instance.hero;
        };
        task.eventResponse = (BasicStream stream) =>
        {
            // The reply is a sequence of ItemView values, passed on as an array.
            ItemView[] consumeItems = stream.readSeq<ItemView>();
            onSuc(consumeItems);
        };
        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// Payload order: hero id, a one-byte position, then attendant id.
    /// </summary>
    public static void setHeroAttendant(string heroId, byte pos, string attendantId, Callback_Hero_setHeroAttendant onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("setHeroAttendant", 3);
        task.prepare = stream =>
        {
            stream.writeString(heroId);
            stream.writeByte(pos);
            stream.writeString(attendantId);
            return GameSession.Instance.hero;
        };
        task.eventResponse = stream =>
        {
            onSuc();
        };
        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// Takes no attendant id; the reply is decoded into one AttendantView.
    /// </summary>
    public static void resetAttendant(string heroId, byte pos, Callback_Hero_resetAttendant onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("resetAttendant", 3);
        task.prepare = (OutputStream stream) =>
        {
            stream.writeString(heroId);
            stream.writeByte(pos);
            return GameSession.Instance.hero;
        };
        task.eventResponse = (BasicStream stream) =>
        {
            AttendantView attendant = new AttendantView();
            attendant.__read(stream);
            onSuc(attendant);
        };
        GameSession.Instance.queueAsyncTask(task);
    }
    #endregion
    #region 修真相关
    /// <summary>
    /// prepare writes nothing, so the request carries no arguments; the reply is a single int.
    /// </summary>
    public static void getSkillPointInterval(Callback_Hero_getSkillPointInterval onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getSkillPointInterval", 3);
        task.prepare = (OutputStream stream) =>
        {
            return GameSession.Instance.hero;
        };
        task.eventResponse = (BasicStream stream) =>
        {
            int time = stream.readInt();
            onSuc(time);
        };
        GameSession.Instance.queueAsyncTask(task);
    }

    public static void getHeroSkillView(Callback_Hero_getHeroSkillView onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getHeroSkillView", 3);
        task.prepare = (OutputStream stream) =>
        {
            return GameSession.Instance.hero;
        };
        task.eventResponse = (BasicStream stream) =>
        {
            HeroSkillPointView data = new HeroSkillPointView();
            data.__read(stream);
            onSuc(data);
        };
        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// heroID, skillID and upLevel are written in that order, the two numbers as 32-bit ints.
    /// </summary>
    public static void heroSkillLevelUp(string heroID, int skillID, int upLevel, Callback_Hero_heroSkillLevelUp onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("heroSkillLevelUp", 3);
        task.prepare = (OutputStream stream) =>
        {
            stream.writeString(heroID);
            stream.writeInt(skillID);
            stream.writeInt(upLevel);
            return GameSession.Instance.hero;
        };
        task.eventResponse = (BasicStream stream) =>
        {
           
            onSuc();
        };
        GameSession.Instance.queueAsyncTask(task);
    }

   

    public static void buyHeroSkillPoint(Callback_Hero_buyHeroSkillPoint onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("buyHeroSkillPoint", 3);
        task.prepare = (OutputStream stream) =>
        {
            return GameSession.Instance.hero;
        };
        task.eventResponse = (BasicStream stream) =>
        {
            onSuc();
        };
        GameSession.Instance.queueAsyncTask(task);
    }
    #endregion


    #region 缘分相关

    /// <summary>
    /// Three arguments: hero id, then orignalRelationId and level as ints. The reply has no data.
    /// </summary>
    public static void activeHeroRelation(string heroId, int orignalRelationId,int level, Callback_Hero_heroRelationLevelUp onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("activeHeroRelation", 3);
        task.prepare = (OutputStream stream) =>
        {
            stream.writeString(heroId);
            stream.writeInt(orignalRelationId);
            stream.writeInt(level);
            return GameSession.Instance.hero;
        };
        task.eventResponse = (BasicStream stream) =>
        {
            
            onSuc();
        };
        GameSession.Instance.queueAsyncTask(task); 
    }
    #endregion

    #endregion
}

/// <summary>
/// Static helpers that turn protocol IntIntPair values into standard collections.
/// </summary>
public class IceConvertHelper
{
    public IceConvertHelper() { }

    /// <summary>
    /// 将 com.GardeVan.Protocol.IntIntPair 转为 键值对
    /// </summary>
    public static KeyValuePair<int, int> ConvertIntIntPair(com.GardeVan.Protocol.IntIntPair data)
    {
        return new KeyValuePair<int, int>(data.first, data.second);
    }

    /// <summary>
    /// 将 com.GardeVan.Protocol.IntIntPair[] 转为 Dictionary&lt;int,int&gt;
    /// </summary>
    public static Dictionary<int, int> ConvertIntIntPairs(com.GardeVan.Protocol.IntIntPair[] data)
    {
        // A null array yields an empty dictionary, never null. A first value that repeats makes
        // Add throw ArgumentException; ConvertIntIntPairsMulti keeps repeats instead.
        Dictionary<int, int> result = new Dictionary<int, int>();
        if (data != null)
        {
            foreach (var item in data)
            {
                result.Add(item.first, item.second);
            }
        }
        return result;
    }

    /// <summary>
    /// 将 com.GardeVan.Protocol.IntIntPair[] 转为 Dictionary&lt;int,string&gt;
    /// </summary>
    public static Dictionary<int, string> ConvertIntIntPairsMulti(com.GardeVan.Protocol.IntIntPair[] data)
    {
        Dictionary<int, string> result = new Dictionary<int, string>();
        if (data != null)
        {
            foreach (var item in data)
            {
                // Repeated keys join their second values with commas in arrival order. For pairs
                // (1,5), (1,7), (2,3) the result is {1: "5,7", 2: "3"}.
                if (result.ContainsKey(item.first))
                {
                    string value = result[item.first];
                    value += "," + item.second;
                    result[item.first] = value;
                }
                else
                {
                    result.Add(item.first, item.second.ToString());
                }
            }
        }
        return result;
    }
}
