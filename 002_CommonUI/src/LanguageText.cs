/*
 * Sets the text of a UILabel on the same object from the language table by key, at start and
 * whenever UpdateText is called.
 */
using UnityEngine;

public class LanguageText : MonoBehaviour
{
    /// <summary>
    /// 语言项key
    /// </summary>
    [HideInInspector]
    public string key;
	
    void Start()
    {
        UpdateText();
    }

    /// <summary>
    /// 更新为当前语言显示
    /// </summary>
    public void UpdateText()
    {
        UILabel label = GetComponent<UILabel>();

        if (key != null)
        {
            label.text = LangManager.Get(key);
        }
    }
}
