using System.Linq;
using CommonUI.Editor.UI;
using CommonUI.Node;
using MFUI;
using SLua;
using Xunit;

namespace Tests.CommonUI
{
    public class UIGuideTests
    {
        // A form root at (200,100) holding btn_ok at (10,20), 60x30, and btn_back.
        static UECanvas Root()
        {
            UECanvas root = new UECanvas();
            root.SetLocation(200, 100);
            root.setSize(400, 300);
            UIStage.Instance.UILayerAddChild(root);
            foreach (string name in new[] { "btn_ok", "btn_back" })
            {
                UETextButton btn = new UETextButton();
                btn.Name = name;
                btn.EditName = name;
                btn.SetLocation(10, 20);
                btn.setSize(60, 30);
                root.AddChild(btn);
            }
            return root;
        }

        static LuaState Start()
        {
            UIEnv.Reset();
            DataEnv.Role();
            LuaState lua = UIEnv.Lua();
            // As BindCustom does before the main script: the Lua module then extends the binding.
            Lua_GuideUtil.reg(lua.L);
            lua.doString("package.loaded['script.State.StateGuide.GuideUtil'] = nil; require 'script.State.StateGuide.GuideUtil'");
            return lua;
        }

        // Guide rows from Lua run step by step (a control, then a rectangle); the last one
        // completes the guide, so it is not needed again.
        [Fact]
        public void GuideRunsStepsAndCompletes()
        {
            LuaState lua = Start();
            UECanvas root = Root();
            Assert.Equal(11, GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_SKILL"));
            Assert.False(GuideUtil.IsRepeatStoryWhenPvEFailed());
            Assert.True(GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL"));

            lua.doString("rows = { { 'btn_ok', 'tip_ok', 1, 4, 5, 0, 'Tap OK' }, { 'area', 3, 4, 100, 50, 80, 40, 'Tap here' } }");
            GuideUtil.drawByMainUI(root, root, lua.getTable("rows"), true, "11", new float[] { 10, 0 });
            UETutoialRenderLayer layer = (UETutoialRenderLayer)DisplayStage.Find("tutoial_layer");
            Assert.Same(UIStage.Instance.AlertLayer, layer.Parent);
            Assert.Equal("Tap OK", layer.Tip.Text);
            Assert.Equal(215, layer.HotArea.LocalToGlobal(new global::CommonUI.Gemo.Point2D(0, 0)).x, 1);

            Assert.True(DisplayStage.Click("btn_ok"));
            Assert.Equal("Tap here", layer.Tip.Text);
            Assert.Equal(310, layer.HotArea.LocalToGlobal(new global::CommonUI.Gemo.Point2D(0, 0)).x, 1);
            Assert.Equal(UETutoialRenderLayer.CompmentDirection.DOWN, layer.Direction);

            Assert.True(DisplayStage.Click(UETutoialRenderLayer.HOT_AREA_NAME));
            Assert.Null(DisplayStage.Find(UETutoialRenderLayer.HOT_AREA_NAME));
            Assert.True(layer.IsDispose);
            Assert.Contains(11, GameDataManager.Instance.roleData.roleView.completedGuides);
            Assert.False(GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL"));
            GuideUtil.CompleteGuide4Obj(11);
            Assert.Single(GameDataManager.Instance.roleData.roleView.completedGuides);
        }

        // A back-button guide drawn through the Lua module; rows with a figure show it until
        // the end; a short row aborts and keeps the running guide; runtime battles need no guide.
        [Fact]
        public void LuaButtonGuideFigureAndShortRows()
        {
            LuaState lua = Start();
            UECanvas root = Root();
            GuideUtil.drawBtnBackGuide(root);
            Assert.NotNull(DisplayStage.Find(UETutoialRenderLayer.HOT_AREA_NAME));
            Assert.True(DisplayStage.Click("btn_back"));
            Assert.Null(DisplayStage.Find(UETutoialRenderLayer.HOT_AREA_NAME));

            // A figure guide drawn over a running guide keeps its figure.
            GuideUtil.drawBtnBackGuide(root);
            lua.doString("rows = { { 'btn_ok', 'tip_ok', 0, 4, 0, 0, 'Tap', 0, 0, 2, 5, 5 } }\nshort = { { 'btn_ok', 'x', 0 } }");
            GuideUtil.drawMultipleUIGuide(root, root, lua.getTable("rows"), false);
            Assert.Equal(true, lua.doString("return DataManager.role.ShowChenXiao"));
            GuideUtil.draw(root, root, lua.getTable("short"), true);
            Assert.NotNull(DisplayStage.Find(UETutoialRenderLayer.HOT_AREA_NAME));
            Assert.Equal("Tap", BootEnv.Text(UETutoialRenderLayer.TIP_NAME));
            Assert.True(DisplayStage.Click("btn_ok"));
            Assert.Equal(false, lua.doString("return DataManager.role.ShowChenXiao"));

            Util.BattleMgr.isRunTimeBattle = true;
            Assert.False(GuideUtil.NeedGuide(99));
            Util.BattleMgr.isRunTimeBattle = false;
            Assert.True(GuideUtil.NeedGuide(99));
        }
    }
}
