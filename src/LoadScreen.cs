/*
 * Keeps a loading object alive across the scene change while the scene at sceneIndex loads
 * asynchronously, then spawns a FadeScreen and removes itself. Start resets time scale, optionally
 * starts loading and sets the language once per instance.
 */
using System.Collections;
using App.Strings;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadScreen : MonoBehaviour {

    public bool autoLoad;
    public int sceneIndex;

    Color clr = Color.white;
    AsyncOperation async;
    float beginTime;
    Texture renderTexture;

    public Text progressText;

    bool loadingScreenWasTranslated = false;

    void Start() {
        // WaitForSeconds in the coroutine runs on scaled time, so a paused time scale would stall
        // it.
        Time.timeScale = 1;
        if (autoLoad) {
            StartCoroutine(LoadWhenReady());
        }
        // Surviving the scene change lets the coroutine finish after the new scene loads.
        DontDestroyOnLoad(gameObject);
        if (!loadingScreenWasTranslated) {
            loadingScreenWasTranslated = true;
            XLocalization.SetLanguage(StringTable.livz());
        }
    }

    IEnumerator LoadWhenReady() {
        yield return new WaitForSeconds(1);
        beginTime = Time.unscaledTime;
        async = SceneManager.LoadSceneAsync(sceneIndex);
        while (!async.isDone) {
            yield return async;
        }
        // Pads loading to at least two seconds; a 0.5 second load waits 1.5 more.
        if ((Time.unscaledTime - beginTime) < 2f) {
            yield return new WaitForSeconds(2f - (Time.unscaledTime - beginTime));
        }
        var obj = new GameObject();
        obj.AddComponent<FadeScreen>();
        // With the default fadeDuration of 1, the fade is at alpha 0.9 when this object goes.
        Destroy(gameObject, 0.9f);
    }

    Texture GetTexture() {
        if (renderTexture == null) {
            Texture2D tex = new Texture2D(1, 1);
            tex.SetPixel(0, 0, Color.black);
            tex.Apply();
            renderTexture = tex;
        }
        return renderTexture;
    }

    void OnGUI() {
        
    }

}
