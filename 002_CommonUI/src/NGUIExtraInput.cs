using UnityEngine;

/// <summary>
/// Interim (issue 9): the text input widget Util.isInputGUI looks for.
/// </summary>
public class NGUIExtraInput : MonoBehaviour
{
}
