/*
 * Recolours a mesh's vertices with a vertical gradient, from bottomColor at the lowest vertex to
 * topColor at the highest. Before painting, an XTweenColor on the same object replaces topColor,
 * and an XTweenAlpha overwrites the alpha of both colours, so tweens on the object drive the
 * gradient.
 */
using UnityEngine;
using UnityEngine.UI;

public class XGradient: UnityEngine.UI.BaseMeshEffect
{
    [UnityEngine.SerializeField]
    private Color32 topColor = Color.white;
    [UnityEngine.SerializeField]
    private Color32 bottomColor = Color.black;

    public override void ModifyMesh (Mesh mesh)
    {
        if (GetComponent<XTweenColor> () != null) {
            topColor = GetComponent<XTweenColor> ().CurrentColor;
        }

        if (GetComponent<XTweenAlpha> () != null) {
            Color color = topColor;
            color.a = GetComponent<XTweenAlpha> ().CurrentAlpha;
            topColor = color;

            color = bottomColor;
            color.a = GetComponent<XTweenAlpha> ().CurrentAlpha;
            bottomColor = color;
        }

        if (!IsActive ()) {
            return;
        }

        // Each vertex colour is lerped by its height fraction: with minY 0 and maxY 100, a vertex
        // at y 25 gets a colour 25% of the way from bottomColor to topColor.
        Vector3[] vertices = mesh.vertices;
        int count = vertices.Length;
        float minY = vertices[0].y;
        float maxY = vertices[0].y;
        for (int i = 1; i < count; i++) {
            float y = vertices[i].y;
            if (y > maxY) {
                maxY = y;
            } else if (y < minY) {
                minY = y;
            }
        }

        float height = maxY - minY;
        UnityEngine.Color[] colors = mesh.colors;
        for (int i = 0; i < count; i++) {
            colors[i] = Color32.Lerp (bottomColor, topColor, (vertices[i].y - minY) / height);
        }
        mesh.colors = colors;
    }

    public override void ModifyMesh (VertexHelper a)
    {
    }
}
