/*
 * Exercises the form base class with Lua listeners: the order of lifecycle hooks, which stage
 * layer a form goes on, the scale-in and scale-out of centred popups, how the form manager stacks
 * full-screen forms and lists popups, and click-to-close with the help button. Each test resets
 * the shared environment and a fresh Lua state. It then runs the Hooks chunk so every hook appends
 * its name to the Lua table log, and reads log back joined by commas.
 */
using CommonUI.Node;
using CommonUI.UI;
using MFUI;
using SLua;
using Xunit;

namespace Tests.CommonUI
{
    public class UIFormTests
    {
        /// <summary>
        /// Defines one Lua function per hook name. Each records its name in log, so the joined log
        /// shows which hooks ran and in what order.
        /// </summary>
        const string Hooks = @"
log = {}
hooks = {}
for _, name in ipairs({ 'Init', 'OnInit', 'OnShow', 'OnResume', 'OnPause', 'OnClose', 'OnDispose' }) do
    hooks[name] = function(self) log[#log + 1] = name end
end";

        /// <summary>
        /// Builds a form from the Toast layout with the hooks table as listener. Full-screen forms
        /// keep their default layer and the rest go to the UI layer. center goes to LoadFromFile,
        /// and the popup test relies on it to centre the root.
        /// </summary>
        static MFUIFormBase Form(LuaState lua, bool fullScreen, bool center = false)
        {
            MFUIFormBase form = new MFUIFormBase();
            form.IsFullScreen = fullScreen;
            if (!fullScreen)
            {
                form.layer = FormLayer.FORM_LAYER_UI;
            }
            form.SetLuaListener(lua.getTable("hooks"));
            form.LoadFromFile(UIEnv.Toast, center);
            return form;
        }

        // A form opens and closes with its Lua hooks; one without a layout asks Lua's Init.
        [Fact]
        public void FormOpensAndClosesWithLuaHooks()
        {
            UIEnv.Reset();
            LuaState lua = UIEnv.Lua();
            lua.doString(Hooks);
            MFUIFormBase form = Form(lua, true);
            form.Show();
            Assert.Same(UIStage.Instance.HUDLayer, form.Parent);
            Assert.Equal(MFUIFormBase.State.FORM_STATE_RUNNING, form.formState);
            Assert.NotNull(form.root.GetUI("lbl_tishiwenzi"));
            form.Close();
            Assert.True(form.IsDispose);
            // A form loaded from a layout calls OnInit, not Init. Closing runs OnPause before
            // OnClose and OnDispose, and OnResume is not called here.
            Assert.Equal("OnInit,OnShow,OnPause,OnClose,OnDispose", lua.doString("return table.concat(log, ',')"));

            lua.doString("log = {}");
            // A form with no layout: showing it calls Lua's Init in place of OnInit.
            MFUIFormBase bare = new MFUIFormBase();
            bare.SetLuaListener(lua.getTable("hooks"));
            int closed = 0;
            bare.eventClose = f => closed++;
            bare.Show();
            // Hide runs OnPause, OnClose and eventClose once but, unlike Close, no OnDispose, as
            // the log check shows.
            bare.Hide();
            Assert.False(bare.Visible);
            Assert.Equal(1, closed);
            Assert.Equal("Init,OnShow,OnPause,OnClose", lua.doString("return table.concat(log, ',')"));
        }

        // A popup darkens the stage, scales in (then tells its listeners) and scales out.
        [Fact]
        public void PopupHasMaskAndScalesInAndOut()
        {
            UIEnv.Reset();
            LuaState lua = UIEnv.Lua();
            // shown counts calls to onShown, which is added to the popup's show-complete
            // listeners.
            lua.doString(Hooks + "\nshown = 0\nfunction onShown() shown = shown + 1 end");
            MFUIFormBase popup = Form(lua, false, true);
            popup.AddOpacity();
            // The expected mask colour of 200 after both calls means the second AddOpacity does
            // not change the mask made by the first.
            popup.AddOpacity(0x11223344);
            Assert.Equal(200u, popup.maskLayer.Layout.Color);
            // The mask spans the screen width plus the stage offset on both sides.
            Assert.Equal(UIStage.SCREEN_WIDTH + UIStage.Instance.StageOffsetX * 2, popup.maskLayer.Width);
            popup.ShowCompleteEvents.Add(lua.getFunction("onShown"));

            popup.Show();
            Assert.Same(UIStage.Instance.UILayer, popup.Parent);
            Assert.True(MFUIFormManager.Instance.HasUIOpened());
            DisplayNode anchor = popup.root.Parent;
            // The centred root sits at x -150 under an anchor node. The scale-in grows the anchor
            // from 0.1 to 1 within 0.5 seconds.
            Assert.Equal(-150, popup.root.X);
            Assert.Equal(0.1f, anchor.ScaleX, 3);
            UIEnv.Seconds(0.5f);
            Assert.Equal(1f, anchor.ScaleX, 3);
            // The show-complete listener runs once, when the scale-in ends; Lua numbers come back
            // as double.
            Assert.Equal(1.0, lua["shown"]);

            popup.Close();
            // Close disables input and leaves the opened list at once. Disposal waits for the
            // scale-out, which 0.4 seconds covers, and the listener is not called again.
            Assert.False(popup.Enable);
            Assert.False(MFUIFormManager.Instance.HasUIOpened());
            UIEnv.Seconds(0.4f);
            Assert.True(popup.IsDispose);
            Assert.Equal(1.0, lua["shown"]);
        }

        // HUD forms stack (the one below pauses and resumes), popups list, Dispose closes all.
        [Fact]
        public void ManagerKeepsHudStackAndPopupsAndDisposeClosesThem()
        {
            UIEnv.Reset();
            LuaState lua = UIEnv.Lua();
            lua.doString(Hooks);
            MFUIFormBase a = Form(lua, true);
            MFUIFormBase b = Form(lua, true);
            MFUIFormBase popup = Form(lua, false);
            a.Show();
            b.Show();
            // Showing a second full-screen form hides and stops the one below it.
            Assert.False(a.Visible);
            Assert.Equal(MFUIFormBase.State.FORM_STATE_STOPED, a.formState);
            Assert.Equal(new[] { a, b }, MFUIFormManager.Instance.mHUDStack);

            b.Close();
            // Closing the top form pops it and shows and resumes the one below.
            Assert.True(a.Visible);
            Assert.Equal(MFUIFormBase.State.FORM_STATE_RUNNING, a.formState);
            Assert.Equal(new[] { a }, MFUIFormManager.Instance.mHUDStack);

            popup.Show();
            // Dispose closes both the stacked form and the open popup and empties the stack.
            MFUIFormManager.Instance.Dispose();
            Assert.True(a.IsDispose && popup.IsDispose);
            Assert.Empty(MFUIFormManager.Instance.mHUDStack);
            Assert.False(MFUIFormManager.Instance.HasUIOpened());
        }

        // A click on a click-to-close form closes it; its help button opens the help page in Lua.
        [Fact]
        public void ClickCloseAndHelpButton()
        {
            string dir = UIEnv.Reset();
            LuaState lua = UIEnv.Lua();
            string layout = dir + "/help.gui.xml";
            // A 200x100 root holding one button named btn_bangzhu, the name the help handling is
            // expected to find.
            TestEnv.Write(layout, "<com.g2d.studio.ui.edit.gui.UERoot width='200' height='100'>"
                + "<com.g2d.studio.ui.edit.gui.UEButton name='btn_bangzhu' width='40' height='40' /></com.g2d.studio.ui.edit.gui.UERoot>");
            MFUIFormBase form = new MFUIFormBase();
            form.Name = "form_help";
            form.IsFullScreen = false;
            form.IsClickClose = true;
            form.LoadFromFile(layout);
            form.Show();

            // Clicking the help button turns off clicks on the 3D formation manager and has the
            // Lua help page record the layout path as current. Clickable is restored at the end
            // because the manager is shared with later tests.
            Assert.True(DisplayStage.Click("btn_bangzhu"));
            Assert.False(Formation3DManager.Instance.Clickable);
            Assert.Equal(layout, lua.doString("return require('script.common.HelpInfoUI').current"));
            // A click on the form itself, not its button, closes and disposes it because
            // IsClickClose is set.
            Assert.True(DisplayStage.Click("form_help"));
            Assert.True(form.IsDispose);
            Formation3DManager.Instance.Clickable = true;
        }
    }
}
