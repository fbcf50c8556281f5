public class Lua_GardeVanCommon_Zone_GardeVanUnit_StateGuard : SLua.LuaObject {
	public Lua_GardeVanCommon_Zone_GardeVanUnit_StateGuard() {}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanUnit.StateGuard o;
			GardeVanCommon.Zone.GardeVanUnit a1;
			// Argument index 2 is used because index 1 holds the type table when Lua calls the
			// constructor as Type(unit). A mismatched argument throws and is reported back to Lua
			// through the catch.
			SLua.LuaObject.checkType<GardeVanCommon.Zone.GardeVanUnit>(l,2,out a1);
			o=new GardeVanCommon.Zone.GardeVanUnit.StateGuard(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// luaL_error raises a Lua error and does not return normally, so the return 0 after it
			// is never reached in practice. The exception text, stack trace included, becomes the
			// Lua error message.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int onBlock(System.IntPtr l) {
		try {
			// checkSelf reads index 1, so Lua must call this with colon syntax
			// (guard:onBlock(state)). With dot syntax the state argument would land in the self
			// slot and the cast would fail.
			GardeVanCommon.Zone.GardeVanUnit.StateGuard self=(GardeVanCommon.Zone.GardeVanUnit.StateGuard)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit.State a1;
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceUnit.State>(l,2,out a1);
			// onBlock is called through the base State type, which is what the metatable declares
			// as parent. This calls whatever implementation State exposes under that name, not
			// necessarily a member declared on StateGuard.
			var ret=((CommonAI.Zone.Instance.InstanceUnit.State)self).onBlock(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int IsCanDoAction(System.IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanUnit.StateGuard self=(GardeVanCommon.Zone.GardeVanUnit.StateGuard)SLua.LuaObject.checkSelf(l);
			var ret=self.IsCanDoAction();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int UnitLaunchSkill(System.IntPtr l) {
		try {
			GardeVanCommon.Zone.GardeVanUnit.StateGuard self=(GardeVanCommon.Zone.GardeVanUnit.StateGuard)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit a1;
			SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceUnit>(l,2,out a1);
			self.UnitLaunchSkill(a1);
			// Returning 0 tells Lua that no values were pushed, so a Lua caller receives nothing
			// from UnitLaunchSkill.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"GardeVanCommon.Zone.GardeVanUnit.StateGuard");
		// Each member is registered under the name of the C# method it wraps, so Lua sees onBlock,
		// IsCanDoAction and UnitLaunchSkill exactly as spelled.
		SLua.LuaObject.addMember(l,onBlock);
		SLua.LuaObject.addMember(l,IsCanDoAction);
		SLua.LuaObject.addMember(l,UnitLaunchSkill);
		// The parent type passed here lets Lua scripts reach State members on a StateGuard through
		// metatable inheritance. The parent's type table must be registered for that lookup to
		// find anything.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(GardeVanCommon.Zone.GardeVanUnit.StateGuard),typeof(CommonAI.Zone.Instance.InstanceUnit.State));
	}
}
public class Lua_XTimer : SLua.LuaObject {
	public Lua_XTimer() {}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Once(System.IntPtr l) {
		try {
			XTimer self=(XTimer)SLua.LuaObject.checkSelf(l);
			System.Single a1;
			// A Lua number is narrowed to Single here, so fine fractional delays lose precision
			// beyond float range.
			checkType(l,2,out a1);
			System.Action a2;
			// The Lua function at index 3 is wrapped in a System.Action delegate. The timer may
			// invoke it later, after this call has returned, so the Lua function has to remain
			// callable until then.
			SLua.LuaDelegation.checkDelegate(l,3,out a2);
			// Whatever Once returns is pushed to Lua as a value, and Lua code keeps it. Remove
			// takes an Int32, which is the value a script would pass back to cancel the callback.
			var ret=self.Once(a1,a2);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int TickNumber(System.IntPtr l) {
		try {
			XTimer self=(XTimer)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// Arguments are read positionally: index 2 is the Int32 count, index 3 is the Single
			// interval and index 4 is the callback. A Lua call such as timer:TickNumber(3, 0.5,
			// fn) maps 3 to a1, 0.5 to a2 and fn to a3.
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Action a3;
			SLua.LuaDelegation.checkDelegate(l,4,out a3);
			var ret=self.TickNumber(a1,a2,a3);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int TickUpdate(System.IntPtr l) {
		try {
			XTimer self=(XTimer)SLua.LuaObject.checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Action a2;
			SLua.LuaDelegation.checkDelegate(l,3,out a2);
			var ret=self.TickUpdate(a1,a2);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Remove(System.IntPtr l) {
		try {
			XTimer self=(XTimer)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// A non-integer Lua number at this position may be rejected or truncated by checkType;
			// scripts should pass back the value that was returned unchanged.
			checkType(l,2,out a1);
			self.Remove(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Inst_s(System.IntPtr l) {
		try {
			// This static accessor takes no self. Lua reaches the shared instance as XTimer.Inst()
			// rather than constructing a timer.
			var ret=XTimer.Inst();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"XTimer");
		SLua.LuaObject.addMember(l,Once);
		SLua.LuaObject.addMember(l,TickNumber);
		SLua.LuaObject.addMember(l,TickUpdate);
		SLua.LuaObject.addMember(l,Remove);
		// The Inst_s suffix marks this member as static for SLua, which is why it is registered
		// alongside the instance members.
		SLua.LuaObject.addMember(l,Inst_s);
		// The constructor is null, so Lua cannot create an XTimer directly and has to obtain one
		// through Inst(). The MonoBehaviour parent exposes the Unity component members to scripts.
		SLua.LuaObject.createTypeMetatable(l,null, typeof(XTimer),typeof(UnityEngine.MonoBehaviour));
	}
}
namespace SLua {
	/// <summary>
	/// The argument given to LuaBinderAttribute sets the order in which SLua runs this binder
	/// relative to other binders.
	/// </summary>
	[global::LuaBinderAttribute(3)]
	public class BindCustom {
		public BindCustom() {
		}
		/// <summary>
		/// Each reg call builds one type table in the Lua state. A type that lists a parent in
		/// createTypeMetatable needs that parent available for its inherited lookups, so take care
		/// before reordering or removing entries.
		/// </summary>
		public static void Bind(System.IntPtr l) {
			global::Lua_MFUIFormManager.reg(l);
			global::Lua_Formation3DManager.reg(l);
			global::Lua_FormationDetail.reg(l);
			global::Lua_CommonUI_Node_DisplayNode.reg(l);
			global::Lua_CommonUI_Action_ActionNode.reg(l);
			global::Lua_CommonUI_UI_UICompment.reg(l);
			global::Lua_MFUIFormBase.reg(l);
			global::Lua_PlayerUI.reg(l);
			global::Lua_HeroViewUI.reg(l);
			global::Lua_UnityLocalBattle.reg(l);
			global::Lua_UnityBaseBattle.reg(l);
			global::Lua_TroopsPVEBattle.reg(l);
			global::Lua_StoryPvEBattle.reg(l);
			global::Lua_TimePvEBattle.reg(l);
			global::Lua_UnityPVPBattle.reg(l);
			global::Lua_BroadcastUI.reg(l);
			global::Lua_ClipboardHelper.reg(l);
			global::Lua_ScreenView.reg(l);
			global::Lua_ScreenViewLayer.reg(l);
			global::Lua_ScreenViewMgr.reg(l);
			global::Lua_ScreenViewLua.reg(l);
			global::Lua_ScreenViewLuaProxy.reg(l);
			global::Lua_LoginSession.reg(l);
			global::Lua_GameSession.reg(l);
			global::Lua_GameSession_State.reg(l);
			global::Lua_VersionInfo.reg(l);
			global::Lua_UnitySingleton.reg(l);
			global::Lua_Scheduler.reg(l);
			global::Lua_GameDataManager.reg(l);
			global::Lua_GameConfigManager.reg(l);
			global::Lua_LangManager.reg(l);
			global::Lua_LangMsgType.reg(l);
			global::Lua_Constants.reg(l);
			global::Lua_PropsType.reg(l);
			global::Lua_PropsConfig.reg(l);
			global::Lua_EquipConfig.reg(l);
			global::Lua_HeroConfig.reg(l);
			global::Lua_HeroConfigManager.reg(l);
			global::Lua_QualityMapConfigManager.reg(l);
			global::Lua_FormationConfigManager.reg(l);
			global::Lua_PropsConfigManager.reg(l);
			global::Lua_PveConfigManager.reg(l);
			global::Lua_LuaEvent.reg(l);
			global::Lua_HeroMonsterConfig.reg(l);
			global::Lua_HeroMonsterTemplateConfig.reg(l);
			global::Lua_ItemData.reg(l);
			global::Lua_PropsItemData.reg(l);
			global::Lua_com_GardeVan_Protocol_QualityColor.reg(l);
			global::Lua_com_GardeVan_Protocol_ItemType.reg(l);
			global::Lua_Ice_OutputStream.reg(l);
			global::Lua_com_GardeVan_Protocol_BattleChallengeResultView.reg(l);
			global::Lua_EquipView.reg(l);
			global::Lua_com_GardeVan_Protocol_FightMovieView.reg(l);
			global::Lua_PvEData.reg(l);
			global::Lua_PvESession.reg(l);
			global::Lua_PvPSession.reg(l);
			global::Lua_FactionSession.reg(l);
			global::Lua_PillageSession.reg(l);
			global::Lua_NorthBattleSession.reg(l);
			global::Lua_MonthBattleSession.reg(l);
			global::Lua_ItemSession.reg(l);
			global::Lua_ChatSession.reg(l);
			global::Lua_AuctionSession.reg(l);
			global::Lua_HeroSession.reg(l);
			global::Lua_CrossBattleSessionExt.reg(l);
			global::Lua_HeroData.reg(l);
			global::Lua_com_GardeVan_Protocol_MonthBattleMovieView.reg(l);
			global::Lua_UIUtils.reg(l);
			global::Lua_LoaderUtils.reg(l);
			global::Lua_RedDotManager.reg(l);
			global::Lua_LuaSupport.reg(l);
			global::Lua_CommonUI_Editor_UIEditor.reg(l);
			global::Lua_XSanguoUIEditor.reg(l);
			global::Lua_ComfirmPop.reg(l);
			global::Lua_VoiceCallBack.reg(l);
			global::Lua_DropItemInfo.reg(l);
			global::Lua_ResManLua.reg(l);
			global::Lua_StringUtils.reg(l);
			global::Lua_MusicMgr.reg(l);
			global::Lua_MFUIExt.reg(l);
			global::Lua_CommonAI_Zone_TemplateManager.reg(l);
			global::Lua_CommonAI_Zone_UnitInfo.reg(l);
			global::Lua_RecruitEquipInfoUI.reg(l);
			global::Lua_MFUIHeroCard.reg(l);
			global::Lua_MFUIQualityBox.reg(l);
			global::Lua_MFUIShadowIcon44.reg(l);
			global::Lua_MFUIShadowIcon88.reg(l);
			global::Lua_MFUIClickableQualityBox.reg(l);
			global::Lua_MFUIHeroIcon.reg(l);
			global::Lua_MFUIMyHeroIcon108.reg(l);
			global::Lua_MFUIShadowIcon108.reg(l);
			global::Lua_MFUIStars.reg(l);
			global::Lua_MFUIIcon88.reg(l);
			global::Lua_MFUIIcon72.reg(l);
			global::Lua_MFUIImageNum.reg(l);
			global::Lua_MFUITextIcon80.reg(l);
			global::Lua_MFUIScaleIcon88.reg(l);
			global::Lua_MFUIIcon108.reg(l);
			global::Lua_MFUIItemNumIcon.reg(l);
			global::Lua_MFUIShadowIcon64.reg(l);
			global::Lua_CommonUI_UI_UICanvas.reg(l);
			global::Lua_CommonUI_Editor_UI_UECanvas.reg(l);
			global::Lua_MFUIFlyText.reg(l);
			global::Lua_Tip.reg(l);
			global::Lua_MFUI_Loading.reg(l);
			global::Lua_MFUISclAnnounce.reg(l);
			global::Lua_CommonItemInfoUI.reg(l);
			global::Lua_ComfirmPopSpecial.reg(l);
			global::Lua_CommonFormationBuffUI.reg(l);
			global::Lua_BattlePrepareHeroBriefUI.reg(l);
			global::Lua_HelperConfig.reg(l);
			global::Lua_EquipsItemData.reg(l);
			global::Lua_NotifyConfigManager.reg(l);
			global::Lua_HeroViewCell.reg(l);
			global::Lua_FormLayer.reg(l);
			global::Lua_SkillTip.reg(l);
			global::Lua_MFSDKWrapper.reg(l);
			global::Lua_DictParam.reg(l);
			global::Lua_AppConfig.reg(l);
			global::Lua_GuideUtil.reg(l);
			global::Lua_GuideHeroPosConfig.reg(l);
			global::Lua_Constants_PvEDifficultyType.reg(l);
			global::Lua_HeroSoulAcquire.reg(l);
			global::Lua_MFUIIcon58.reg(l);
			global::Lua_PvEStageData.reg(l);
			global::Lua_HeroInfoUI.reg(l);
			global::Lua_PvEDropItemTip.reg(l);
			global::Lua_StateCrossBattleMono.reg(l);
			global::Lua_MovieTextureCtrl.reg(l);
			global::Lua_FormationBreakConfig.reg(l);
			global::Lua_CommonUI_Gemo_Rectangle2D.reg(l);
			global::Lua_CommonUI_Gemo_Point2D.reg(l);
			global::Lua_CommonUI_Cell_CPJResource.reg(l);
			global::Lua_CommonUI_Action_Transitions.reg(l);
			global::Lua_CommonUI_Action_ActionBase.reg(l);
			global::Lua_CommonUI_Action_ScaleAction.reg(l);
			global::Lua_CommonUI_Action_MoveAction.reg(l);
			global::Lua_CommonUI_Action_FadeAction.reg(l);
			global::Lua_CommonUI_Action_ProgressAction.reg(l);
			global::Lua_MoveRoundAction.reg(l);
			global::Lua_CommonUI_Action_RotateAction.reg(l);
			global::Lua_CommonUI_Action_ScaleActionEx.reg(l);
			global::Lua_CommonUI_Action_DelayAction.reg(l);
			global::Lua_CommonUI_Action_ShakeAction.reg(l);
			global::Lua_CommonUI_UI_UIRoot.reg(l);
			global::Lua_CommonUI_UI_UIImageBox.reg(l);
			global::Lua_CommonUI_UI_UITextButton.reg(l);
			global::Lua_CommonUI_UI_UILabel.reg(l);
			global::Lua_CommonUI_UI_UIScrollBase.reg(l);
			global::Lua_CommonUI_UI_UIScrollPan.reg(l);
			global::Lua_CommonUI_UI_UITextInput.reg(l);
			global::Lua_CommonUI_UI_UITextBox.reg(l);
			global::Lua_CommonUI_UI_UITextBoxHtml.reg(l);
			global::Lua_CommonUI_UI_UIGauge.reg(l);
			global::Lua_CommonUI_Editor_UI_UETextBoxHtml.reg(l);
			global::Lua_CommonUI_Editor_UI_UETextBox.reg(l);
			global::Lua_CommonUI_Editor_UI_UETextInput.reg(l);
			global::Lua_CommonUI_Editor_UI_UEScrollPan.reg(l);
			global::Lua_CommonUI_Editor_UI_UELabel.reg(l);
			global::Lua_CommonUI_Editor_UI_UETextButton.reg(l);
			global::Lua_CommonUI_Editor_UI_UEImageBox.reg(l);
			global::Lua_CommonUI_Editor_UI_UERoot.reg(l);
			global::Lua_CommonUI_Editor_UI_UEGauge.reg(l);
			global::Lua_CommonUI_Editor_UI_UEScrollPanEx.reg(l);
			global::Lua_CommonUI_Editor_UI_UECanvasEx.reg(l);
			global::Lua_CommonUI_Editor_UI_UEImageBoxEx.reg(l);
			global::Lua_CommonUI_Editor_UI_UEImageBox3dEffect.reg(l);
			global::Lua_CommonUI_Editor_UI_UEHero3D.reg(l);
			global::Lua_CommonUI_Editor_UI_UEImageCrossBattle3d.reg(l);
			global::Lua_CommonUI_Editor_UI_UECanvasClip.reg(l);
			global::Lua_CommonUI_Editor_UI_ScrollBar.reg(l);
			global::Lua_CommonUI_Editor_UI_ScrollEdgeBar.reg(l);
			global::Lua_CommonUI_UI_ChatRichTextField.reg(l);
			global::Lua_ChatRichTextLabel.reg(l);
			global::Lua_CommonUI_Node_DisplayStage_TouchType.reg(l);
			global::Lua_CommonUI_Display_Anchor.reg(l);
			global::Lua_CommonUI_Tool_AnchorTool.reg(l);
			global::Lua_CommonUI_Display_Text_RichTextLayer.reg(l);
			global::Lua_CommonUI_Display_Text_AttributedString.reg(l);
			global::Lua_CommonUI_Display_Text_TextAttribute.reg(l);
			global::Lua_CommonUI_Display_Text_RichTextAnchor.reg(l);
			global::Lua_CommonUI_Display_FontStyle.reg(l);
			global::Lua_CommonUI_UI_UITextInput_KeyBoardType.reg(l);
			global::Lua_CommonUI_Layout_UILayout.reg(l);
			global::Lua_CommonUI_Layout_UILayoutStyle.reg(l);
			global::Lua_CommonUI_Layout_UILayoutStyle_Style.reg(l);
			global::Lua_MFUI_UIStage.reg(l);
			global::Lua_CommonUI_UI_UIDynamicScrollPan.reg(l);
			global::Lua_UETutoialSystem.reg(l);
			global::Lua_MFUIEvents_OnTouchClick.reg(l);
			global::Lua_MFUIEvents_OnTouchBegin.reg(l);
			global::Lua_MFUIEvents_OnTouchEnd.reg(l);
			global::Lua_MFUIEvents_OnTouchMove.reg(l);
			global::Lua_MFUIEvents_OnTouchOut.reg(l);
			global::Lua_MFUIEvents_OnLongTouch.reg(l);
			global::Lua_MFUIEvents_OnInputFinish.reg(l);
			global::Lua_MFUIEvents_OnInputValidator.reg(l);
			global::Lua_MFUIEvents_OnMove.reg(l);
			global::Lua_MFUIEvents_OnStop.reg(l);
			global::Lua_MFUIEvents_OnChildEnterBounds.reg(l);
			global::Lua_MFUIEvents_OnChildExitBounds.reg(l);
			global::Lua_MFUIEvents_ActionFinishCallBack.reg(l);
			global::Lua_CommonUI_UI_UIScrollBase_ScrollPosition.reg(l);
			global::Lua_com_GardeVan_Protocol_HeroView.reg(l);
			global::Lua_TabUIHeroValue.reg(l);
			global::Lua_XSanguoUnitDimic.reg(l);
			global::Lua_MFUIMyHeroIcon.reg(l);
			global::Lua_PropertyCompareUtil.reg(l);
			global::Lua_UIEffects.reg(l);
			global::Lua_ColorUtil.reg(l);
			global::Lua_FormationBuffItem.reg(l);
			global::Lua_FormationData.reg(l);
			global::Lua_Formation.reg(l);
			global::Lua_com_GardeVan_Protocol_AuctionHouseView.reg(l);
			global::Lua_com_GardeVan_Protocol_AuctionHouseItemView.reg(l);
			global::Lua_com_GardeVan_Protocol_AuctionRoleView.reg(l);
			global::Lua_com_GardeVan_Protocol_ItemView.reg(l);
			global::Lua_ObjectPoolMgr.reg(l);
			global::Lua_RoleData.reg(l);
			global::Lua_ZhenfaUI.reg(l);
			global::Lua_EquipQianghua.reg(l);
			global::Lua_EquipChongzhu01.reg(l);
			global::Lua_EquipGengHuanList.reg(l);
			global::Lua_EquipTaozhuang.reg(l);
			global::Lua_EquipXiangqing.reg(l);
			global::Lua_EquipRelationDetail.reg(l);
			global::Lua_RoleSession.reg(l);
			global::Lua_StateMainLoading.reg(l);
		}
	}
}
public class Lua_AppConfig : SLua.LuaObject {
	public Lua_AppConfig() {}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Instance(System.IntPtr l) {
		try {
			// Each read pushes the current AppConfig.Instance, so a script sees a replacement
			// singleton on its next access. A reference a script cached earlier keeps pointing to
			// the old object.
			SLua.LuaObject.pushValue(l,AppConfig.Instance);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"AppConfig");
		// Instance is exposed as a read-only property: the setter is null and the final false
		// marks it as non-static-instance access through the getter only. Lua reads
		// AppConfig.Instance but cannot assign it.
		SLua.LuaObject.addMember(l,"Instance", get_Instance, null, false);
		// With a null constructor Lua cannot create AppConfig objects. The DictParam parent gives
		// scripts access to DictParam's members on the singleton.
		SLua.LuaObject.createTypeMetatable(l,null, typeof(AppConfig),typeof(DictParam));
	}
}
