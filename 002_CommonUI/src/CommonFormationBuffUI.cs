/*
 * Shows a formation bonus in the prop info layout: the config constructor sets the name and hides
 * the price, the item constructor adds the level, and the script may then set the button's text,
 * the description and a handler for after the pop-up closes.
 */
using CommonUI.Editor.UI;
using CommonUI.Node;
using SLua;

/// <summary>
/// The info pop-up of a formation bonus: its name and level, a text the script may replace, and
/// one button whose handler the script sets.
/// </summary>
public class CommonFormationBuffUI : MFUIFormBase
{
    private LuaFunction mSureHandler;

    public CommonFormationBuffUI(FormationBuffItem item) : this(item.config)
    {
        // Without level info the count label stays empty, as the config constructor left it.
        if (item.info != null)
        {
            ((UELabel)root.GetUI("lbl_shuliang")).Text = "Lv." + item.info.level;
        }
    }

    public CommonFormationBuffUI(FormationBuffConfig config)
    {
        layer = FormLayer.FORM_LAYER_ALERT;
        AddOpacity();
        LoadFromFile(CommonItemInfoUI.LayoutFile, true);
        ((UELabel)root.GetUI("lbl_mingzi")).Text = config != null ? config.Name : string.Empty;
        ((UELabel)root.GetUI("lbl_shuliang")).Text = string.Empty;
        // The layout is the prop pop-up's, so its price label is hidden here.
        root.GetUI("lbl_jiage").Visible = false;
        ((UETextButton)root.GetUI("btn_queding")).OnTouchClick = (DisplayNode sender) => Sure();
    }

    public void SetSureHandler(LuaFunction handler)
    {
        mSureHandler = handler;
    }

    public void SetButtonText(string text)
    {
        ((UETextButton)root.GetUI("btn_queding")).Text = text;
    }

    public void SetRichText(string text)
    {
        ((UETextBoxHtml)root.GetUI("tbh_neirong")).Text = text;
    }

    private void Sure()
    {
        // The pop-up closes first, whether or not a handler is set.
        Close(false);
        if (mSureHandler != null)
        {
            mSureHandler.call();
        }
    }
}
