using UnityEngine;

/// <summary>
/// Interim (issue 12 brings it): the NGUI add-ons' manager, as far as the popup list calls it.
/// </summary>
public class NGUIExtraMan
{
    /// <summary>
    /// Puts the current language's text into every label under root that names a language key.
    /// </summary>
    public void updateI18nString(Transform root)
    {
        foreach (LanguageText text in root.GetComponentsInChildren<LanguageText>())
        {
            text.UpdateText();
        }
    }
}
