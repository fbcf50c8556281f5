using UnityEngine;

/// <summary>
/// Very simple script that lets you select the language on the popup list.
/// </summary>

[RequireComponent(typeof(UIPopupList))]
[AddComponentMenu("NGUI/Interaction/Language Selection")]
public class LanguageSelection : MonoBehaviour
{
	/// <summary>
	/// Fills the popup with the known languages and writes the choice back to Localization.
	/// </summary>
	UIPopupList mList;

	void Start ()
	{
		mList = GetComponent<UIPopupList>();

		// Get all known languages
		if (Localization.knownLanguages != null)
		{
			mList.items.Clear();
            for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
            {
                mList.items.Add(Localization.knownLanguages[i]);
            }
			// Set the saved language's value
			mList.value = Localization.language;
		}
		
		EventDelegate.Add(mList.onChange, OnChange);
	}

	void OnChange ()
	{
		// current is the popup list that raised this change.
		Localization.language = UIPopupList.current.value;
	}
}
