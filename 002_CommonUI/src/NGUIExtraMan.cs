using UnityEngine;

/// <summary>
/// Helpers for the NGUI extra widgets: the UI camera and refreshing localised strings.
/// </summary>
public class NGUIExtraMan
{
    /// <summary>
    /// The NGUI camera of the scene, or null when there is none.
    /// </summary>
    public UICamera UICamera
    {
        get { return Object.FindObjectOfType<UICamera>(); }
    }

    /// <summary>
    /// Shows every label under root in the current language: a LanguageText label by its key,
    /// any other label by taking its text as the key (a text with no entry stays as it is).
    /// </summary>
    public void updateI18nString(Transform root)
    {
        foreach (UILabel label in root.GetComponentsInChildren<UILabel>(true))
        {
            LanguageText lt = label.GetComponent<LanguageText>();
            if (lt != null)
            {
                lt.UpdateText();
            }
            else if (label.text != null)
            {
                label.text = LangManager.Get(label.text);
            }
        }
    }
}
