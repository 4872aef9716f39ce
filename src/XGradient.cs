using UnityEngine;
using UnityEngine.UI;

public class XGradient: UnityEngine.UI.BaseMeshEffect
{
    [UnityEngine.SerializeField]
    private Color32 topColor = Color.white;
    [UnityEngine.SerializeField]
    private Color32 bottomColor = Color.black;

    public override void ModifyMesh (Mesh a)
    {
        // A colour tween on the same object drives the top colour, and an alpha tween drives the
        // alpha of both ends.
        if (GetComponent<XTweenColor> () != null) {
            topColor = GetComponent<XTweenColor> ().CurrentColor;
        }

        if (GetComponent<XTweenAlpha> () != null) {
            Color _t = topColor;
            _t.a = GetComponent<XTweenAlpha> ().CurrentAlpha;
            topColor = _t;

            _t = bottomColor;
            _t.a = GetComponent<XTweenAlpha> ().CurrentAlpha;
            bottomColor = _t;
        }

        // The tween values are copied before this check, so they are stored even while inactive.
        if (!IsActive ()) {
            return;
        }

        Vector3[] _a1 = a.vertices;
        int _a2 = _a1.Length;
        float _a3 = _a1[0].y;
        float _a4 = _a1[0].y;
        for (int _a5 = 1; _a5 < _a2; _a5++) {
            float _a6 = _a1[_a5].y;
            if (_a6 > _a4) {
                _a4 = _a6;
            } else if (_a6 < _a3) {
                _a3 = _a6;
            }
        }

        // A flat mesh gives zero here and the division below gives NaN for every vertex.
        float _a7 = _a4 - _a3;
        UnityEngine.Color[] _a8 = a.colors;
        for (int _a9 = 0; _a9 < _a2; _a9++) {
            // Lowest vertex gets bottomColor and highest gets topColor; halfway height gives an
            // even mix.
            _a8[_a9] = Color32.Lerp (bottomColor, topColor, (_a1[_a9].y - _a3) / _a7);
        }
        a.colors = _a8;
    }

    public override void ModifyMesh (VertexHelper a)
    {
    }
}
