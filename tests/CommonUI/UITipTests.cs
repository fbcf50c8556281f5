using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.Node;
using MFUI;
using SLua;
using Xunit;

namespace Tests.CommonUI
{
    public class UITipTests
    {
        static MFUICacheToast Toast()
        {
            return UIStage.Instance.AlertLayer.GetChildAt(UIStage.Instance.AlertLayer.NumChildren - 1) as MFUICacheToast;
        }

        static string Label(MFUICacheToast toast)
        {
            return ((UELabel)toast.FindChildByName("lbl_tishiwenzi")).Text;
        }

        // A toast fades in centred, stays its delay (longer for long text), fades out and goes;
        // a new toast replaces the one on screen.
        [Fact]
        public void ToastShowsThenGoesAndIsReplaced()
        {
            UIEnv.Reset();
            Tip.Toast("hello");
            MFUICacheToast first = Toast();
            Assert.Equal("hello", Label(first));
            Assert.Equal((UIStage.SCREEN_WIDTH - 300) / 2, first.X);
            Assert.Equal(0, first.Alpha);
            PlayerLoop5();
            Assert.Equal(1, first.Alpha, 3);

            Tip.Toast("a much longer message text");
            Assert.True(first.IsDispose);
            MFUICacheToast second = Toast();
            UIEnv.Seconds(2.2f);
            Assert.False(second.IsDispose);
            UIEnv.Seconds(1f);
            Assert.True(second.IsDispose);
            Assert.Equal(0, UIStage.Instance.AlertLayer.NumChildren);
        }

        // A cached toast keeps the newest waiting message, drops a repeat, then shows it
        // at its position on the screen (mended slip: it was placed against the toast's current,
        // centred place).
        [Fact]
        public void CachedToastQueuesTheNextMessage()
        {
            UIEnv.Reset();
            MFUICacheToast toast = new MFUICacheToast();
            MFUISystem.AddToAlertLayer(toast);
            toast.Show("one", 1f);
            toast.Show("two", 1f);
            toast.Show("two", 1f);
            toast.Show("three", 1f, 100, 50);
            UIEnv.Seconds(1.3f);
            Assert.Equal("three", Label(toast));
            Assert.Equal(100, toast.X);
            Assert.Equal(50, toast.Y);
            UIEnv.Seconds(1.3f);
            Assert.True(toast.IsDispose);
        }

        // Fly text rises, reports the end of its move, then fades and goes.
        [Fact]
        public void FlyTextRisesThenGoes()
        {
            UIEnv.Reset();
            UECanvas parent = new UECanvas();
            UIStage.Instance.UILayerAddChild(parent);
            MFUIFlyText fly = new MFUIFlyText("+100", 20, 0.6f);
            fly.TextColor = 0xff0000ff;
            fly.X = 100;
            fly.Y = 200;
            int stopped = 0;
            fly.Show(parent, () => stopped++);
            Assert.Same(parent, fly.Parent);
            UIEnv.Seconds(0.7f);
            Assert.Equal(180, fly.Y, 3);
            Assert.Equal(1, stopped);
            UIEnv.Seconds(0.3f);
            Assert.True(fly.IsDispose);
            new MFUIFlyText("").Show(parent, () => stopped++);
            Assert.Equal(0, parent.NumChildren);
        }

        // The marquee scrolls one announcement across, then the next one waiting.
        [Fact]
        public void MarqueeScrollsQueuedAnnouncements()
        {
            UIEnv.Reset();
            MFUISclAnnounce marquee = MFUISclAnnounce.getInstance();
            UETextBoxHtml text = (UETextBoxHtml)marquee.FindChildByName("tbh_zoumadeng");
            marquee.Show(new AttributedString("first news"));
            marquee.Show(new AttributedString(""));
            marquee.Show(new AttributedString("second news"));
            Assert.Equal("first news", text.Text);
            Assert.Equal(600, text.X);
            // 200 wide, so 13 s from x 600 to -200.
            UIEnv.Seconds(6.5f);
            Assert.InRange(text.X, 190, 210);
            UIEnv.Seconds(7f);
            Assert.Equal("second news", text.Text);
        }

        // Bubble tips are drawn by the Lua BubbleTips module.
        [Fact]
        public void BubbleTipsGoToLua()
        {
            UIEnv.Reset();
            LuaState lua = UIEnv.Lua();
            Tip.BubbleTips("hi", 30);
            Tip.BubbleTipsSpecial("wow");
            Assert.Equal("hi|30|false|wow|true", lua.doString(
                "local s = BubbleTips.shown; return s[1].text .. '|' .. s[1].fontsize .. '|' .. tostring(s[1].special) .. '|' .. s[2].text .. '|' .. tostring(s[2].special)"));
        }

        // The skill tip fits its text (or takes the size given); the hero tip sits above its
        // target until the touch ends.
        [Fact]
        public void SkillTipAndHeroTip()
        {
            UIEnv.Reset();
            SkillTip skill = new SkillTip("<font size='20' color='ff0000ff'>Fire</font> deals 10");
            Assert.Equal(270, skill.Bounds.width);
            Assert.Equal(34, skill.Bounds.height);
            Assert.IsType<UETextBoxHtml>(skill.GetChildAt(0).GetChildAt(0));
            Assert.Equal(200, new SkillTip("x", 360, 200, 80).Bounds.width);

            UECanvas parent = new UECanvas();
            UECanvas target = new UECanvas();
            target.SetLocation(300, 400);
            parent.AddChild(target);
            MFUIHeroTip hero = new MFUIHeroTip("abcdefghijklmnopqrstuvwxyz0123");
            Assert.Equal(118, hero.Height);
            hero.Show(target);
            Assert.Same(parent, hero.Parent);
            Assert.Equal(280, hero.X);
            Assert.Equal(272, hero.Y);
            target.TouchEnd(new global::CommonUI.Events.MFTouch(0, 0));
            Assert.True(hero.IsDispose);
        }

        static void PlayerLoop5()
        {
            UnityEngine.PlayerLoop.RunFrames(5);
        }
    }
}
