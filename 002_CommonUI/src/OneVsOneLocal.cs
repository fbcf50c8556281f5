using UnityEngine;

/// <summary>
/// The one-on-one scene between two generals, shown on the UI effect camera. The client only
/// cleans it away on login.
/// </summary>
public class OneVsOneLocal : MonoBehaviour
{
    /// <summary>
    /// The battle roots go, the constant ones stay, and the effect camera hides.
    /// </summary>
    public void CleanScene()
    {
        Util.clearBattle();
        if (Util.UIEffectCamera != null)
        {
            Util.ShowUIEffectCamera(false);
        }
    }
}
