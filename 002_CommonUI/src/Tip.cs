/*
 * Provides static helpers for transient messages. Toast keeps a single MFUICacheToast and replaces
 * it with a fresh one on every call. ToastUI puts any node on the alert layer, and the bubble-tip
 * methods forward their arguments to Lua functions.
 */
using MFUI;
using CommonUI.Node;
using MFUI.extend;
using CommonUI.Gemo;
using SLua;

public class Tip
{
    private static MFUICacheToast mCurrToast;

    /// <summary>
    /// This only clears the static reference and leaves any displayed toast in place.
    /// </summary>
    public static void Dispose()
    {
        mCurrToast = null;
    }

    public static void Toast(string msg)
    {
        // Uses the same 2 s default as MFUICacheToast.DELAY_SECS, with centred placement.
        Tip.Toast(msg, 2.0f, 0, 0);
    }

    public static void ToastUI(DisplayNode node)
    {
        if (node != null)
        {
            MFUISystem.AddToAlertLayer(node);
        }
    }

    public static void Toast(string msg, float delay, float x = 0, float y = 0)
    {
        if (string.IsNullOrEmpty(msg))
        {
            return;
        }

        try
        {
            // The previous toast is detached and disposed first, so a new message replaces the
            // current one instead of waiting behind it.
            if (mCurrToast != null)
            {
                mCurrToast.RemoveFromParent();
                mCurrToast.Dispose();
                mCurrToast = null;
            }

            if (mCurrToast == null)
            {
                mCurrToast = new MFUICacheToast();
                MFUISystem.AddToAlertLayer(mCurrToast);
            }

            mCurrToast.Show(msg, delay, x, y);
        }
        catch (System.Exception ex)
        {
            Loader.Debuger.Log(ex);
        }
    }

    public static void BubbleTips(string msg, int fontsize = 26, Point2D pos = null, uint color = 0xFFFFFFFF)
    {
        // The Lua function is looked up by name on every call, and the arguments, including a null
        // pos, are passed through unchanged.
        LuaFunction fun = XSanguoLuaEngine.Lua.getFunction("BubbleTips.ShowText");
        fun.vcall(msg, fontsize, pos, color);
    }

    public static void BubbleTipsSpecial(string msg, int fontsize = 26, Point2D pos = null, uint color = 0xFFFFFFFF)
    {
        LuaFunction fun = XSanguoLuaEngine.Lua.getFunction("BubbleTips.SpecialShowText");
        fun.vcall(msg, fontsize, pos, color);
    }
}
