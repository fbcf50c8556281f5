/*
 * Keeps one Lang table per component, answers key lookups against it and exposes the component
 * through a static Instance that Awake assigns. Reload feeds each path in buildInLang to
 * Lang.Load, and Load adds one path at a time. Both fill the same table that GetMessage, Keys and
 * the static Get and GetMsg read. The static helpers go through Instance, so they can only work
 * after some LangManager has run Awake.
 */
using UnityEngine;

[SLua.CustomLuaClassAttribute]
public class LangManager : MonoBehaviour
{
    /// <summary>
    /// Resource paths that Reload passes to Lang.Load, one English and one Chinese file per message
    /// group. Because the field is public it can be replaced, and Reload returns at once if it is
    /// null.
    /// </summary>
    public string[] buildInLang = new string[]{
        "Script/Lang/internal_en",
        "Script/Lang/internal_cn",
        "Script/Lang/main_en",
        "Script/Lang/main_cn",
        "Script/Lang/role_en",
        "Script/Lang/role_cn",
        "Script/Lang/pve_en",
        "Script/Lang/pve_cn",
        "Script/Lang/pvp_en",
        "Script/Lang/pvp_cn",
        "Script/Lang/common_en",
        "Script/Lang/common_cn",
        "Script/Lang/config_en",
        "Script/Lang/config_cn",
        "Script/Lang/data_en",
        "Script/Lang/data_cn",
        "Script/Lang/framework_en",
        "Script/Lang/framework_cn",
        "Script/Lang/template_en",
        "Script/Lang/template_cn",
        "Script/Lang/network_en",
        "Script/Lang/network_cn",
        "Script/Lang/story_en",
        "Script/Lang/story_cn",
        "Script/Lang/state_en",
        "Script/Lang/state_cn",
        "Script/Lang/guide_en",
        "Script/Lang/guide_cn",
        "Script/Lang/battle_en",
        "Script/Lang/battle_cn",
        "Script/Lang/formation_en",
        "Script/Lang/formation_cn",
        "Script/Lang/nettips_en",
        "Script/Lang/nettips_cn",
        "Script/Lang/hero_en",
        "Script/Lang/hero_cn",
        "Script/Lang/equip_en",
        "Script/Lang/equip_cn",
        "Script/Lang/friend_en",
        "Script/Lang/friend_cn",
        "Script/Lang/pillage_en",
        "Script/Lang/pillage_cn",
        "Script/Lang/mission_en",
        "Script/Lang/mission_cn",
        "Script/Lang/vip_en",
        "Script/Lang/vip_cn",
        "Script/Lang/mall_en",
        "Script/Lang/mall_cn",
        "Script/Lang/rank_en",
        "Script/Lang/rank_cn",
    };

    /// <summary>
    /// Only Awake writes this, so Instance returns the component that woke last.
    /// </summary>
    private static LangManager _instance;

    public Lang.LanguageType Language
    {
        get { return m_language.Language; }
        set
        {
            if (m_language.Language == value)
                return;

            m_language.Language = value;
        }
    }

    public static LangManager Instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    ///  当前使用的语言类型
    /// </summary>
    private Lang m_language = new Lang();

    public void Awake()
    {
        _instance = this;
        // Chinese is the starting language until Language is set.
        m_language.Language = Lang.LanguageType.CN;
    }

    public void Reload(bool reload_lang = true)
    {
        string[] lang = this.buildInLang;
        if (lang == null)
            return;

        // Walks the list backwards: with the 50 entries shown, index 49 (rank_cn) is loaded first
        // and index 0 (internal_en) last.
        for (int i = lang.Length - 1; i >= 0; i--)
        {
            this.m_language.Load(lang[i]);
        }
    }

    /// <summary>
    ///  获取指定的Key的值
    /// </summary>
    public string GetMessage(string key)
    {
        return this.m_language[key];
    }

    /// <summary>
    ///  获取本地化的消息
    /// </summary>
    public string GetMessage(LangMsgType type, string key)
    {
        return this.m_language.GetMessage(type, key);
    }

    /// <summary>
    ///  加载指定的本地文件
    /// </summary>
    public LangManager Load(string path)
    {
        this.m_language.Load(path);

        // Returns the static Instance, which is not necessarily this component, so chained calls
        // go to whichever component woke last.
        return Instance;
    }

    /// <summary>
    ///  返回本地消息列表
    /// </summary>
    public string[] Keys()
    {
        return this.m_language.Keys;
    }

    public static string GetMsg(LangMsgType type, string key)
    {
        // The lookup key is the enum member name, a dot and the key. HERO with "name" gives
        // "HERO.name", and the lower-case member common gives "common.name".
        return Get(type.ToString() + "." + key);
    }

    public static string GetMsg(LangMsgType type, string key, params object[] param)
    {
        // The looked-up text serves as the format string, so its {0}, {1} placeholders take the
        // values in param in order.
        return string.Format(GetMsg(type, key), param);
    }

    public static string Get(string key)
    {
        // Instance is null before any Awake, so this call cannot succeed that early.
        return Instance.GetMessage(key);
    }

}
