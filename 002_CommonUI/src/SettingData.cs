using UnityEngine;

/// <summary>
/// Interim (issue 12 owns SettingData): the player's saved settings, kept in PlayerPrefs; only the
/// string values the battle tools save and fill back.
/// </summary>
public class SettingData
{
    public static readonly SettingData Instance = new SettingData();

    /// <summary>
    /// Empty when nothing was saved under the key.
    /// </summary>
    public string GetStringKeyValue(string key)
    {
        return PlayerPrefs.GetString(key, string.Empty);
    }

    public void SetStringKeyValue(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }
}
