/*
 * Exercises the red-dot manager, which maps server menu notes to badges registered per type:
 * canvases shown through Visible or GameObjects set active. Notes that arrive on the main menu set
 * badges at once. Elsewhere they are recorded as open but their badges wait for
 * UpdateStateInMainState. Some menus only set flags on the game data manager or a Lua module, and
 * a form with a RedDotMenu clears its badge when shown.
 */
using com.GardeVan.Protocol;
using CommonUI.Editor.UI;
using SLua;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    public class UIRedDotTests
    {
        /// <summary>
        /// Builds a server note for one menu; clearWhenOpen defaults to off.
        /// </summary>
        static MajorUIRedPointNote Note(MajorMenu menu, bool clearWhenOpen = false)
        {
            return new MajorUIRedPointNote { menu = menu, clearWhenOpen = clearWhenOpen };
        }

        // Server notes set badges on the main menu, an opened form clears its own, and notes
        // that come elsewhere wait for the main menu.
        [Fact]
        public void NotesSetClearAndQueueBadges()
        {
            UIEnv.Reset();
            LuaState lua = UIEnv.Lua();
            RedDotManager dots = RedDotManager.Instance;
            // Badges start hidden or inactive, so the later checks show which notes turned them
            // on.
            UECanvas mail = new UECanvas { Visible = false };
            GameObject recruit = new GameObject("recruit");
            recruit.SetActive(false);
            UECanvas activity = new UECanvas { Visible = false };
            dots.RegisteRedDot(RedDotManager.TYPE_MAIL, mail);
            dots.RegisteRedDot(RedDotManager.TYPE_RECRUIT, recruit);
            dots.RegisteRedDot(RedDotManager.TYPE_ACTIVITY_ALL, activity);

            dots.UpdateStates(new[] { Note(MajorMenu.MailMenu, true), Note(MajorMenu.HeroCardMarketMenu) });
            Assert.True(mail.Visible);
            Assert.True(recruit.activeSelf);

            MFUIFormBase mailForm = new MFUIFormBase();
            mailForm.RedDotMenu = RedDotManager.TYPE_MAIL;
            mailForm.LoadFromFile(UIEnv.Toast);
            // Showing a form whose RedDotMenu is mail hides the mail badge and clears its open
            // state, because the mail note was sent with clearWhenOpen.
            mailForm.Show();
            Assert.False(mail.Visible);
            Assert.False(dots.IsOpen(RedDotManager.TYPE_MAIL));

            ScreenViewLayer.RegViews(new ScreenViewProxy<StateEmpty>("StateHero"));
            // After navigating to another screen state, notes wait: the activity type is marked
            // open but its menu flag and badge stay off.
            ScreenViewMgr.Instance.NavTo("StateHero");
            dots.UpdateStates(new[] { Note(MajorMenu.Activity), Note(MajorMenu.OpenActivityMenu), Note(MajorMenu.LadderMenu) });
            Assert.True(dots.IsOpen(RedDotManager.TYPE_ACTIVITY_ALL));
            Assert.False(dots.isMenuOpen(RedDotManager.TYPE_ACTIVITY_ALL));
            Assert.False(activity.Visible);
            // The activity and open-activity notes set flags on the game data manager, and the
            // ladder note is expected to run the month-battle module's news check once.
            Assert.True(GameDataManager.Instance.canDoUpgradeAward);
            Assert.True(GameDataManager.Instance.canDoActivityOpen);
            Assert.Equal(1.0, lua.doString("return require('script.State.StateMonthBattle.MonthBattleMainUI').newsChecks"));

            ScreenViewMgr.Instance.NavTo("StateMainMenu");
            // Back on the main menu, the waiting activity note shows its badge and sets its menu
            // flag.
            dots.UpdateStateInMainState();
            Assert.True(activity.Visible);
            Assert.True(dots.isMenuOpen(RedDotManager.TYPE_ACTIVITY_ALL));
        }

        // A clear-when-open flag is used once; flag-only menus set no badge.
        [Fact]
        public void ClearWhenOpenIsOneShot()
        {
            UIEnv.Reset();
            RedDotManager dots = RedDotManager.Instance;
            UECanvas sign = new UECanvas();
            dots.RegisteRedDot(RedDotManager.TYPE_SIGN, sign);
            dots.UpdateStates(new[] { Note(MajorMenu.SignMenu, true), Note(MajorMenu.BigDayChargeMenu, true) });
            // The first open uses up the clear-when-open flag and hides the badge. After the state
            // is set again, a second open leaves the badge visible.
            dots.UpdateStateWhenUIOpen(RedDotManager.TYPE_SIGN);
            Assert.False(sign.Visible);
            dots.UpdateState(RedDotManager.TYPE_SIGN, true);
            dots.UpdateStateWhenUIOpen(RedDotManager.TYPE_SIGN);
            Assert.True(sign.Visible);
            // The big-day charge note only sets a flag, and type 0 is not marked open.
            Assert.True(GameDataManager.Instance.canDoActivityBigDayCharge);
            Assert.False(dots.IsOpen(0));
        }
    }
}
