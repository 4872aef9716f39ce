// Stand-in for Unity's Mesh: vertex data, submesh triangles and bounds, held and computed plainly.
using System;
using System.Linq;

namespace UnityEngine
{
	public sealed class Mesh : Object, ICloneableAsset
	{
		Vector3[] m_Vertices = new Vector3[0];
		Vector3[] m_Normals = new Vector3[0];
		Vector4[] m_Tangents = new Vector4[0];
		Vector2[] m_UV = new Vector2[0];
		Vector2[] m_UV2 = new Vector2[0];
		Vector2[] m_UV4 = new Vector2[0];
		Color[] m_Colors = new Color[0];
		int[][] m_SubMeshes = { new int[0] };

		// Arrays are handed out and taken in as copies, as Unity does.
		public Vector3[] vertices
		{
			get { return (Vector3[])m_Vertices.Clone(); }
			set { m_Vertices = value != null ? (Vector3[])value.Clone() : new Vector3[0]; }
		}

		public Vector3[] normals
		{
			get { return (Vector3[])m_Normals.Clone(); }
			set { m_Normals = value != null ? (Vector3[])value.Clone() : new Vector3[0]; }
		}

		public Vector4[] tangents
		{
			get { return (Vector4[])m_Tangents.Clone(); }
			set { m_Tangents = value != null ? (Vector4[])value.Clone() : new Vector4[0]; }
		}

		public Vector2[] uv
		{
			get { return (Vector2[])m_UV.Clone(); }
			set { m_UV = value != null ? (Vector2[])value.Clone() : new Vector2[0]; }
		}

		public Vector2[] uv2
		{
			get { return (Vector2[])m_UV2.Clone(); }
			set { m_UV2 = value != null ? (Vector2[])value.Clone() : new Vector2[0]; }
		}

		public Vector2[] uv4
		{
			get { return (Vector2[])m_UV4.Clone(); }
			set { m_UV4 = value != null ? (Vector2[])value.Clone() : new Vector2[0]; }
		}

		public Color[] colors
		{
			get { return (Color[])m_Colors.Clone(); }
			set { m_Colors = value != null ? (Color[])value.Clone() : new Color[0]; }
		}

		// All submeshes' triangles; setting them makes a single submesh and recalculates the bounds, as Unity does.
		public int[] triangles
		{
			get { return m_SubMeshes.SelectMany(s => s).ToArray(); }
			set
			{
				m_SubMeshes = new[] { value != null ? (int[])value.Clone() : new int[0] };
				RecalculateBounds();
			}
		}

		public int vertexCount
		{
			get { return m_Vertices.Length; }
		}

		public int subMeshCount
		{
			get { return m_SubMeshes.Length; }
		}

		public Bounds bounds { get; set; }

		public int[] GetTriangles(int submesh)
		{
			if (submesh < 0 || submesh >= m_SubMeshes.Length)
				throw new IndexOutOfRangeException("Failed getting triangles. Submesh index is out of bounds.");
			return (int[])m_SubMeshes[submesh].Clone();
		}

		public void RecalculateBounds()
		{
			if (m_Vertices.Length == 0)
			{
				bounds = new Bounds(Vector3.zero, Vector3.zero);
				return;
			}
			Bounds b = new Bounds(m_Vertices[0], Vector3.zero);
			foreach (Vector3 v in m_Vertices)
				b.Encapsulate(v);
			bounds = b;
		}

		// A hint for the GPU upload; nothing to do here.
		public void MarkDynamic()
		{
		}

		// Reorders data for the GPU cache in Unity; the data stays as it is here.
		public void Optimize()
		{
		}

		Object ICloneableAsset.CloneAsset()
		{
			return new Mesh
			{
				name = name,
				m_Vertices = m_Vertices,
				m_Normals = m_Normals,
				m_Tangents = m_Tangents,
				m_UV = m_UV,
				m_UV2 = m_UV2,
				m_UV4 = m_UV4,
				m_Colors = m_Colors,
				m_SubMeshes = m_SubMeshes,
				bounds = bounds
			};
		}
	}
}
