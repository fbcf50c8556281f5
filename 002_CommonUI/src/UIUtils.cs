/// <summary>
/// UI helpers.
/// </summary>
public static class UIUtils
{
    /// <summary>
    /// The player's head image and frame, from the role's "head~frame"; the frame is null when the
    /// role has none.
    /// </summary>
    public static string[] GetMineHeadImgBorder()
    {
        string head = GameDataManager.Instance.roleData.roleView.head ?? "";
        string[] parts = head.Split('~');
        return new string[] { parts[0], parts.Length > 1 ? parts[1] : null };
    }
}
