/*
 * Keeps a static registry of navigation pages by Key, plus the current page. Start rebuilds the
 * registry from every NavigationObject found, inactive ones included, and then sets CurrentObject
 * to the start page.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using App.Strings;

public class NavigationManager : MonoBehaviour {
    static Dictionary<string,NavigationObject> allPages = new Dictionary<string, NavigationObject>();
    public static NavigationObject CurrentObject;
    private bool isScroll;

    public static void Register(string name, NavigationObject page) {
        if (name == null) {
            return;
        }
        // Both branches assign, so a later page with the same Key replaces the earlier one; a null
        // Key is skipped.
        if (!allPages.ContainsKey(name)) {
            allPages[name] = page;
        }
        else {
            allPages[name] = page;
        }
    }

    public static NavigationObject Find(string name) {
        if (allPages.ContainsKey(name)) {
            return allPages[name];
        }
        else {
            return null;
        }
    }

    public static void SetObjectActive(string type, bool activate) {
        NavigationObject page = Find(type);
        if (page) {
            page.gameObject.SetActive(activate);
        }
    }

    // Use this for initialization
    public void Start () {
        allPages.Clear();
        Object[] nav = Resources.FindObjectsOfTypeAll(typeof(NavigationObject));
        foreach (Object go in nav) {
            NavigationObject n = go as NavigationObject;
            // Only objects whose hideFlags are None are registered.
            if(n.hideFlags == HideFlags.None) {
                Register(n.Key, n);
            }
        }
        // Stays null if no page was registered under the start key.
        CurrentObject = Find(StringTable.GetStartObjectKey());

        isScroll = false;
    }
}
