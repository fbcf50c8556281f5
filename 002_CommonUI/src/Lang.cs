using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The messages of the current language. A table is a text asset under Resources whose lines read
/// "TYPE.key=text"; Load keeps only the tables of the current language (names ending "_cn", "_en").
/// </summary>
public class Lang
{
    public enum LanguageType
    {
        CN,
        EN
    }

    private readonly Dictionary<string, string> mMessages = new Dictionary<string, string>();

    private LanguageType mLanguage;

    /// <summary>
    /// Changing the language drops the loaded messages, which belong to the old one; Load then
    /// reads the new language's tables.
    /// </summary>
    public LanguageType Language
    {
        get { return mLanguage; }
        set
        {
            if (mLanguage != value)
            {
                mMessages.Clear();
            }
            mLanguage = value;
        }
    }

    /// <summary>
    /// The text of a key, or the key itself when no table has it.
    /// </summary>
    public string this[string key]
    {
        get
        {
            string text;
            return mMessages.TryGetValue(key, out text) ? text : key;
        }
    }

    public string GetMessage(LangMsgType type, string key)
    {
        return this[type.ToString() + "." + key];
    }

    public string[] Keys
    {
        get { return new List<string>(mMessages.Keys).ToArray(); }
    }

    public void Load(string path)
    {
        if (!path.EndsWith("_" + Language.ToString().ToLowerInvariant()))
        {
            return;
        }
        TextAsset table = Resources.Load<TextAsset>(path);
        if (table == null)
        {
            return;
        }
        foreach (string line in table.text.Split('\n'))
        {
            int eq = line.IndexOf('=');
            if (eq > 0)
            {
                mMessages[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).TrimEnd('\r');
            }
        }
    }
}
