using UnityEngine;

/// <summary>
/// The text input widget that Util.isInputGUI looks for; no layout adds one yet.
/// </summary>
public class NGUIExtraInput : MonoBehaviour
{
}
