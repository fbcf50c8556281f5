/*
 * Shows a popup that lists announcement entries as title cells in one scroll pan and shows the
 * selected entry's text as rich text in a second scroll pan. Show or ShowAnnounce stores the
 * array, and OnShow then gives the title pan one row per entry, selects row 0 and starts the
 * coroutine that builds the content label. Title cells are built lazily through cellPool when rows
 * scroll into view. Clicking a cell changes selectedIndex and rebuilds the content. Clicks are
 * ignored while a rebuild is running. Arrow images beside the title list follow its scroll
 * position on show and after each scroll stop.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

using com.GardeVan.Protocol;
using CommonUI.UI;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.Platform;
using CommonUI.Renderer;

public class LoginBroadcastUI : MFUIFormBase
{
    #region UI

    UETextButton btn_guanbi;
    UEScrollPan scl_biaotihuadong;
    UEScrollPanEx scl_neironghuadong;
    UEImageBox img_shang;
    UEImageBox img_xia;

    CellPool cellPool;

    UECanvas cav_ggbt;
    UETextBoxHtml tbh_ggnr;

    ScrollBar scrollbar;

    UECanvas cav_neirongdi;

    UERoot rootContent;
    #endregion

    /// <summary>
    /// Non-null while UpdateActivityContent runs. Title clicks return early during that time, so
    /// only one content label is built at once.
    /// </summary>
    Coroutine coroutineUpdate = null;

    /// <summary>
    /// Row whose content is shown; each cell compares its own index against it to decide its
    /// highlight.
    /// </summary>
    int selectedIndex;
    ActivityAnnounceView[] activities;

    public override void Init()
    {
        IsFullScreen = false;
        AddOpacity();
        LoadFromFile("/ui_edit/xml/xSanguo/login/ui_login_gonggao_tongyong.gui.xml", true);
    }

    protected override void OnInit()
    {
        btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
        cav_neirongdi = root.GetUI("cav_neirongdi") as UECanvas;
        // The content layout comes from a separate file and sits at offset (30, 50) inside
        // cav_neirongdi. The scroll pans and arrow images are looked up in it, while tbh_ggnr and
        // the scroll bar come from the main root.
        rootContent = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/login/ui_login_gonggaoneirong.gui.xml") as UERoot;
        rootContent.X = 30;
        rootContent.Y = 50;
        cav_neirongdi.AddChild(rootContent);

        img_shang = rootContent.GetUI("img_shang") as UEImageBox;
        img_xia = rootContent.GetUI("img_xia") as UEImageBox;

        scl_biaotihuadong = rootContent.GetUICustom<UEScrollPan>("scl_biaotihuadong");
        scl_neironghuadong = rootContent.GetUICustom<UEScrollPanEx>("scl_neironghuadong");

        cav_ggbt = rootContent.GetUI("cav_ggbt") as UECanvas;
        // Detached with false rather than disposed, so it survives as the template every
        // ActivityTitleCell is built from; OnDispose releases it explicitly.
        cav_ggbt.RemoveFromParent(false);

        tbh_ggnr = root.GetUI("tbh_ggnr") as UETextBoxHtml;

        scrollbar = root.GetUICustom<ScrollBar>("cav_bianxian");

        scl_biaotihuadong.OnChildEnterBounds += OnEnterTitleCell;
        scl_biaotihuadong.OnStop += OnTitleScrollStop;

        scl_neironghuadong.OnChildEnterBounds += OnEnterContentCell;
        scl_neironghuadong.OnChildExitBounds += OnExitContentCell;

        scrollbar.Initialize(scl_neironghuadong, null);

        cellPool = new CellPool(scl_biaotihuadong);

        btn_guanbi.OnTouchClick += OnCloseClick;
    }

    /// <summary>
    /// gy is the row, since the title pan has one column. A pooled cell is reused when present;
    /// otherwise one is built and its touch handlers are wired once. setData and index are
    /// refreshed on every entry because a pooled cell can come back for a different row.
    /// </summary>
    DisplayNode OnEnterTitleCell(int gx, int gy)
    {
        int index = gy;
        ActivityAnnounceView activity = activities[index];
        CellNode cell = cellPool.Get(index);
        ActivityTitleCell ac = cell as ActivityTitleCell;
        if (ac == null)
        {
            ac = new ActivityTitleCell(cav_ggbt);
            ac.container = cellPool;
            ac.tbn_gganniu.Enable = false;
            ac.root.OnTouchBegin += (DisplayNode sender) =>
            {
                ac.tbn_gganniu.IsSelect = true;
            };
            // Releasing or dragging out restores the highlight to match the selected row, undoing
            // the press highlight set in OnTouchBegin.
            ac.root.OnTouchEnd += (DisplayNode sender) =>
            {
                ac.tbn_gganniu.IsSelect = (selectedIndex == ac.index);
            };
            ac.root.OnTouchOut += (DisplayNode sender) =>
            {
                ac.tbn_gganniu.IsSelect = (selectedIndex == ac.index);
            };
            ac.root.OnTouchClick += (DisplayNode sender) =>
            {
                if (coroutineUpdate != null) {
                    return;
                }
                MusicMgr.Instance.PlayUIEffectMusic("ui_anniu", ObjectPoolType.CONSTANT);
                ac.tbn_gganniu.IsSelect = true;
                if (selectedIndex != ac.index)
                {
                    // The old selection is cleared only if its cell is currently built; when it is
                    // off screen this returns null, and setData corrects it when the row
                    // re-enters.
                    ActivityTitleCell ac_bak = scl_biaotihuadong.GetGridAt(0, selectedIndex) as ActivityTitleCell;
                    if (ac_bak != null)
                    {
                        ac_bak.tbn_gganniu.IsSelect = false;
                    }
                    selectedIndex = ac.index;
                    ShowActivityContent(ac.index);
                }
            };
        }
        ac.setData(activity, (selectedIndex == index));
        ac.index = index;
        return ac;
    }

    void OnTitleScrollStop(DisplayNode sender)
    {
        UpdateScrollArrow();
    }

    /// <summary>
    /// Stops the content scroll and yields one fixed update. It then builds a label at tbh_ggnr's
    /// position and text width, with its height taken from the laid-out text, and yields again.
    /// Finally it adds the label and sizes the pan to the text height plus the label's y. For
    /// example, 600 pixels of text at y 10 gives a pan 610 tall.
    /// </summary>
    IEnumerator UpdateActivityContent(ActivityAnnounceView activity)
    {
        scl_neironghuadong.StopScroll();
        yield return new WaitForFixedUpdate();

        string formatStr = "<font size='24' face='Helvetica' color='ffffffff'>" +
                            activity.content +
                            "</font>";
        ChatRichTextLabel crt = new ChatRichTextLabel();

        crt.Bounds.x = tbh_ggnr.X;
        crt.Bounds.y = tbh_ggnr.Y;
        crt.SetWidth((int)(tbh_ggnr.RichTextLayer.Width));
        crt.RichTextLayer.SetString(UIUtils.FormatHtmlText(formatStr, new object[0], true));
        crt.Bounds.width = scl_neironghuadong.Width;
        crt.Bounds.height = crt.RichTextLayer.ContentHeight;

        yield return new WaitForFixedUpdate();

        crt.Enable = true;
        scl_neironghuadong.AddChild(crt);
        scl_neironghuadong.Initialize(scl_neironghuadong.Width, crt.RichTextLayer.ContentHeight + crt.Bounds.y, 1, 1);
        this.crt = crt;
        coroutineUpdate = null;
    }

    private ChatRichTextLabel crt;
    /// <summary>
    /// tbh_ggnr is hidden because it only supplies position and width for the new label. The
    /// coroutine runs on the current view's MonoBehaviour. An index at or past the array length,
    /// such as 0 with an empty array, clears tbh_ggnr instead and resets the pan to its own size.
    /// </summary>
    void ShowActivityContent(int index)
    {
        if (index < activities.Length)
        {
            ActivityAnnounceView activity = activities[index];
            if (crt != null)
            {
                crt.RemoveFromParent(true);
                crt = null;
            }
            if (tbh_ggnr.Visible)
            {
                tbh_ggnr.Visible = false;
            }
            
            coroutineUpdate = ScreenViewMgr.Instance.currentView.StartCoroutine(UpdateActivityContent(activity));
        }
        else
        {
            tbh_ggnr.RichTextLayer.SetString(new AttributedString());
            scl_neironghuadong.Initialize(scl_neironghuadong.Width, scl_neironghuadong.Height, 1, 1);
        }
    }

    /// <summary>
    /// The content pan supplies no grid cells; its only content is the label UpdateActivityContent
    /// adds directly.
    /// </summary>
    DisplayNode OnEnterContentCell(int gx, int gy)
    {
        return null;
    }

    void OnExitContentCell(int gx, int gy, DisplayNode obj)
    {
        obj.RemoveFromParent(true);
    }

    void OnCloseClick(DisplayNode sender)
    {
        // The form closes before OnCloseEvent fires, so subscribers run after it is closed.
        Close(false);
        if (OnCloseEvent != null)
        {
            OnCloseEvent();
        }
    }

    public delegate void OnCloseEventHandler();
    public OnCloseEventHandler OnCloseEvent;

    public void Show(ActivityAnnounceView[] anactivities)
    {
        this.activities = anactivities;
        base.Show(false);
    }

    public void ShowAnnounce(ActivityAnnounceView[] anactivities)
    {
        this.activities = anactivities;
        base.Show(false);
    }

    protected override void OnShow()
    {
        // Clears the "Marks.Announce" flag on every show. activities must already be set by Show
        // or ShowAnnounce, since the title pan gets activities.Length rows of cav_ggbt's height.
        GameDataManager.Instance.SetUserData("Marks.Announce", false);
        scl_biaotihuadong.Initialize(scl_biaotihuadong.Width, cav_ggbt.Height, activities.Length, 1);
        selectedIndex = 0;
        ShowActivityContent(0);
        UpdateScrollArrow();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        cav_ggbt.Dispose();
        cellPool.Dispose();
        // ScrollBar.Initialize moved the bar into a canvas of its own, out of this form.
        scrollbar.Parent.Dispose();
    }

    void UpdateScrollArrow()
    {
        // When content fits, both arrows hide. Otherwise img_shang alone shows at Top, img_xia
        // alone shows at Bottom, and both show in Middle.
        if (scl_biaotihuadong.ContentHeight <= scl_biaotihuadong.Height)
        {
            img_shang.Visible = false;
            img_xia.Visible = false;
            return;
        }
        else if (scl_biaotihuadong.GetScrollPosition() == UIScrollBase.ScrollPosition.Top)
        {
            img_xia.Visible = false;
            img_shang.Visible = true;

        }
        else if (scl_biaotihuadong.GetScrollPosition() == UIScrollBase.ScrollPosition.Bottom)
        {
            img_shang.Visible = false;
            img_xia.Visible = true;

        }
        else if (scl_biaotihuadong.GetScrollPosition() == UIScrollBase.ScrollPosition.Middle)
        {
            img_shang.Visible = true;
            img_xia.Visible = true;

        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
