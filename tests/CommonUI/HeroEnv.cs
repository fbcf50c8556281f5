using CommonAI.Zone;
using CommonUI.Editor.UI;
using CommonUI.Node;
using com.GardeVan.Protocol;
using IceStub;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    /// <summary>
    /// The hero screens' world: the UI stage, the Lua engine on the shipped scripts, the game
    /// server with a role that owns Guan Yu (template 101, skills 1001-1003 at level 1), connected,
    /// and the role's data in GameDataManager as the server holds it (100 ingots, VIP 0).
    /// </summary>
    public static class HeroEnv
    {
        public static GameServer Server;

        public static HeroData Start(string account)
        {
            // The screens the hero screens go to, as com_main.InitNav registers them.
            ScreenViewLayer.RegViews(new ScreenViewProxy<StateHeroView>("StateHeroView"));
            ScreenViewLayer.RegViews(new ScreenViewProxy<StateHeroInfo>("StateHeroInfo"));
            ScreenViewLayer.RegViews(new ScreenViewProxy<StatePvE>("StatePvE"));
            ScreenViewLayer.RegViews(new ScreenViewProxy<StateShopView>("StateShopView"));
            DataEnv.Languages(UIEnv.Reset());
            UnitInfo unit = Util.BattleMgr.TemplatesMgr.getUnit(101);
            unit.FileName = "hero_101.assetBundles";
            Tests.GardeVanCommon.World.Templates.AddUnit(unit);
            // The scene's UI effect camera, which the hero models' cameras copy.
            Util.UIEffectCamera = new GameObject("UIEffectCamera").AddComponent<Camera>();
            // As LuaEngine.Start, with the GuideUtil binding the skill tab asks before the main
            // script extends it (the custom binder does not run yet).
            XSanguoLuaEngine.ScriptRoot = LuaEngine.ShippedRoot;
            XSanguoLuaEngine.Instance.Init();
            StaticDatabase.registerLua();
            Lua_GuideUtil.reg(XSanguoLuaEngine.Lua.L);
            XSanguoLuaEngine.Instance.Launch();
            AsyncDispatcher.CreateInstance();
            Server = new GameServer();
            Server.HeroSkills[101] = new int[] { 1001, 1002, 1003 };
            Server.Start(0);
            SessionEnv.Start(Server.Port, account);
            RoleData role = new RoleData();
            role.roleView = new RoleView { id = account, name = account, vip = 0, yuanbao = 100, completedGuides = new int[] { 11 } };
            GameDataManager.Instance.roleData = role;
            GameDataManager.Instance.pveData = new PvEData();
            GameDataManager.Instance.formationData = new FormationData();
            HeroView view = SessionEnv.Call<HeroView>(k => HeroSession.SummonHero(101, v => k(v)));
            return role.AddHero(view);
        }

        public static void Click(string name)
        {
            Assert.True(DisplayStage.Click(name), name);
        }

        /// <summary>
        /// The rows of a list whose label of that name shows that text.
        /// </summary>
        public static UERoot Row(string label, string text)
        {
            foreach (DisplayNode node in DisplayNode.GetReferenceList())
            {
                UERoot root = node as UERoot;
                UELabel lbl = root == null || root.IsDispose ? null : root.GetUI(label) as UELabel;
                if (lbl != null && lbl.Text == text && root.VisibleInTree)
                {
                    return root;
                }
            }
            return null;
        }
    }
}
