using UnityEngine;

/// <summary>
/// The player's settings, kept in PlayerPrefs: the music and sound switches and free text values.
/// </summary>
public class SettingData
{
    private const string BG_KEY = "BackgroundSound";
    private const string GAME_KEY = "GameSound";

    private static SettingData mInstance;

    private bool mBackgroundSound = true;
    private bool mGameSound = true;

    public static SettingData Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new SettingData();
                mInstance.LoadSettings();
            }
            return mInstance;
        }
    }

    /// <summary>The background music switch; setting it saves it.</summary>
    public bool BackgroundSound
    {
        get { return mBackgroundSound; }
        set
        {
            mBackgroundSound = value;
            PlayerPrefs.SetInt(BG_KEY, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    /// <summary>The sound effects switch; setting it saves it.</summary>
    public bool GameSound
    {
        get { return mGameSound; }
        set
        {
            mGameSound = value;
            PlayerPrefs.SetInt(GAME_KEY, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Back to the defaults in memory (both switches on); the saved values stay for LoadSettings.
    /// </summary>
    public void ResetPrefs()
    {
        mBackgroundSound = true;
        mGameSound = true;
    }

    public void LoadSettings()
    {
        mBackgroundSound = PlayerPrefs.GetInt(BG_KEY, 1) != 0;
        mGameSound = PlayerPrefs.GetInt(GAME_KEY, 1) != 0;
    }

    /// <summary>The saved text of a key, "" when none.</summary>
    public string GetStringKeyValue(string key)
    {
        return PlayerPrefs.GetString(key, "");
    }

    public void SetStringKeyValue(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }
}
