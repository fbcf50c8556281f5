using CommonUI.Node;

/// <summary>
/// Makes the skill rows of the skill tab, one MFUISkillItem a skill.
/// </summary>
public class MFUISkillItemAdapter : MFUICollectionAdapter<SkillConfig>
{
    private TabUISkillPro mTab;
    private bool mIsAtlas;

    public MFUISkillItemAdapter(TabUISkillPro tab, bool isAtlas)
    {
        mTab = tab;
        mIsAtlas = isAtlas;
    }

    public override DisplayNode CreateItem()
    {
        return new MFUISkillItem(mTab, mIsAtlas);
    }

    public override void ParseData(DisplayNode item, SkillConfig data, int dataIndex)
    {
        ((MFUISkillItem)item).SetSkill(data, dataIndex);
    }
}
