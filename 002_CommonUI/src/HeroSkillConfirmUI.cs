/*
 * A modal confirmation dialog for a hero skill action. The constructor stores the skill point and
 * rmby amounts and the current and maximum times. Init loads the popup layout, OnInit binds the
 * buttons and labels, and OnShow writes the message and the remaining-times count. The opener
 * assigns comfirmHandler, and either button reports the choice to it before closing the dialog.
 */
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.UI;
using CommonUI.Graph;
using GardeVanCommon;

public class HeroSkillConfirmUI : MFUIFormBase
{
    /// <summary>
    /// 回调
    /// </summary>
    public delegate void ComfirmAction(bool ok);

    private UETextBoxHtml html_tishiwenzi;
    private UETextButton btn_quxiaoanniu;
    private UETextButton btn_quedinganniu;
    private UETextButton btn_guanbi;

    private int skillPoint;
    private int rmby;
    private int currTimes;
    private int maxTimes;

    /// <summary>
    /// Assigned by the opener after construction; when it is null, a click only closes the dialog.
    /// </summary>
    public HeroSkillConfirmUI.ComfirmAction comfirmHandler;

    public HeroSkillConfirmUI(int skillPoint, int rmby, int currTimes, int maxTimes) :  base()
    {
        this.skillPoint = skillPoint;
        this.rmby = rmby;
        this.currTimes = currTimes;
        this.maxTimes = maxTimes;
    }

    public override void Init()
    {
        this.AddOpacity();
        this.IsFullScreen = false;
        this.IsClickClose = false;
        this.LoadFromFile("/ui_edit/xml/xSanguo/tanchuang/ui_tanchuang_duoxuan.gui.xml", true);
    }

    protected override void OnInit()
    {
        this.btn_quedinganniu = this.root.GetUI("btn_queding") as UETextButton;
        this.btn_quxiaoanniu = this.root.GetUI("btn_quxiao") as UETextButton;
        // Only the confirm button reports true, through OnClick_OK.
        this.btn_quedinganniu.OnTouchClick += OnClick_OK;
        this.btn_quedinganniu.SetButtonText( LangManager.GetMsg(LangMsgType.hero, "hero_txt_4"));
        this.btn_quxiaoanniu.SetButtonText( LangManager.GetMsg(LangMsgType.hero , "hero_txt_3"));

        this.btn_guanbi = this.root.GetUI("btn_guanbi") as UETextButton;

        this.btn_quxiaoanniu.OnTouchClick += OnClick_Cancel;
        // Cancel and close share OnClick_Cancel, so either one reports false to the handler.
        this.btn_guanbi.OnTouchClick += OnClick_Cancel;

        UELabel lb_tishilan = this.root.GetUI("lbl_tishilan") as UELabel;
        if (lb_tishilan != null)
        {
            lb_tishilan.Text = LangManager.GetMsg(LangMsgType.hero, "hero_txt_5");
        }

        // The close button is hidden when the layout has one, which leaves the cancel button as
        // the way to decline.
        this.btn_guanbi = this.root.GetUI("btn_guanbi") as UETextButton;
        if (this.btn_guanbi != null)
        {
            this.btn_guanbi.Visible = false;
        }

        this.html_tishiwenzi = this.root.GetUI("tbx_wenben") as UETextBoxHtml;
    }

    protected override void OnShow()
    {
        // The language template receives skillPoint as {0} and rmby as {1}.
        string str = string.Format(LangManager.GetMsg(LangMsgType.hero, "hero_skill_7"), skillPoint, rmby);

        string fontStrTip = "<font size='24' face='Helvetica' color='ffeeeb9e'>{0}</font>";
        this.html_tishiwenzi.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(fontStrTip , str)));

        // LineCount is read only after SetString has laid out the text. One line adds 50 to Y, two
        // lines add 35, and three or more leave Y unchanged.
        int lines = this.html_tishiwenzi.RichTextLayer.LineCount;
        if (lines == 1)
        {
            this.html_tishiwenzi.Y = this.html_tishiwenzi.Y + 50f;
        }
        else if (lines == 2)
        {
            this.html_tishiwenzi.Y = this.html_tishiwenzi.Y + 35f;
        }

        ShowTips();
    }

    void ShowTips()
    {
        UECanvas cav_jilu = this.root.GetUI("cav_tishi") as UECanvas;
        if (null == cav_jilu)
        {
            return;
        }

        cav_jilu.Visible = true;

        // The record label and record text box are hidden, so the count box is the only visible
        // part of cav_tishi.
        var lbl_tips1 = this.root.GetUI("lbl_jl001") as UELabel;
        lbl_tips1.Visible = false;
        var tbx_tips1 = this.root.GetUI("tbh_jl002") as UETextBoxHtml;
        tbx_tips1.Visible = false;

        var tbx_tips2 = this.root.GetUI("tbh_ky002") as UETextBoxHtml;
        string fontStrTip = "<font size='20' face='Helvetica' color='ffeeeb9e'>{0}</font>";
        // Shows the remaining times over the maximum. For example, currTimes 3 and maxTimes 10
        // give "7/10".
        string szTips = string.Format("{0}/{1}", (this.maxTimes - this.currTimes), this.maxTimes);
        tbx_tips2.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(fontStrTip , szTips)));
    }

    void OnClick_OK(DisplayNode s)
    {
        // The handler runs before Close, while the dialog is still open.
        if(this.comfirmHandler != null)
        {
            this.comfirmHandler(true);
        }

        this.Close();
    }

    void OnClick_Cancel(DisplayNode s)
    {
        if (this.comfirmHandler != null)
        {
            this.comfirmHandler(false);
        }

        this.Close();
    }
}
