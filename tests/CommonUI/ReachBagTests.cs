using CommonUI.Editor.UI;
using CommonUI.Node;
using Xunit;

namespace Tests.CommonUI
{
    // The bag, reached from the start: the main city's bag button lists the props the session
    // loaded; its buttons send the item requests, whose changes come back as server pushes.
    [Collection("GardeVan")]
    public class ReachBagTests
    {
        static void OpenBag()
        {
            BootEnv.MainCity();
            BootEnv.Run("click btn_beibao\nframes 2");
            Assert.Equal("StateBag", ScreenViewMgr.Instance.currentState);
        }

        // Items and drops: the loaded props and equips are in their bags; a chest's drops join them.
        [Fact]
        public void TheBagListsTheItemsAndAChestDropsIntoTheirBags()
        {
            OpenBag();
            Assert.Equal("Bronze Chest x3", BootEnv.Text("item_i2"));
            Assert.Equal("Equips 2", BootEnv.Text("lbl_zhuangbei"));
            Assert.Null(BootEnv.Text("btn_gengduo"));
            BootEnv.Run("click item_i2\nclick btn_shiyong");
            BootEnv.Until(() => BootEnv.Text("lbl_tishi") == "Opened Bronze Chest x1");
            // The drop is the fifth prop, on the next page of the paged grid.
            BootEnv.Run("click btn_gengduo");
            Assert.Equal("Ingot Pouch x5", BootEnv.Text("item_i6"));
            Assert.Equal("Equips 3", BootEnv.Text("lbl_zhuangbei"));
            Assert.Equal("E100", GameDataManager.Instance.equipData.items[2].equipView.templateId);
            Assert.Equal("Owned 2", BootEnv.Text("lbl_shuliang"));
            // A second visit pages on too.
            BootEnv.Run("click btn_guanbi\nclick btn_beibao\nframes 2\nclick btn_gengduo");
            Assert.Equal("Ingot Pouch x5", BootEnv.Text("item_i6"));
            // The old "more" buttons go with the bag.
            BootEnv.Run("click btn_guanbi");
            Assert.DoesNotContain(DisplayNode.GetReferenceList(), n => !n.IsDispose && n.Name == "btn_gengduo");
        }

        // Item requests: a sale beyond the count is refused and the reason shown (mended slip: sale
        // handed its exception callback nowhere, ItemSession.cs:37); a sale goes through.
        [Fact]
        public void TheBagSellsThroughTheItemFacet()
        {
            OpenBag();
            BootEnv.Run("click item_i1\ntype tbx_shuliang 99\nclick btn_chushou");
            BootEnv.Until(() => BootEnv.Text("lbl_tishi") == "code 8: not enough of item i1");
            BootEnv.Run("type tbx_shuliang 4\nclick btn_chushou");
            BootEnv.Until(() => BootEnv.Text("lbl_tishi") == "Sold Ingot Pouch x4");
            Assert.Equal("Ingot Pouch x6", BootEnv.Text("item_i1"));
        }

        // Server pushes: a use changes the prop's count and the ingots through the observer; the
        // ingots zoom in and out, and the label goes back in place.
        [Fact]
        public void AUseComesBackAsServerPushes()
        {
            OpenBag();
            BootEnv.Run("click item_i1\ntype tbx_shuliang 10\nclick btn_shiyong");
            BootEnv.Until(() => BootEnv.Text("lbl_yuanbao") == "Ingots 200");
            Assert.Null(BootEnv.Text("item_i1"));
            Assert.Equal(200, GameDataManager.Instance.roleData.roleView.yuanbao);
            Assert.Null(GameDataManager.Instance.itemData.GetItemById("i1"));
            DisplayNode label = DisplayStage.Find("lbl_yuanbao");
            Assert.IsType<UECanvasEx>(label.Parent);
            BootEnv.Run("frames 100");
            Assert.IsType<UERoot>(label.Parent);
        }

        // A reply that comes after its session ended runs nothing: a chest's drops that came after
        // an account switch went into the cleared bag and threw.
        [Fact]
        public void AReplyAfterAnAccountSwitchIsDropped()
        {
            OpenBag();
            string log = SessionEnv.CaptureUntil(() => BootEnv.Run("click item_i2\nclick btn_shiyong\nframes 1\naccount demo"), "OnLoginSuc");
            Assert.DoesNotContain("AsyncDispatcher", log);
        }
    }
}
