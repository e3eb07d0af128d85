/*
 * Fills the attached popup list with the names of the localization's language assets, selects the
 * current language, and writes each later choice back as the current language through the list's
 * change event.
 */
using UnityEngine;

/// <summary>
/// Simple script that lets you switch between different localizations.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Language Selection")]
[RequireComponent(typeof(UIPopupList))]
public class LanguageSelection : MonoBehaviour
{
    UIPopupList mList;

    void Start()
    {
        mList = GetComponent<UIPopupList>();

        // The existing items are cleared only when at least one language asset exists, so with
        // none the list keeps its own items.
        if (Localization.instance != null && Localization.instance.languages != null && Localization.instance.languages.Length > 0)
        {
            mList.items.Clear();

            for (int i = 0, imax = Localization.instance.languages.Length; i < imax; ++i)
            {
                TextAsset asset = Localization.instance.languages[i];
                if (asset != null) mList.items.Add(asset.name);
            }

            mList.value = Localization.instance.currentLanguage;
        }

        EventDelegate.Add(mList.onChange, OnChange);
    }

    void OnChange()
    {
        if (Localization.instance != null) Localization.instance.currentLanguage = UIPopupList.current.value;
    }
}
