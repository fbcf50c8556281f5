using UnityEngine;

/// <summary>
/// Interim plain form (issue 11 fills it): the local one-to-one battle on the "Systems" object,
/// with the call the login state makes.
/// </summary>
public class OneVsOneLocal : MonoBehaviour
{
    /// <summary>
    /// Clears the battle scene: the battle roots go, the constant ones stay.
    /// </summary>
    public void CleanScene()
    {
        Util.clearBattle();
    }
}
