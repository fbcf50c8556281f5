/*
 * Gives each listed type a class whose only member is a static reg(IntPtr), the same form as the
 * generated wrappers' reg such as Lua_LoginUI.reg, so both kinds can be called alike. Each reg
 * hands the type's full dotted name to the shared helper. The Lua_ class name is that dotted name
 * with the dots turned into underscores. Unlike the generated wrappers, these classes derive from
 * nothing and bind no member functions of their own.
 */
using System;

// Plain registrations for the types that BindCustom registers and no generated wrapper covers:
// each is the type table and metatable with its parent (see LuaTypeRegistration).

public class Lua_AuctionSession
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "AuctionSession"); }
}

public class Lua_BattlePrepareHeroBriefUI
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "BattlePrepareHeroBriefUI"); }
}

public class Lua_BroadcastUI
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "BroadcastUI"); }
}

public class Lua_ChatRichTextLabel
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "ChatRichTextLabel"); }
}

public class Lua_ChatSession
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "ChatSession"); }
}

public class Lua_ClipboardHelper
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "ClipboardHelper"); }
}

public class Lua_ColorUtil
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "ColorUtil"); }
}

/// <summary>
/// The name is written exactly as the type is spelled, here and in ComfirmPopSpecial, so renaming
/// the type means editing this string too.
/// </summary>
public class Lua_ComfirmPop
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "ComfirmPop"); }
}

public class Lua_ComfirmPopSpecial
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "ComfirmPopSpecial"); }
}

/// <summary>
/// Underscores in the class name stand for the dots of the namespace, so
/// Lua_CommonAI_Zone_TemplateManager registers CommonAI.Zone.TemplateManager.
/// </summary>
public class Lua_CommonAI_Zone_TemplateManager
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonAI.Zone.TemplateManager"); }
}

/// <summary>
/// Types from one namespace still get a class and a reg each, so adding another CommonUI.Action
/// type means adding a class shaped like this one with its own name string.
/// </summary>
public class Lua_CommonUI_Action_ActionNode
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Action.ActionNode"); }
}

public class Lua_CommonUI_Action_DelayAction
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Action.DelayAction"); }
}

public class Lua_CommonUI_Action_FadeAction
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Action.FadeAction"); }
}

public class Lua_CommonUI_Action_MoveAction
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Action.MoveAction"); }
}

public class Lua_CommonUI_Action_ShakeAction
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Action.ShakeAction"); }
}

public class Lua_CommonUI_Action_Transitions
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Action.Transitions"); }
}

public class Lua_CommonUI_Cell_CPJResource
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Cell.CPJResource"); }
}

/// <summary>
/// Anchor and FontStyle sit directly in CommonUI.Display, while the next four entries sit one level
/// deeper in CommonUI.Display.Text.
/// </summary>
public class Lua_CommonUI_Display_Anchor
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Display.Anchor"); }
}

public class Lua_CommonUI_Display_FontStyle
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Display.FontStyle"); }
}

/// <summary>
/// The extra Text part adds a fourth dotted part to the name, and so a fourth underscore-separated
/// part to the class name.
/// </summary>
public class Lua_CommonUI_Display_Text_AttributedString
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Display.Text.AttributedString"); }
}

public class Lua_CommonUI_Display_Text_RichTextAnchor
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Display.Text.RichTextAnchor"); }
}

public class Lua_CommonUI_Display_Text_RichTextLayer
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Display.Text.RichTextLayer"); }
}

public class Lua_CommonUI_Display_Text_TextAttribute
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Display.Text.TextAttribute"); }
}

public class Lua_CommonUI_Editor_UI_ScrollEdgeBar
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Editor.UI.ScrollEdgeBar"); }
}

public class Lua_CommonUI_Editor_UI_UECanvas
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Editor.UI.UECanvas"); }
}

public class Lua_CommonUI_Editor_UI_UECanvasClip
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Editor.UI.UECanvasClip"); }
}

