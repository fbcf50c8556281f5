using CommonUI.Node;
using MFUI;
using SLua;
using UnityEngine;

namespace Tests.CommonUI
{
    /// <summary>
    /// A fresh scene and data folder, an empty MFUI stage on the main menu, and (when asked) the
    /// Lua engine on the shipped scripts.
    /// </summary>
    public static class UIEnv
    {
        public const string Toast = "/ui_edit/xml/xSanguo/tanchuang/ui_tankuang_xitongtishi.gui.xml";

        public static string Reset()
        {
            string dir = DataEnv.Reset();
            MFUIFormManager.Instance.Dispose();
            MFUIDropManager.GetInstance().Dispose();
            UETutoialSystem.GetInstance().EndTutoial();
            Tip.Dispose();
            MFUISclAnnounce.Instance = null;
            foreach (DisplayNode layer in new DisplayNode[] { UIStage.Instance.HUDLayer, UIStage.Instance.UILayer, UIStage.Instance.AlertLayer })
            {
                layer.RemoveAllChildren(true);
            }
            RedDotManager.Instance.Clear();
            ScreenViewLayer.RegViews(new ScreenViewProxy<StateMainMenu>("StateMainMenu"));
            ScreenViewMgr.Instance.NavTo("StateMainMenu");
            return dir;
        }

        public static LuaState Lua()
        {
            return LuaEngine.Start(LuaEngine.ShippedRoot);
        }

        public static void Seconds(float seconds)
        {
            PlayerLoop.RunFrames((int)(seconds * 30) + 1);
        }
    }
}
