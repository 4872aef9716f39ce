/*
 * Handles clicks by playing the click sound and moving between navigation pages. With no targets
 * set it steps back to the previous page. Otherwise it opens one page, hides another and links
 * them for a later back step.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using App.Strings;

public class NGotoObject :  MonoBehaviour, IPointerClickHandler {
    
    public string CloseTargetName;
    public string OpenTargetName;

    public void OnPointerClick(PointerEventData eventData){
        AssetManager.PlayAudio(StringTable.GetClickSoundName());
        // Back step: hides the current page and, if it has a Previous, shows it. It points that
        // page's Previous at the page just left, so a further back step returns there, then makes
        // it current. Without a Previous the current page stays current though hidden.
        if(CloseTargetName == string.Empty && OpenTargetName == string.Empty){
            if (NavigationManager.CurrentObject != null) {
                NavigationManager.CurrentObject.gameObject.SetActive(false);
                if (NavigationManager.CurrentObject.Previous != null) {
                    NavigationManager.CurrentObject.Previous.gameObject.SetActive(true);
                    NavigationManager.CurrentObject.Previous.Previous = NavigationManager.CurrentObject;

                    NavigationManager.CurrentObject = NavigationManager.CurrentObject.Previous;
                }
            }
            return;
        }
        NavigationObject next = NavigationManager.Find (OpenTargetName);
        if (next) {
            next.gameObject.SetActive(true);
            Debug.Log(StringTable.GetOpenLogPrefix() + next.name);
        }
        NavigationObject last;
        // Empty means this object's own page, the current-object key means the current page, and
        // any other name is looked up by Key.
        if (CloseTargetName == string.Empty) {
            last = gameObject.GetComponent<NavigationObject> ();
        } else if (CloseTargetName == StringTable.GetCurrentObjectKey()) {
            last = NavigationManager.CurrentObject;
        } else {
            last = NavigationManager.Find (CloseTargetName); 
        }
        // CurrentObject becomes the opened page even when Find returned null.
        NavigationManager.CurrentObject = next;
        if (last != null) {
            last.gameObject.SetActive (false);
        }
        if (next) {
            next.Previous = last;
        }
    }
}