public class Lua_CommonUI_Editor_UI_UECanvasEx
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Editor.UI.UECanvasEx"); }
}

public class Lua_CommonUI_Editor_UI_UEImageBox3dEffect
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Editor.UI.UEImageBox3dEffect"); }
}

public class Lua_CommonUI_Editor_UI_UEImageBoxEx
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Editor.UI.UEImageBoxEx"); }
}

public class Lua_CommonUI_Editor_UI_UEImageCrossBattle3d
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Editor.UI.UEImageCrossBattle3d"); }
}

public class Lua_CommonUI_Editor_UI_UELabel
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Editor.UI.UELabel"); }
}

/// <summary>
/// UERoot is the type that MFUIIcon88 casts the layout from CreateFromFile to.
/// </summary>
public class Lua_CommonUI_Editor_UI_UERoot
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Editor.UI.UERoot"); }
}

public class Lua_CommonUI_Editor_UI_UEScrollPan
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Editor.UI.UEScrollPan"); }
}

public class Lua_CommonUI_Gemo_Rectangle2D
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Gemo.Rectangle2D"); }
}

public class Lua_CommonUI_Layout_UILayout
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Layout.UILayout"); }
}

/// <summary>
/// UILayoutStyle is registered on its own, apart from the Style type listed next.
/// </summary>
public class Lua_CommonUI_Layout_UILayoutStyle
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Layout.UILayoutStyle"); }
}

/// <summary>
/// Style sits inside UILayoutStyle, as MFUIIcon88's use of UILayoutStyle.Style.Fill shows. Its name
/// is still joined with a dot like a namespace part, and the class name uses an underscore there as
/// well.
/// </summary>
public class Lua_CommonUI_Layout_UILayoutStyle_Style
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.Layout.UILayoutStyle.Style"); }
}

/// <summary>
/// The CommonUI.UI entries, from UIImageBox to UITextInput.KeyBoardType, share one prefix and
/// differ from the CommonUI.Editor.UI names above only by the Editor part.
/// </summary>
public class Lua_CommonUI_UI_UIImageBox
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.UI.UIImageBox"); }
}

public class Lua_CommonUI_UI_UILabel
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.UI.UILabel"); }
}

public class Lua_CommonUI_UI_UIRoot
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.UI.UIRoot"); }
}

public class Lua_CommonUI_UI_UIScrollPan
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.UI.UIScrollPan"); }
}

public class Lua_CommonUI_UI_UITextBox
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.UI.UITextBox"); }
}

public class Lua_CommonUI_UI_UITextBoxHtml
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.UI.UITextBoxHtml"); }
}

public class Lua_CommonUI_UI_UITextInput
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.UI.UITextInput"); }
}

/// <summary>
/// KeyBoardType is joined to UITextInput with a dot, the same form as UILayoutStyle.Style.
/// </summary>
public class Lua_CommonUI_UI_UITextInput_KeyBoardType
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CommonUI.UI.UITextInput.KeyBoardType"); }
}

/// <summary>
/// Constants is the same prefix Formation uses for Constants.HeroPositionType, and only
/// PvEDifficultyType is registered from it here.
/// </summary>
public class Lua_Constants_PvEDifficultyType
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "Constants.PvEDifficultyType"); }
}

public class Lua_CrossBattleSessionExt
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "CrossBattleSessionExt"); }
}

public class Lua_DictParam
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "DictParam"); }
}

/// <summary>
/// DropItemInfo is the type that one MFUIIcon88.SetItem overload reads its icon and quality from.
/// </summary>
public class Lua_DropItemInfo
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "DropItemInfo"); }
}

public class Lua_EquipChongzhu01
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "EquipChongzhu01"); }
}

public class Lua_EquipGengHuanList
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "EquipGengHuanList"); }
}

public class Lua_EquipQianghua
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "EquipQianghua"); }
}

public class Lua_EquipRelationDetail
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "EquipRelationDetail"); }
}

public class Lua_EquipTaozhuang
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "EquipTaozhuang"); }
}

