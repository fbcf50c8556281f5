/// <summary>
/// The guild copy's info panel: the copy's name, art, difficulty, rewards, limits, progress and
/// the leading players, shown from Lua through Util.showGuildCopyInfo.
/// </summary>
public class MFUIGuildCopyInfo
{
    public readonly string[] Fields;
    public bool IsShown;

    public MFUIGuildCopyInfo(string checkInfoID, string checkInfoName, string checkInfoTiltePng,
                             string checkInfoFortPng, string checkInfoDiff, string copyInfoFightTime,
                             string copyInfoGoldRate, string copyInfoGoldMax, string copyInfoLimitTime,
                             string copyInfoStageNum, string copyInfoProgress, string copyInfoFirst,
                             string copyInfoSecond, string copyInfoRoleName, string copyInfoicon,
                             string copyInfoVip, string addType)
    {
        Fields = new string[] { checkInfoID, checkInfoName, checkInfoTiltePng, checkInfoFortPng, checkInfoDiff,
            copyInfoFightTime, copyInfoGoldRate, copyInfoGoldMax, copyInfoLimitTime, copyInfoStageNum,
            copyInfoProgress, copyInfoFirst, copyInfoSecond, copyInfoRoleName, copyInfoicon, copyInfoVip, addType };
    }

    public void Show()
    {
        IsShown = true;
    }
}
