/*
 * Paints UI vertices with a horizontal gradient, from leftColor at the leftmost vertex to
 * rightColor at the rightmost. ModifyMesh pulls the triangle stream, ApplyGradient recolours it in
 * place, and the helper is rebuilt from it. On each pass, sibling XTweenColor and XTweenAlpha
 * components overwrite rightColor and the alpha of both colours.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class XHGradient: UnityEngine.UI.BaseMeshEffect
{
    [UnityEngine.SerializeField]
    public UnityEngine.Color32 rightColor = UnityEngine.Color.white;
    [UnityEngine.SerializeField]
    public UnityEngine.Color32 leftColor = UnityEngine.Color.black;

    public override void ModifyMesh (VertexHelper vh)
    {
        if (!IsActive ()) {
            return;
        }

        List<UIVertex> vertices = new List<UIVertex> ();
        vh.GetUIVertexStream (vertices);

        ApplyGradient (vertices);

        // Clearing first keeps the rebuilt mesh from holding the old vertices alongside the
        // recoloured stream.
        vh.Clear ();
        vh.AddUIVertexTriangleStream (vertices);
    }

    public void ApplyGradient (List<UIVertex> vertices)
    {
        if (GetComponent<XTweenColor> () != null) {
            rightColor = GetComponent<XTweenColor> ().CurrentColor;
        }

        if (GetComponent<XTweenAlpha> () != null) {
            Color color = rightColor;
            color.a = GetComponent<XTweenAlpha> ().CurrentAlpha;
            rightColor = color;

            color = leftColor;
            color.a = GetComponent<XTweenAlpha> ().CurrentAlpha;
            leftColor = color;
        }

        if (!IsActive ()) {
            return;
        }

        int count = vertices.Count;
        if (count == 0) {
            return;
        }
        float minX = vertices[0].position.x;
        float maxX = vertices[0].position.x;
        for (int i = 1; i < count; i++) {
            float x = vertices[i].position.x;
            if (x > maxX) {
                maxX = x;
            } else if (x < minX) {
                minX = x;
            }
        }

        float width = maxX - minX;
        for (int i = 0; i < count; i++) {
            UIVertex vertex = vertices[i];
            // With minX -50 and maxX 50, a vertex at x 0 gets the colour halfway between leftColor
            // and rightColor.
            vertex.color = Color32.Lerp (leftColor, rightColor, (vertices[i].position.x - minX) / width);
            vertices[i] = vertex;
        }
    }
}
