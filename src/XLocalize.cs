/*
 * Localizes the object's UI content in Awake or whenever Localize is called. Only the first of
 * Text, Image or RawImage found is handled. Text gets a looked-up string plus a suffix, and images
 * get a resource loaded from a looked-up folder and a looked-up name.
 */
using UnityEngine;

public class XLocalize : UnityEngine.MonoBehaviour
{
    public string localizationKey;
    public string suffix;
    [UnityEngine.HideInInspector]
    public string folderPath;

    private void Awake ()
    {
        Localize ();
    }
    private void Start ()
    {
    }
    public void Localize ()
    {
        if (GetComponent<UnityEngine.UI.Text> () != null) {
            // An empty key falls back to the text already in the component, so the authored text
            // acts as the key.
            if (localizationKey == string.Empty) {
                localizationKey = GetComponent<UnityEngine.UI.Text> ().text;
            }
            string localized = XLocalization.LocalizeAndRegister (gameObject, localizationKey);

            // A null lookup result leaves the text as it was.
            if (localized != null) {
                GetComponent<UnityEngine.UI.Text> ().text = localized;

                // For Arabic, the suffix is put in front of the string instead of after it.
                if (Application.systemLanguage == SystemLanguage.Arabic) {
                    GetComponent<UnityEngine.UI.Text> ().text = suffix + localized;
                } else {
                    GetComponent<UnityEngine.UI.Text> ().text = localized + suffix;
                }
            }

        } else if (GetComponent<UnityEngine.UI.Image> () != null) {
            folderPath = XLocalization.LocalizeAndRegister (gameObject, App.Strings.StringTable.livn ());
            // No separator is added between the folder string and the localized name.
            Sprite sprite = Resources.Load<Sprite> (folderPath + XLocalization.LocalizeAndRegister (gameObject, localizationKey));
            GetComponent<UnityEngine.UI.Image> ().sprite = sprite;

        } else if (GetComponent<UnityEngine.UI.RawImage> () != null) {
            folderPath = XLocalization.LocalizeAndRegister (gameObject, App.Strings.StringTable.livn ());
            Texture texture = Resources.Load<Texture> (folderPath + XLocalization.LocalizeAndRegister (gameObject, localizationKey));
            GetComponent<UnityEngine.UI.RawImage> ().texture = texture;
        }
    }
}
