/*
 * Draws a full-screen black overlay that fades in to opaque and back out, then destroys itself.
 * Update counts a timer down from fadeDuration to minus fadeDuration, and OnGUI turns that timer
 * into alpha over a lazily built one-pixel black texture.
 */
using UnityEngine;

public class FadeScreen : MonoBehaviour {

    public float fadeDuration = 1f;

    private float timer;
    private Texture renderTexture;
    private Color clr = Color.white;

    void Start() {
        timer = fadeDuration;
    }

    void Update() {
        timer -= Time.deltaTime;
        if (timer < -fadeDuration) {
            Destroy(gameObject);
            if (renderTexture) {
                Destroy(renderTexture);
            }
        }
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
        GUI.depth = 100;
        GUI.color = clr;
        // Alpha peaks at 1 when timer is 0; with fadeDuration 1 and timer -0.5, alpha is 1 - 0.5 =
        // 0.5.
        clr.a = 1f - Mathf.Abs(timer) / fadeDuration;
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), GetTexture());
        GUI.color = Color.white;
    }
}
