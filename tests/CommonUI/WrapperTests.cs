using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SLua;
using Xunit;

namespace Tests.CommonUI
{
    // The engine shares the plug-in's LuaFactory with 003.
    [Collection("GardeVan")]
    public class WrapperTests
    {
        const string Probe = @"
function find(path)
  local t = _G
  for p in path:gmatch('[^.]+') do
    if type(t) ~= 'table' then return nil end
    t = t[p]
  end
  return t
end
function kind(path)
  local t = find(path)
  if type(t) ~= 'table' then return 'missing' end
  return getmetatable(t) and 'class' or 'table'
end
function has(path, member)
  local ok, v = pcall(function() return find(path)[member] end)
  return ok and v ~= nil
end";

        // The generated wrappers (plain registrations are not LuaObjects), with the Lua name each
        // registers: the wrapper's name after Lua_, underscores read as dots (a generic List`1 of T
        // registers as List_T).
        static IEnumerable<Type> Wrappers()
        {
            return typeof(XSanguoLuaEngine).Assembly.GetTypes()
                .Where(t => t.Name.StartsWith("Lua_") && typeof(LuaObject).IsAssignableFrom(t) && t.GetMethod("reg", new[] { typeof(IntPtr) }) != null);
        }

        static string LuaName(Type wrapper)
        {
            return wrapper.Name.Substring(4).Replace('_', '.').Replace(".1.", "_");
        }

        // A method a wrapper adds to its type (not a property accessor, constructor or operator).
        static string AMethod(Type wrapper)
        {
            return wrapper.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
                .Where(m => m.ReturnType == typeof(int) && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(IntPtr))
                .Select(m => m.Name)
                .FirstOrDefault(n => n != "constructor" && !n.StartsWith("get_") && !n.StartsWith("set_") && !n.StartsWith("op_") && !n.EndsWith("_s"));
        }

        // After the engine starts, each wrapped type stands under its name (in the client's
        // state, or for the battle types in the battle factory's), and reaches its parent's methods.
        [Fact]
        public void EveryWrapperRegistersWithItsParent()
        {
            string root = LuaEngine.Root();
            LuaState lua = LuaEngine.Start(root);
            lua.doString(Probe);
            var factory = new XSGLuaFactory { Root = root };
            factory.Init();
            File.WriteAllText(Path.Combine(factory.Root, "probe.lua"), Probe);
            var battle = factory.Load("probe");
            Dictionary<string, Type> byName = Wrappers().ToDictionary(LuaName);
            var missing = new List<string>();
            var noParent = new List<string>();
            int checkedParents = 0;
            foreach (KeyValuePair<string, Type> w in byName)
            {
                // Enums stand as tables of numbers, classes as tables with a metatable.
                Type t = LuaTypeRegistration.findType(w.Key);
                string want = t != null && t.IsEnum ? "table" : "class";
                bool client = (string)lua.getFunction("kind").call(w.Key) == want;
                bool inBattle = (string)battle.GetFunction("kind").Call(w.Key) == want;
                if (!client && !inBattle)
                {
                    missing.Add(w.Key);
                    continue;
                }
                Type parentWrapper;
                string member;
                if (t == null || t.BaseType == null || !byName.TryGetValue(t.BaseType.FullName.Replace('+', '.'), out parentWrapper) || (member = AMethod(parentWrapper)) == null)
                {
                    continue;
                }
                checkedParents++;
                bool reached = client ? (bool)lua.getFunction("has").call(w.Key, member) : (bool)battle.GetFunction("has").Call(w.Key, member);
                if (!reached)
                {
                    noParent.Add(w.Key + "." + member);
                }
            }
            Assert.Empty(missing);
            Assert.Empty(noParent);
            Assert.True(byName.Count > 120, "wrappers: " + byName.Count);
            Assert.True(checkedParents > 15, "parents checked: " + checkedParents);
        }

