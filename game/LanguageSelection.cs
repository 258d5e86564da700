/*
 * Keeps an NGUI popup list in step with the Localization singleton. Start caches the required
 * popup, fills it with the names of the loaded language assets, then points the popup's callback
 * at OnLanguageSelection, which writes the chosen name back as the current language.
 */
using UnityEngine;

/// <summary>
/// Fills the attached popup list with the available languages
/// and switches the current language when one is selected.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Language Selection")]
[RequireComponent(typeof(UIPopupList))]
public class LanguageSelection : MonoBehaviour
{
    UIPopupList mList;

    void Start ()
    {
        mList = GetComponent<UIPopupList>();
        UpdateList();
        mList.eventReceiver = gameObject;
        // The handler is looked up by this string, so renaming OnLanguageSelection would stop
        // language changes without any error.
        mList.functionName = "OnLanguageSelection";
    }

    void UpdateList ()
    {
        if (Localization.instance != null)
        {
            mList.items.Clear();

            for (int i = 0, imax = Localization.instance.languages.Length; i < imax; ++i)
            {
                TextAsset asset = Localization.instance.languages[i];
                if (asset != null) mList.items.Add(asset.name);
            }

            mList.selection = Localization.instance.currentLanguage;
        }
    }

    void OnLanguageSelection (string language)
    {
        if (Localization.instance != null) Localization.instance.currentLanguage = language;
    }
}
