using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class XHGradient: UnityEngine.UI.BaseMeshEffect
{
    [UnityEngine.SerializeField]
    public UnityEngine.Color32 rightColor = UnityEngine.Color.white;
    [UnityEngine.SerializeField]
    public UnityEngine.Color32 leftColor = UnityEngine.Color.black;

    public override void ModifyMesh (VertexHelper a)
    {
        if (!IsActive ()) {
            return;
        }

        List<UIVertex> _a1 = new List<UIVertex> ();
        a.GetUIVertexStream (_a1);

        ApplyGradient (_a1);

        a.Clear ();
        a.AddUIVertexTriangleStream (_a1);
    }

    public void ApplyGradient (List<UIVertex> a)
    {
        // The right colour follows a colour tween, and both ends take the alpha tween's current
        // alpha, so the gradient fades and tints with the animation.
        if (GetComponent<XTweenColor> () != null) {
            rightColor = GetComponent<XTweenColor> ().CurrentColor;
        }

        if (GetComponent<XTweenAlpha> () != null) {
            Color _t = rightColor;
            _t.a = GetComponent<XTweenAlpha> ().CurrentAlpha;
            rightColor = _t;

            _t = leftColor;
            _t.a = GetComponent<XTweenAlpha> ().CurrentAlpha;
            leftColor = _t;
        }

        if (!IsActive ()) {
            return;
        }

        int _a1 = a.Count;
        // An empty list has no first vertex to start the min and max search from.
        if (_a1 == 0) {
            return;
        }
        float _a2 = a[0].position.x;
        float _a3 = a[0].position.x;
        for (int _a4 = 1; _a4 < _a1; _a4++) {
            float _a5 = a[_a4].position.x;
            if (_a5 > _a3) {
                _a3 = _a5;
            } else if (_a5 < _a2) {
                _a2 = _a5;
            }
        }

        // A zero width, all vertices at one x, makes the blend factor NaN.
        float _a6 = _a3 - _a2;
        for (int _a7 = 0; _a7 < _a1; _a7++) {
            UIVertex _a8 = a[_a7];
            // Leftmost vertex takes leftColor and rightmost takes rightColor, e.g. a vertex a
            // quarter of the way across gets 25% right colour.
            _a8.color = Color32.Lerp (leftColor, rightColor, (a[_a7].position.x - _a2) / _a6);
            a[_a7] = _a8;
        }
    }
}