        // Scripts make objects of each kind (data, config, protocol view, form, Lua screen,
        // engine template), call their methods and get and set their properties.
        [Fact]
        public void MembersWorkThroughTheWrappers()
        {
            UIEnv.Reset();
            LuaState lua = UIEnv.Lua();
            lua.doString(@"
f = Formation()
f.index = 2
f.CurrMaxHeroNum = 3
none, valid = f:IsNoneHeros(), f.ValidPosNum
Constants.COLOR_RED = 255
red, itemPath = Constants.COLOR_RED, Constants.PATH_ICON_ITEM
help = HelperConfig.GetHelperContent(HelperConfig.ID_PVP_OVO)
movie = com.GardeVan.Protocol.FightMovieView()
movie.fightMovie = { 1, 2, 255 }
movie.isWin = 1
icon = MFUIIcon72()
icon.Num = 9
icon.XuanzhongGouShow = true
picked = icon.XuanzhongGouShow
stars = icon:GetStars()
unit = CommonAI.Zone.UnitInfo()
unit.ID = 7
unit.HealthPoint = 500
unitID = unit:GetID()");
            Formation f = (Formation)lua["f"];
            Assert.Equal(2, f.index);
            Assert.Equal(3, f.CurrMaxHeroNum);
            Assert.Equal(true, lua["none"]);
            Assert.Equal(3.0, lua["valid"]);
            Assert.Equal(255u, Constants.COLOR_RED);
            Assert.Equal("/icons/item/", lua["itemPath"]);
            Assert.StartsWith("One on one", (string)lua["help"]);
            com.GardeVan.Protocol.FightMovieView movie = (com.GardeVan.Protocol.FightMovieView)lua["movie"];
            Assert.Equal(new byte[] { 1, 2, 255 }, movie.fightMovie);
            Assert.Equal(1, movie.isWin);
            MFUIIcon72 icon = (MFUIIcon72)lua["icon"];
            Assert.Equal("9", icon.mLblNum.Text);
            Assert.True(icon.img_gou.Visible);
            Assert.Equal(true, lua["picked"]);
            Assert.Equal(5, ((global::CommonUI.Editor.UI.UEImageBox[])lua["stars"]).Length);
            Assert.Equal(7.0, lua["unitID"]);
            Assert.Equal(500, ((CommonAI.Zone.UnitInfo)lua["unit"]).HealthPoint);
            Constants.COLOR_RED = 0xFF0000FF;
        }

        // On the battle side: the factory's scripts drive a zone unit through its wrapper
        // (timers, HP, the bag, field sync with a ushort mask).
        [Fact]
        public void BattleScriptsDriveAUnit()
        {
            var world = new Tests.GardeVanCommon.World();
            CommonAI.Zone.Instance.InstanceUnit unit = world.Add(world.Unit(9101, 500), 1, 2);
            var factory = new XSGLuaFactory { Root = LuaEngine.Root() };
            factory.Init();
            File.WriteAllText(Path.Combine(factory.Root, "drive.lua"), @"
function drive(u)
  u:SetInvincibleTimeMS(1000)
  u:AddHP(-100)
  local safe = u.IsInvincible and u.CurrentHP
  u:ClearInvincible()
  u:AddHP(-100)
  u.MaxHP = 800
  local slot = u:AddItemToInventory(5, 0, 3)
  u:syncFields(65535)
  u.Z = 1.5
  return safe, u.CurrentHP, u.MaxHP, slot
end");
            object[] r = (object[])factory.Load("drive").GetFunction("drive").Call(unit);
            Assert.Equal(new object[] { 500.0, 400.0, 800.0, 0.0 }, r);
            Assert.Equal(400, unit.CurrentHP);
            Assert.Equal(800, unit.MaxHP);
            Assert.Equal(1.5f, unit.Z);
            world.Tick();
            Assert.Equal(800, world.Of<CommonAI.Zone.UnitFieldChangedEvent>().First().MaxHP);
        }

        // Overloads picked by argument count and by type, params arrays, delegates added
        // and removed with += and -=, and enums as numbers.
        [Fact]
        public void OverloadsParamsDelegatesAndEnums()
        {
            UIEnv.Reset();
            LuaState lua = UIEnv.Lua();
            lua.doString(@"
pve = PvEData()
pve:GenerateTestData()
all, chapter1, chapter2 = pve:GetTotalStar(), pve:GetTotalStar(0, 1), pve:GetTotalStar(1, 2)
root = CommonUI.Node.DisplayNode('root')
a, b = CommonUI.Node.DisplayNode('a'), CommonUI.Node.DisplayNode('b')
root:AddChild(a)
root:AddChild(b)
root:RemoveChild('a', true)
root:RemoveChild(b, true)
left = root.NumChildren
screen = { entered = 0 }
function screen:OnEnter(view) self.entered = self.entered + 1; self.view = view end
ScreenViewLayer.RegViews(ScreenViewLuaProxy('LuaScreen', screen))
ScreenViewMgr.Instance:NavToWithArgs('LuaScreen', 1, 'two', true)
fd = FormationData()
changes = 0
local function counted(f) changes = changes + 1 end
fd.OnFormationChange = { '+=', counted }
line = Formation()
fd:UpdateHeroPos(line, 'h1', 3)
fd.OnFormationChange = { '-=', counted }
fd:UpdateHeroPos(line, 'h2', 4)
hard = Constants.PvEDifficultyType.DIFF_HERO");
            Assert.Equal(6.0, lua["all"]);
            Assert.Equal(6.0, lua["chapter1"]);
            Assert.Equal(0.0, lua["chapter2"]);
            Assert.Equal(0.0, lua["left"]);
            Assert.Equal(1.0, lua.doString("return screen.entered"));
            ScreenViewLua view = (ScreenViewLua)lua.doString("return screen.view");
            Assert.Equal(new object[] { 1.0, "two", true }, view.args);
            Assert.Equal(1.0, lua["changes"]);
            Formation line = (Formation)lua["line"];
            Assert.Equal("h1", line.GetFormationPos(Constants.HeroPositionType.Pos3).heroId);
            Assert.Equal("h2", line.GetFormationPos(Constants.HeroPositionType.Pos4).heroId);
            Assert.Equal(2.0, lua["hard"]);
        }

        // Slips: byte[] and int[] fields take Lua tables (not only arrays from C#), and
        // WaitForSeconds finds YieldInstruction registered as its parent.
        [Fact]
        public void ArraysFromTablesAndYieldInstruction()
        {
            HeroData hero = HeroEnv.Start("wrap1");
            HeroInfoUI ui = new HeroInfoUI(hero, (byte)HeroInfoUI.TAB_HEROVALUE);
            ui.Show();
            TabUIHeroValue tab = (TabUIHeroValue)global::CommonUI.Node.DisplayStage.Find("TabUIHeroValue");
            LuaState lua = XSanguoLuaEngine.Lua;
            lua["tab"] = tab;
            lua.doString(@"
tab.previousPropValues = { 10, 20, 30 }
ladder = com.GardeVan.Protocol.MonthBattleMovieView()
ladder.fightMovie = { 7, 8 }
ladder.ladderScore = 12
wait = UnityEngine.WaitForSeconds(0.5)
yieldKind = type(UnityEngine.YieldInstruction) == 'table' and getmetatable(UnityEngine.YieldInstruction) ~= nil");
            Assert.Equal(new[] { 10, 20, 30 }, tab.previousPropValues);
            var ladder = (com.GardeVan.Protocol.MonthBattleMovieView)lua["ladder"];
            Assert.Equal(new byte[] { 7, 8 }, ladder.fightMovie);
            Assert.Equal(12, ladder.ladderScore);
            Assert.IsType<UnityEngine.WaitForSeconds>(lua["wait"]);
            Assert.Equal(true, lua["yieldKind"]);
            ui.Close();
        }

        // A session class through its wrapper: a faction copy fight starts, reports its monsters
        // (an array from a Lua table) and its result, and its record comes back.
        [Fact]
        public void FactionSessionThroughScripts()
        {
            SessionEnv.Connect("faction1");
            LuaState lua = LuaEngine.Start(LuaEngine.ShippedRoot);
            lua["m"] = new com.GardeVan.Protocol.MonsterView { templateId = 301, hp = 40 };
            lua.doString(@"
FactionSession.StartChallenge(function(r)
  started = true
  FactionSession.EndChallenge({ m }, true, false, 2, function()
    FactionSession.getBattleMovie(1, 0, true, false, function(movie) won, stars = movie.isWin, movie.starCount end)
  end, function(e) failed = tostring(e) end)
end, function(e) failed = tostring(e) end)");
            Assert.True(UnityEngine.PlayerLoop.RunUntil(() => lua["stars"] != null || lua["failed"] != null));
            Assert.Null(lua["failed"]);
            Assert.Equal(true, lua["started"]);
            Assert.Equal(1.0, lua["won"]);
            Assert.Equal(2.0, lua["stars"]);
        }

        // A form through its wrapper: the hero list a script opens with its own pick and filter
        // functions lists the role's heroes it lets through, and a tapped row goes back to the script.
        [Fact]
        public void HeroListPicksForTheScript()
        {
            HeroEnv.Start("forms1");
            LuaState lua = XSanguoLuaEngine.Lua;
            lua.doString(@"
list = HeroViewUI()
list:ShowSelect(1, function(h) picked = h end, function(h) return h.heroConfig.ID ~= 103 end)
");
            HeroViewUI list = (HeroViewUI)lua["list"];
            var expected = GameDataManager.Instance.roleData.heroList.Where(h => h.heroConfig.ID != 103).Select(h => h.heroConfig.Name).ToList();
            var cells = expected.Select((h, i) => (HeroViewCell)global::CommonUI.Node.DisplayStage.Find("HeroViewCell#" + (i + 1))).ToList();
            var names = cells.Select(c => ((global::CommonUI.Editor.UI.UELabel)c.FindChildByName("ui_wujiang_liebiao_tiao").FindChildByName("lbl_mingzi")).Text).ToList();
            Assert.Equal(expected, names);
            Assert.Null(global::CommonUI.Node.DisplayStage.Find("HeroViewCell#" + (expected.Count + 1)));
            Assert.Contains("Guan Yu", names);
            Assert.True(global::CommonUI.Node.DisplayStage.Click("HeroViewCell"));
            Assert.Same(cells[0].data, lua["picked"]);
            Assert.Null(list.Parent);
        }
    }
}
