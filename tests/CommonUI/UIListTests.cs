/*
 * Exercises the virtual scrolling grid and its Lua-fed variant. The grid creates item nodes
 * through an adapter only for the rows in view of a scroll pane, while the Lua variant takes its
 * adapter and data from Lua tables. Shown lists the sorted names of the pane container's children,
 * so each check sees which data items are laid out at that moment.
 */
using System.Collections.Generic;
using System.Linq;
using CommonUI.Editor.UI;
using CommonUI.Node;
using SLua;
using Xunit;

namespace Tests.CommonUI
{
    public class UIListTests
    {
        // Items 50x50 named after their data.
        class Adapter : MFUICollectionAdapter<int>
        {
            public override DisplayNode CreateItem()
            {
                UECanvas item = new UECanvas();
                item.setSize(50, 50);
                return item;
            }

            public override void ParseData(DisplayNode item, int data, int dataIndex)
            {
                // Naming by data lets the tests tell which data values are on screen.
                item.Name = "item" + data;
            }
        }

        static UEScrollPan Pan(float width, float height)
        {
            UEScrollPan pan = new UEScrollPan();
            pan.setSize(width, height);
            MFUI.UIStage.Instance.UILayerAddChild(pan);
            return pan;
        }

        static string Shown(UEScrollPan pan)
        {
            // Sorted so the result does not depend on the order items were added.
            return string.Join(",", pan.GetmContainer().GetChildren().Select(n => n.Name).OrderBy(n => n));
        }

        // The virtual grid shows only the cells in view, follows the scroll and new data.
        [Fact]
        public void ScrollGridShowsCellsInView()
        {
            UIEnv.Reset();
            UEScrollPan pan = Pan(100, 100);
            MFUIVScrollGrid<int> grid = new MFUIVScrollGrid<int>();
            grid.ColumnNum = 2;
            grid.Init(Enumerable.Range(0, 9).ToList(), new Adapter(), pan);
            // With 2 columns of 50x50 items and a 100-high pane, rows 0 and 1 are in view, which
            // are items 0 to 3. Nine items make 5 rows, so the content is 5 * 50 = 250 high.
            Assert.Equal("item0,item1,item2,item3", Shown(pan));
            Assert.Equal(250, pan.ContentHeight);

            pan.ScrollTo(0, 150);
            // Scrolled to 150, the view covers y 150 to 250: row 3 (items 6, 7) and row 4 (item
            // 8). item7 is column 1 of row 3, so it sits at (50, 150).
            Assert.Equal("item6,item7,item8", Shown(pan));
            Assert.Equal(50, DisplayStage.Find("item7").X);
            Assert.Equal(150, DisplayStage.Find("item7").Y);

            // New data replaces every cell, and RemoveAll leaves the container empty.
            grid.ResetData(new List<int> { 20, 21, 22 });
            Assert.Equal("item20,item21,item22", Shown(pan));
            grid.RemoveAll();
            Assert.Equal("", Shown(pan));
        }

        // The Lua-fed grid takes its items and data from Lua tables.
        [Fact]
        public void LuaGridTakesAdapterAndDataFromLua()
        {
            UIEnv.Reset();
            LuaState lua = UIEnv.Lua();
            lua.doString(@"
pool, parsed = {}, {}
adapter = {}
function adapter:CreateItem() return table.remove(pool, 1) end
function adapter:ParseData(item, data, index) parsed[#parsed + 1] = data .. '@' .. index end
function fill(...) for _, n in ipairs({ ... }) do pool[#pool + 1] = n end end
data = { 'a', 'b', 'c' }");
            // Five 50x50 canvases go into the Lua pool in order, and Lua's CreateItem hands them
            // out from its front.
            List<DisplayNode> items = Enumerable.Range(0, 5).Select(i => (DisplayNode)new Adapter().CreateItem()).ToList();
            lua.getFunction("fill").call(items.Cast<object>().ToArray());
            UEScrollPan pan = Pan(50, 200);

            // ParseDataFromLua turns the Lua array into a list of its values in order.
            Assert.Equal(new List<object> { "a", "b", "c" }, GridLuaHelper.ParseDataFromLua(lua.getTable("data")));
            MFUIVScrollGridLua grid = new MFUIVScrollGridLua();
            grid.InitGridLua(lua.getTable("adapter"), lua.getTable("data"), pan);
            // ParseData gets zero-based indexes. The 50x200 pane fits all three 50-high items, so
            // three nodes are made.
            Assert.Equal("a@0,b@1,c@2", lua.doString("return table.concat(parsed, ',')"));
            Assert.Equal(3, pan.GetmContainer().NumChildren);

            grid.InitGrid(lua.getTable("adapter"), new List<string> { "x", "y" }, pan);
            Assert.Equal("a@0,b@1,c@2,x@0,y@1", lua.doString("return table.concat(parsed, ',')"));
            // The second init takes its data from a C# list. The first init used pool canvases 0
            // to 2 and the second takes 3 and 4, so the container's second child is the fifth
            // canvas.
            Assert.Same(items[4], pan.GetmContainer().GetChildAt(1));
        }
    }
}
