/// <summary>
/// Records a main-screen guide as completed in the role's data when its tutorial ends.
/// </summary>
public class GuideCommunicateImpl : UETutoialSystem.ICommunicate
{
    private string mGuideIndex;

    public GuideCommunicateImpl(string guideIndex)
    {
        mGuideIndex = guideIndex;
    }

    public void OnTutoialEnd()
    {
        int index;
        if (int.TryParse(mGuideIndex, out index))
        {
            GuideUtil.CompleteGuide4Obj(index);
        }
    }
}
