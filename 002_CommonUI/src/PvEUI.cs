using System.Collections.Generic;
using CommonUI.Editor.UI;
using CommonUI.Node;

/// <summary>
/// The PvE stage screen. HeroSoulAcquire only holds a field of this type; the screen itself is
/// reached through the state StatePvE. It shows the chapter of the stage the player picked (or of
/// the stage the normal difficulty is at) with the player's PvE data: each stage's stars, locked
/// or open, and its challenges left today.
/// </summary>
public class PvEUI : MFUIFormBase
{
    public const string LayoutFile = "/ui_edit/xml/xSanguo/pve/ui_pve.gui.xml";
    public const string RowFile = "/ui_edit/xml/xSanguo/pve/ui_pve_guanka.gui.xml";

    public PvEUI()
    {
        IsFullScreen = true;
        LoadFromFile(LayoutFile);
        ((UETextButton)root.GetUI("btn_guanbi")).OnTouchClick = (DisplayNode sender) => Close();
    }

    protected override void OnShow()
    {
        base.OnShow();
        PvEData pve = GameDataManager.Instance.pveData;
        List<PvEStageConfig> picked = StaticDatabase.Instance.queryData<PvEStageConfig>("SELECT * FROM pve_stage_config WHERE ID = @p0", pve.targetStageID);
        PvEStageConfig stage = picked.Count > 0 ? picked[0] : pve.GetCurrStage(Constants.PvEDifficultyType.DIFF_NORMAL);
        if (stage == null)
        {
            return;
        }
        PvEChapterConfig chapter = PveConfigManager.Instance.GetPvEChapter(stage.ChapterID);
        List<PvEStageConfig> stages = StaticDatabase.Instance.queryData<PvEStageConfig>("SELECT * FROM pve_stage_config WHERE ChapterID = @p0 ORDER BY ID", chapter.ID);
        ((UELabel)root.GetUI("lbl_zhangjie")).Text = chapter.SceneName;
        ((UELabel)root.GetUI("lbl_nandu")).Text = HeroSoulAcquire.getDiffStr(stage.DiffType);
        ((UELabel)root.GetUI("lbl_xingshu")).Text = pve.GetTotalStar(stage.DiffType, chapter.ID) + "/" + stages.Count * PvEData.MaxStar;
        ((UELabel)root.GetUI("lbl_guanka")).Text = stage.Name;

        UECanvas list = (UECanvas)root.GetUI("cav_guanka");
        list.RemoveAllChildren(true);
        foreach (PvEStageConfig cfg in stages)
        {
            PvEStageData data = new PvEStageData { config = cfg, star = pve.GetStar(cfg.DiffType, cfg.ID), detail = pve.GetStageView(cfg.DiffType, cfg.ID) };
            UERoot row = XSanguoUIEditor.Instance.CreateFromFile(RowFile) as UERoot;
            row.Y = list.NumChildren * row.Height;
            ((UELabel)row.GetUI("lbl_guankaming")).Text = cfg.Name;
            UELabel stars = (UELabel)row.GetUI("lbl_xingji");
            UELabel times = (UELabel)row.GetUI("lbl_cishu");
            if (!pve.IsStageOpen(cfg.DiffType, cfg.ID))
            {
                stars.Text = LangManager.GetMsg(LangMsgType.common, "state_478");
            }
            else
            {
                stars.Text = data.star + "/" + PvEData.MaxStar;
                // A stage the server has sent no record of has the Lua default challenges.
                object max = data.detail != null ? data.detail.smallView.maxTime : XSanguoLuaEngine.Lua.doString("return GetDefaultPvEChalengeTimes()");
                times.Text = "(" + (data.detail != null ? data.detail.smallView.challengeTime : max) + "/" + max + ")";
            }
            list.AddChild(row);
        }
    }
}
