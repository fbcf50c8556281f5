/// <summary>
/// Game constants and the kinds of position and difficulty.
/// </summary>
public class Constants
{
    /// <summary>
    /// Text colours (RGBA) of the hero screens: brown for descriptions, green for quotes.
    /// </summary>
    public static uint COLOR_BROWN = 0x8B5A2BFF;
    public static uint COLOR_GREEN = 0x00FF00FF;
    public static uint COLOR_RED = 0xFF0000FF;
    public static uint COLOR_GRAY = 0x808080FF;

    /// <summary>The hero level caption; {0} is the level.</summary>
    public static string V_HERO_lV = "Lv.{0}";

    /// <summary>A hero's awakening: not possible yet, under way, done, possible.</summary>
    public const int CONST_AWAKESTATE_NO = 0;
    public const int CONST_AWAKESTATE_ING = 1;
    public const int CONST_AWAKESTATE_ED = 2;
    public const int CONST_AWAKESTATE_YES = 3;
    public const bool CONST_AWAKE_CONFIG_OPEN = true;

    public const int EQUIP_STAR_MAX_LEVEL = 5;

    /// <summary>The dimming (ARGB) behind tips and behind windows.</summary>
    public const uint TIPS_MASK_COLOR = 0x80000000;
    public const uint WINDOW_MASK_COLOR = 0xB4000000;

    /// <summary>Picture folders under the UI art.</summary>
    public const string PATH_LOGIN = "/login/";
    public const string PATH_COMMON = "/common/";
    public const string PATH_PVE = "/icons/guanka/";
    public const string PATH_PVE_STAGE = "/icons/guanka/StagePNG/";
    public const string PATH_PVE_NAME = "/icons/guanka/name/";
    public const string PATH_PVE_MAP = "/icons/guanka/map/";
    public const string PATH_PVE_FORT = "/icons/guanka/fort/";
    public const string PATH_HERO_PRO = "/icons/hero/pro/";
    public const string PATH_YUANFEN = "/icons/yuanfen/";
    public const string PATH_HERO_IMAGE = "/icons/head/";
    public const string PATH_HERO_NAME = "/icons/hero/name/";
    public const string PATH_ICON_ITEM = "/icons/item/";
    public const string PATH_ICON_SKILL = "/icons/skill/icon/";
    public const string PATH_ICON_MASTER_SKILL = "/icons/skill/master/";
    public const string PATH_ICON_SOLO_SKILL = "/icons/skill/solo/";
    public const string PATH_CHAT = "/chat/";
    public const string PATH_MAIL = "/mail/";
    public const string PATH_SYS_HEAD = "/icons/syshead/";
    public const string PATH_ROLE_RELEASE = "/role/release/";
    public const string PATH_ROLE_SKILL = "/role/skill/";
    public const string PATH_ROLE_RANK = "/role/rank/";
    public const string PATH_MALL = "/mall/";
    public const string PATH_BATTLE_RESULT = "/battle/result/";
    public const string PATH_HUNPO = "/icons/hunpo/";
    public const string PATH_FRAGMENT = "/icons/fragment/";
    public const string PATH_SOUL = "/icons/soul/";

    /// <summary>The game's normal speed (Time.timeScale).</summary>
    public const float DEFAULT_TIME_SCALE = 1f;

    /// <summary>
    /// Formation positions: 0 to 8 are the 3x3 grid in rows of three (3 to 5 the middle row),
    /// 9 and up the rescue slots.
    /// </summary>
    public enum HeroPositionType
    {
        Pos0, Pos1, Pos2, Pos3, Pos4, Pos5, Pos6, Pos7, Pos8, Pos9, Pos10, Pos11
    }

    public enum PvEDifficultyType
    {
        DIFF_NORMAL,
        DIFF_ELITE,
        DIFF_HERO
    }
}
