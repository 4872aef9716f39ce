// Stand-in for Unity's UI graphics (Image, RawImage, Text), mesh effects and CanvasScaler: values only, nothing is drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public struct UIVertex
	{
		public Vector3 position;
		public Color32 color;
	}
}

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour
	{
		Color m_Color = Color.white;

		public virtual Color color
		{
			get { return m_Color; }
			set { m_Color = value; }
		}

		public RectTransform rectTransform
		{
			get { return transform as RectTransform; }
		}
	}

	public abstract class MaskableGraphic : Graphic
	{
	}

	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }
	}

	public class RawImage : MaskableGraphic
	{
		public Texture texture { get; set; }
	}

	public class Text : MaskableGraphic
	{
		string m_Text = string.Empty;

		public virtual string text
		{
			get { return m_Text; }
			set { m_Text = value ?? string.Empty; }
		}
	}

	public class CanvasScaler : UIBehaviour
	{
	}

	// The vertices of a graphic's mesh as triangles: a vertex list and the indices into it.
	public class VertexHelper
	{
		readonly List<UIVertex> m_Vertices = new List<UIVertex>();
		readonly List<int> m_Indices = new List<int>();

		public void Clear()
		{
			m_Vertices.Clear();
			m_Indices.Clear();
		}

		// One vertex per triangle corner, in index order.
		public void GetUIVertexStream(List<UIVertex> stream)
		{
			stream.Clear();
			foreach (int i in m_Indices)
				stream.Add(m_Vertices[i]);
		}

		// Every three vertices of the stream make a triangle.
		public void AddUIVertexTriangleStream(List<UIVertex> verts)
		{
			int start = m_Vertices.Count;
			m_Vertices.AddRange(verts);
			for (int i = 0; i < verts.Count; i++)
				m_Indices.Add(start + i);
		}
	}

	// Nothing rebuilds a graphic's mesh here, so the effects run only when called.
	public abstract class BaseMeshEffect : UIBehaviour
	{
		public virtual void ModifyMesh(Mesh mesh)
		{
		}

		public abstract void ModifyMesh(VertexHelper vh);
	}
}
