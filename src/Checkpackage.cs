/*
 * Destroys its own game object once a Java-side lookup of PackageName returns an object, and
 * records this in PlayerPrefs under a table string plus PackageName. The lookup runs on Start and
 * again on each click, and a saved 1 skips it on later runs.
 */
using App.Strings;
using UnityEngine;
using UnityEngine.EventSystems;

public class Checkpackage : MonoBehaviour, IPointerClickHandler
{
    public string PackageName;

    public void OnPointerClick(PointerEventData eventData)
    {
        var up = new AndroidJavaClass(StringTable.GetText239());
        var ac = up.GetStatic<AndroidJavaObject>(StringTable.GetText240());
        var pm = ac.Call<AndroidJavaObject>(StringTable.GetText241());
        try
        {
            // A Java exception here is swallowed, so the object stays and a later click retries.
            var ai = pm.Call<AndroidJavaObject>(StringTable.GetText242(), PackageName);
            if (ai != null)
            {
                PlayerPrefs.SetInt(StringTable.GetText243() + PackageName, 1);
                PlayerPrefs.Save();
                Destroy(gameObject);
            }
        }
        catch { }
    }

    void Start()
    {
        // GetInt returns 0 for a missing key, so a first run falls through to the lookup.
        if (PlayerPrefs.GetInt(StringTable.GetText243() + PackageName) == 1)
        {
            Destroy(gameObject);
            return;
        }

        var up = new AndroidJavaClass(StringTable.GetText239());
        var ac = up.GetStatic<AndroidJavaObject>(StringTable.GetText240());
        var pm = ac.Call<AndroidJavaObject>(StringTable.GetText241());
        try
        {
            var ai = pm.Call<AndroidJavaObject>(StringTable.GetText242(), PackageName);
            if (ai != null)
            {
                PlayerPrefs.SetInt(StringTable.GetText243() + PackageName, 1);
                PlayerPrefs.Save();
                Destroy(gameObject);
            }
        }
        catch { }
    }

    void Update()
    {
    }
}
