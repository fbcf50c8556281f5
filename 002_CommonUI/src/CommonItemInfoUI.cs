using CommonUI.Editor.UI;
using CommonUI.Node;
using SLua;

/// <summary>
/// The info pop-up of a prop: its name, description, count and (when asked) sale price, with one
/// button whose handler the script sets.
/// </summary>
public class CommonItemInfoUI : MFUIFormBase
{
    public const string LayoutFile = "/ui_edit/xml/xSanguo/tanchuang/ui_tankuang_wupinxinxi.gui.xml";

    private PropsConfig mConfig;
    private int mCount;
    private LuaFunction mSureHandler;
    private string mNumName;
    private bool mShowPrice;

    public CommonItemInfoUI(PropsItemData item) : this(item.propsConfig, item.itemView != null ? item.itemView.num : 0, false)
    {
    }

    /// <summary>flag: the price shows from the start.</summary>
    public CommonItemInfoUI(PropsConfig config, int count, bool flag)
    {
        mConfig = config;
        mCount = count;
        mShowPrice = flag;
        layer = FormLayer.FORM_LAYER_ALERT;
        AddOpacity();
        LoadFromFile(LayoutFile, true);
        ((UETextButton)root.GetUI("btn_queding")).OnTouchClick = (DisplayNode sender) => Sure();
        Refresh();
    }

    public void SetSureHandler(LuaFunction handler)
    {
        mSureHandler = handler;
    }

    public void SetButtonText(string text)
    {
        ((UETextButton)root.GetUI("btn_queding")).Text = text;
    }

    /// <summary>Replaces the description.</summary>
    public void SetRichText(string text)
    {
        ((UETextBoxHtml)root.GetUI("tbh_neirong")).Text = text;
    }

    public void SetShowPrice(bool showPrice)
    {
        mShowPrice = showPrice;
        Refresh();
    }

    /// <summary>The caption before the count ("Owned", "Needed", ...).</summary>
    public void SetNumName(string numName)
    {
        mNumName = numName;
        Refresh();
    }

    private void Refresh()
    {
        ((UELabel)root.GetUI("lbl_mingzi")).Text = mConfig != null ? mConfig.Name : string.Empty;
        ((UETextBoxHtml)root.GetUI("tbh_neirong")).Text = mConfig != null ? mConfig.Desc : string.Empty;
        ((UELabel)root.GetUI("lbl_shuliang")).Text = (mNumName ?? string.Empty) + mCount;
        UELabel price = (UELabel)root.GetUI("lbl_jiage");
        price.Visible = mShowPrice;
        price.Text = mConfig != null ? mConfig.Price.ToString() : "0";
    }

    /// <summary>The button calls the script's handler, then closes the pop-up.</summary>
    private void Sure()
    {
        Close(false);
        if (mSureHandler != null)
        {
            mSureHandler.call();
        }
    }
}
