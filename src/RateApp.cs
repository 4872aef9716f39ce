/*
 * Shows a rating panel until the player has clicked, keeping that flag in PlayerPrefs, and on
 * click opens a Play Store page for StoreUrlSuffix.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RateApp : MonoBehaviour, IPointerClickHandler {

    public string RatedPrefKey;
    public GameObject RatePanel;
    public string StoreUrlSuffix;

    void Start () {
        // An absent key reads as 0, so the panel shows until a click stores 1; an empty key leaves
        // the panel as it was.
        if ( RatedPrefKey.Length > 0 ) RatePanel.SetActive( PlayerPrefs.GetInt( RatedPrefKey, 0 ) == 0 );
    }
	
    public void OnPointerClick( PointerEventData eventData ) {
        if ( RatedPrefKey.Length > 0 ) {
            PlayerPrefs.SetInt( RatedPrefKey, 1 );
            PlayerPrefs.Save();
        }
        Application.OpenURL( ( "https://play.google.com/store/apps/details?id=" ) + StoreUrlSuffix );
    }
}
