/*
 * Bobs the object vertically around its starting height by half of heightCurve at the current
 * time; Start first calls GameGUI and CrossInput.
 */
using App.Strings;
using UnityEngine;

public class flyit : MonoBehaviour {

    public AnimationCurve heightCurve;

    float deltaTime;
    Vector3 trans;
    void Start() {
        GameGUI.Call(StringTable.liry(), true);
        CrossInput.SetAxis(StringTable.liss(), 0.1f);
        trans = transform.position;
        deltaTime = trans.y;
    }

    void Update() {
        trans.y = deltaTime + heightCurve.Evaluate(Time.time) * .5f;
        transform.position = trans;
    }
}