/// <summary>
/// GameConfigManager, the next entry, holds a FormationConfigManager in its formationConfig field,
/// and both are registered here by name.
/// </summary>
public class Lua_FormationConfigManager
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "FormationConfigManager"); }
}

public class Lua_GameConfigManager
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "GameConfigManager"); }
}

/// <summary>
/// GameDataManager is what Formation goes through, via Instance.roleData, to turn hero ids into
/// HeroData.
/// </summary>
public class Lua_GameDataManager
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "GameDataManager"); }
}

/// <summary>
/// GameSession is the class that FactionSession builds and queues its async tasks on.
/// </summary>
public class Lua_GameSession
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "GameSession"); }
}

public class Lua_HeroConfig
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "HeroConfig"); }
}

/// <summary>
/// HeroConfigManager is the type that GameConfigManager creates as its heroConfig field.
/// </summary>
public class Lua_HeroConfigManager
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "HeroConfigManager"); }
}

public class Lua_HeroMonsterConfig
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "HeroMonsterConfig"); }
}

public class Lua_HeroMonsterTemplateConfig
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "HeroMonsterTemplateConfig"); }
}

public class Lua_HeroSession
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "HeroSession"); }
}

/// <summary>
/// Ice.OutputStream is the stream type that FactionSession's prepare lambdas take to write request
/// arguments.
/// </summary>
public class Lua_Ice_OutputStream
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "Ice.OutputStream"); }
}

public class Lua_MFUIClickableQualityBox
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIClickableQualityBox"); }
}

/// <summary>
/// Each MFUIEvents entry is a separate name of the form MFUIEvents.X, and the ten of them run from
/// ActionFinishCallBack to OnTouchClick.
/// </summary>
public class Lua_MFUIEvents_ActionFinishCallBack
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIEvents.ActionFinishCallBack"); }
}

public class Lua_MFUIEvents_OnChildEnterBounds
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIEvents.OnChildEnterBounds"); }
}

public class Lua_MFUIEvents_OnChildExitBounds
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIEvents.OnChildExitBounds"); }
}

public class Lua_MFUIEvents_OnInputFinish
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIEvents.OnInputFinish"); }
}

public class Lua_MFUIEvents_OnInputValidator
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIEvents.OnInputValidator"); }
}

public class Lua_MFUIEvents_OnLongTouch
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIEvents.OnLongTouch"); }
}

public class Lua_MFUIEvents_OnMove
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIEvents.OnMove"); }
}

public class Lua_MFUIEvents_OnStop
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIEvents.OnStop"); }
}

public class Lua_MFUIEvents_OnTouchBegin
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIEvents.OnTouchBegin"); }
}

public class Lua_MFUIEvents_OnTouchClick
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIEvents.OnTouchClick"); }
}

/// <summary>
/// MFUIFormBase is the parent type that Lua_LoginUI passes when it builds LoginUI's metatable.
/// </summary>
public class Lua_MFUIFormBase
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIFormBase"); }
}

/// <summary>
/// MFUIIcon88 is the 88x88 icon node of this program, whose two SetItem overloads feed its Show
/// step.
/// </summary>
public class Lua_MFUIIcon88
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIIcon88"); }
}

public class Lua_MFUIImageNum
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIImageNum"); }
}

public class Lua_MFUIItemNumIcon
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIItemNumIcon"); }
}

public class Lua_MFUIQualityBox
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIQualityBox"); }
}

public class Lua_MFUIScaleIcon88
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIScaleIcon88"); }
}

public class Lua_MFUISclAnnounce
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUISclAnnounce"); }
}

public class Lua_MFUIShadowIcon108
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIShadowIcon108"); }
}

public class Lua_MFUIShadowIcon44
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIShadowIcon44"); }
}

public class Lua_MFUIShadowIcon64
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIShadowIcon64"); }
}

public class Lua_MFUIShadowIcon88
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIShadowIcon88"); }
}

public class Lua_MFUIStars
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUIStars"); }
}

