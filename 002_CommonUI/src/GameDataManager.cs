/*
 * Keeps the session's shared game state in one lazily created instance: role, item, equipment, PVE
 * and formation data, many UI flags, the server time offset and a nested key-value store. The
 * store takes dot-separated paths, walking nested dictionaries one segment at a time, and raises
 * OnUserDataChanged after each write. It also builds payment and user data records from the role
 * and the current server, and Dispose clears the store and drops the data objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.GardeVan.Protocol;

public class GameDataManager
{
	public bool needShowformationBuffChange;
	
	private static GameDataManager _instance;
	public RoleData roleData { get; set; }
	public ItemData itemData { get; set; }
	public EquipData equipData { get; set; }
	public PvEData pveData { get; set; }
	public FormationData formationData { get; set; }
	public int yuanfenScrollY { get; set; }
	public bool hasFactionApply;

	public bool canDoUpgradeAward;

	public bool canDoActivityVIP;
	public bool canDoActivityRecall;
	public bool canDoActivityAdmire;
	public bool canDoActivityCharge;
	public bool canDoActivityConsume;
	public bool canDoActivityInvite;
	public bool canDoActivityBigCharge;
	public bool canDoActivityBigConsume;
	public bool canDoActivityBigDayCharge;
	public bool canDoActivityBigDayConsume;

	public bool canDoActivityOpen;

	public bool isFactionBattle = false;
	public bool isFactionCopyBack = false;

	public delegate void UserDataChanged(string key, object value);
	/// <summary>
	/// A public delegate field rather than an event, called by SetUserData with the full dotted key
	/// and the new value.
	/// </summary>
	public UserDataChanged OnUserDataChanged = null;

	public delegate void GuildCopyChange(GuildCopyInfos info);
	public event GuildCopyChange OnGuildCopyChange = null;

	public void RefreshGuildCopyInfo(GuildCopyInfos info)
	{
		// Raises the event only when a handler is attached.
		if (OnGuildCopyChange != null)
			OnGuildCopyChange(info);
	}

	public bool showRename = false;
	/// <summary>
	/// 服务器时间偏差
	/// </summary>
	public double timeDiff = 0.0;

	/// <summary>
	/// 服务器时间
	/// </summary>
	public DateTime serverTime
	{
		get {
			DateTime now = DateTime.Now;
			// Adds the stored offset to the local clock to give server time.
			return now + TimeSpan.FromSeconds(timeDiff);
		}
		set {
			// Stores the offset in seconds; setting a time 30 seconds ahead of the local clock
			// makes timeDiff 30, and later reads add those 30 seconds.
			TimeSpan d = value - DateTime.Now;
			timeDiff = d.TotalSeconds;
		}
	}

	/// <summary>
	/// 服务器开服时间
	/// </summary>
	public DateTime serverOpenTime { get; set; }

	public float roleLoginedTime { get; set; }

	public string factionTip = string.Empty;
	public bool isFactionBelievePurchased;
	public bool isFactionFbrPurchased;

	/// <summary>
	/// 角色历次战报
	/// </summary>
	public SceneDuelView[] storyReports { get; set; }

	/// <summary>
	/// 回放战报
	/// </summary>
	public SceneDuelView[] storyReportsForReplay { get; set; }

	/// <summary>
	/// 当前场景
	/// </summary>
	public StartSceneConfig storySceneConfig { get; set; }

	/// <summary>
	/// 角色临时数据存储 字典
	/// </summary>
	public Dictionary<string, object> userData = new Dictionary<string, object>();

	/// <summary>
	/// 检查角色是否存储有指定的数据
	/// </summary>
	/// <returns><c>true</c>, if user data was hased, <c>false</c> otherwise.</returns>
	/// <param name="key">Key. 多级索引用“.”分隔</param>
	public bool HasUserData(string key)
	{
		// "a.b.c" walks "a" and "b" as nested dictionaries and checks "c" in the last one; a key
		// with no dot checks userData directly.
		string[] keys = key.Split('.');
		
		Dictionary<string, object> dict = userData;
		for (int i = 0; i < keys.Length - 1; i++) {
			string ikey = keys[i];
			object tmp = null;
			// A missing key or a non-dictionary value in the path makes the lookup return false.
			if (dict.TryGetValue(ikey, out tmp) && tmp is Dictionary<string, object>) {
				dict = tmp as Dictionary<string, object>;
			} else {
				dict = null;
				break;
			}
		}
		if (dict != null)
			return dict.ContainsKey(keys.Last());
		return false;
	}

	/// <summary>
	/// 获取角色存储的数据
	/// </summary>
	/// <returns>The user data.</returns>
	/// <param name="key">Key. 多级索引用“.”分隔</param>
	public object GetUserData(string key)
	{
		// Follows the same path walk as HasUserData; null is returned both for a missing key and
		// for a stored null.
		string[] keys = key.Split('.');

		Dictionary<string, object> dict = userData;
		for (int i = 0; i < keys.Length - 1; i++) {
			string ikey = keys[i];
			object tmp = null;
			// A missing key or a non-dictionary value in the path gives null.
			if (dict.TryGetValue(ikey, out tmp) && tmp is Dictionary<string, object>) {
				dict = tmp as Dictionary<string, object>;
			} else {
				dict = null;
				break;
			}
		}
		object value = null;
		if (dict != null)
			dict.TryGetValue(keys.Last(), out value);
		return value;
	}
	
	/// <summary>
	/// 存储角色数据
	/// </summary>
	/// <param name="key">Key. 多级索引用“.”分隔</param>
	public void SetUserData(string key, object value)
	{
		string[] keys = key.Split('.');
		
		Dictionary<string, object> dict = userData;
		for (int i = 0; i < keys.Length - 1; i++) {
			string ikey = keys[i];
			object tmp = null;
			// Every middle segment is forced to be a dictionary, so an existing non-dictionary
			// value there is replaced by a new node and lost; SetUserData("a.b", 1) with "a"
			// holding 5 leaves "a" as a node holding "b" = 1.
			if (dict.TryGetValue(ikey, out tmp)) {
				if (tmp is Dictionary<string, object>) {
					dict = tmp as Dictionary<string, object>;
				} else {
					// The warning is logged only when the existing value is null.
					if (tmp == null) {
						string tmpKey = string.Join(".", keys, 0, i + 1);
						Debuger.LogWarning(string.Format("\"{0}\" is not a node!", tmpKey));
					}
					tmp = new Dictionary<string, object>();
					dict[ikey] = tmp;
					dict = (Dictionary<string, object>)tmp;
				}
			} else {
				// A missing middle key gets a new node, so the value lands under the full path.
				tmp = new Dictionary<string, object>();
				dict[ikey] = tmp;
				dict = (Dictionary<string, object>)tmp;
			}
		}
		// The last segment is overwritten if present and added otherwise, so a write never throws
		// on an existing key.
		if (dict.ContainsKey(keys.Last()))
			dict[keys.Last()] = value;
		else
			dict.Add(keys.Last(), value);
		
		// Handlers get the full dotted key, not only the last segment.
		if (OnUserDataChanged != null)
			OnUserDataChanged(key, value);
	}


	/// <summary>
	/// Creates the instance on first access and returns the same one afterwards.
	/// </summary>
	public static GameDataManager Instance {
		get {
			if (_instance == null) {
				_instance = new GameDataManager();
			}
			return _instance;
		}
	}

    /// <summary>
    /// Returns null after logging when role data, its view or the current server is missing; VIP
    /// and server id are turned into strings by concatenation.
    /// </summary>
    public PayParams GeneratePayParams(string productId, string productName, int price, int buyNum, string ext, string productFullName)
    {
        if (Instance.roleData == null 
            || Instance.roleData.roleView == null
            || GameSession.Instance.server == null)
        {
            Debuger.LogError("The roleData is null or The GameSession server is null. pay failed.");
            return null;
        }

        return new PayParams()
        {
            roleId = Instance.roleData.roleView.id,
            roleName = Instance.roleData.roleView.name,
            roleLevel = Instance.roleData.roleView.level,
            vip = Instance.roleData.roleView.vip + string.Empty,
            serverId = string.Empty + GameSession.Instance.server.ID,
            serverName = GameSession.Instance.server.Name,
            coinNum = Instance.roleData.roleView.yuanbao,
            productId = productId,
            productName = productName,
            productFullName = productFullName,
            price = price,
            buyNum = buyNum,
            extension = ext
        };
    }

    public UserExtraData GenerateUserExtraData()
    {
        // Uses data type 2 when none is given.
        return GenerateUserExtraData(2);
    }

    public UserExtraData GenerateUserExtraData(int dataType)
    {
        if (Instance.roleData == null
            || Instance.roleData.roleView == null
            || GameSession.Instance.server == null)
        {
            Debuger.LogError("The roleData is null or The GameSession server is null. generate extra failed.");
            return null;
        }

        // The server name is the show id padded to two digits (7 becomes "07"), then the localized
        // "data_13" text, then the server's name.
        return new UserExtraData()
        {
            dataType = dataType,
            roleID = Instance.roleData.roleView.id,
            roleName = Instance.roleData.roleView.name,
            roleLevel = Instance.roleData.roleView.level,
            serverID = GameSession.Instance.server.ID,
            serverName = (GameSession.Instance.server.showId < 10 ? "0" + GameSession.Instance.server.showId : string.Empty + GameSession.Instance.server.showId)
            + LangManager.GetMsg(LangMsgType.COMMON, "data_13")
            + GameSession.Instance.server.Name,
            roleCreateTime = string.Empty +  Instance.roleData.roleView.createDate,
            roleLevelUpTime = string.Empty + Instance.roleData.roleView.levelUpDate
        };
    }
	
	public void Dispose()
	{
		// Clears the user data store and drops the data objects; PVE and formation data are
		// disposed before being set to null. Other flags and timeDiff keep their values.
		showRename = false;
		userData.Clear();
		roleData = null;
		itemData = null;
		equipData = null;
		if (pveData != null) {
			pveData.Dispose() ;
			pveData = null;
		}
		if (formationData != null) {
			formationData.Dispose();
			formationData = null;
		}
	}
	
	public HeroVoiceLinesConfig getHeroVoiceLinesConfig(int heroId)
    {
        HeroVoiceLinesConfig ret = null;
        // Returns null when the hero id has no voice lines entry.
        GameConfigManager.Instance.roleConfig.heroVoiceLinesDicConfig.TryGetValue(heroId, out ret);
        return ret;
    }

	/// <summary>
	/// Holds the role name, icon and VIP level passed to OnGuildCopyChange handlers.
	/// </summary>
	public class GuildCopyInfos
	{
		public string roleName;
		public string icon;
		public int vipLevel;

		public GuildCopyInfos(string roleName, string icon, int vipLevel)
		{
			this.roleName = roleName;
			this.icon = icon;
			this.vipLevel = vipLevel;
		}


	}
}