public class Lua_MFUITextIcon80
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUITextIcon80"); }
}

/// <summary>
/// MFUI.Loading and MFUI.UIStage have a dot after MFUI, so their class names read Lua_MFUI_Loading
/// and Lua_MFUI_UIStage, while the MFUI names above have no dot.
/// </summary>
public class Lua_MFUI_Loading
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUI.Loading"); }
}

public class Lua_MFUI_UIStage
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MFUI.UIStage"); }
}

public class Lua_MonthBattleSession
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "MonthBattleSession"); }
}

public class Lua_NorthBattleSession
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "NorthBattleSession"); }
}

public class Lua_NotifyConfigManager
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "NotifyConfigManager"); }
}

public class Lua_ObjectPoolMgr
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "ObjectPoolMgr"); }
}

public class Lua_PillageSession
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "PillageSession"); }
}

public class Lua_PlayerUI
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "PlayerUI"); }
}

public class Lua_PropertyCompareUtil
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "PropertyCompareUtil"); }
}

public class Lua_PvEDropItemTip
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "PvEDropItemTip"); }
}

public class Lua_PvESession
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "PvESession"); }
}

public class Lua_PvEStageData
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "PvEStageData"); }
}

public class Lua_PvPSession
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "PvPSession"); }
}

public class Lua_PveConfigManager
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "PveConfigManager"); }
}

/// <summary>
/// QualityMapConfigManager is what MFUIIcon88 queries, through its Instance, for the frame image
/// name of a quality.
/// </summary>
public class Lua_QualityMapConfigManager
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "QualityMapConfigManager"); }
}

public class Lua_RecruitEquipInfoUI
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "RecruitEquipInfoUI"); }
}

public class Lua_RoleData
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "RoleData"); }
}

public class Lua_RoleSession
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "RoleSession"); }
}

public class Lua_Scheduler
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "Scheduler"); }
}

public class Lua_StateMainLoading
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "StateMainLoading"); }
}

public class Lua_StoryPvEBattle
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "StoryPvEBattle"); }
}

public class Lua_StringUtils
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "StringUtils"); }
}

public class Lua_TimePvEBattle
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "TimePvEBattle"); }
}

public class Lua_Tip
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "Tip"); }
}

public class Lua_TroopsPVEBattle
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "TroopsPVEBattle"); }
}

public class Lua_UETutoialSystem
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UETutoialSystem"); }
}

public class Lua_UIEffects
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UIEffects"); }
}

public class Lua_UIUtils
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UIUtils"); }
}

public class Lua_UnityBaseBattle
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityBaseBattle"); }
}

public class Lua_UnityLocalBattle
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityLocalBattle"); }
}

public class Lua_UnityPVPBattle
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnityPVPBattle"); }
}

public class Lua_UnitySingleton
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "UnitySingleton"); }
}

/// <summary>
/// VersionInfo is the static class of this program whose AppVersion parses its version string.
/// </summary>
public class Lua_VersionInfo
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "VersionInfo"); }
}

public class Lua_VoiceCallBack
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "VoiceCallBack"); }
}

/// <summary>
/// XSanguoUIEditor is the editor whose Instance.CreateFromFile builds MFUIIcon88's layout.
/// </summary>
public class Lua_XSanguoUIEditor
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "XSanguoUIEditor"); }
}

/// <summary>
/// The last three entries use the com.GardeVan.Protocol namespace that EquipConfig and
/// FactionSession import, so their class names carry four underscores before the type name.
/// </summary>
public class Lua_com_GardeVan_Protocol_AuctionHouseItemView
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "com.GardeVan.Protocol.AuctionHouseItemView"); }
}

public class Lua_com_GardeVan_Protocol_AuctionHouseView
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "com.GardeVan.Protocol.AuctionHouseView"); }
}

public class Lua_com_GardeVan_Protocol_AuctionRoleView
{
    public static void reg(IntPtr l) { LuaTypeRegistration.reg(l, "com.GardeVan.Protocol.AuctionRoleView"); }
}
