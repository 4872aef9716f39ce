// Stand-in for Unity's renderers and MeshFilter: materials (instanced on first access like Unity), world bounds, visibility by LOD; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode
	{
		Off = 0,
		On = 1
	}
}

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] m_Materials = new Material[0];
		// Which slots hold a copy this renderer made on a read of material/materials.
		bool[] m_Instanced = new bool[0];

		public bool enabled { get; set; } = true;

		public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;

		public bool receiveShadows { get; set; } = true;

		public bool useLightProbes { get; set; } = true;

		[Obsolete("Property castShadows has been deprecated. Use shadowCastingMode instead.")]
		public bool castShadows
		{
			get { return shadowCastingMode != ShadowCastingMode.Off; }
			set { shadowCastingMode = value ? ShadowCastingMode.On : ShadowCastingMode.Off; }
		}

		public Material sharedMaterial
		{
			get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
			set { SetMaterials(m_Materials.Length > 1 ? ReplaceFirst(m_Materials, value) : new[] { value }); }
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])m_Materials.Clone(); }
			set { SetMaterials(value != null ? (Material[])value.Clone() : new Material[0]); }
		}

		// Reading material gives this renderer its own copy of the shared material, once, as Unity does.
		public Material material
		{
			get
			{
				if (m_Materials.Length == 0)
					return null;
				return Instance(0);
			}
			set { sharedMaterial = value; }
		}

		public Material[] materials
		{
			get
			{
				var result = new Material[m_Materials.Length];
				for (int i = 0; i < result.Length; i++)
					result[i] = Instance(i);
				return result;
			}
			set { sharedMaterials = value; }
		}

		// The world-space box around the mesh's bounds; a point at the object's position without a mesh.
		public Bounds bounds
		{
			get
			{
				Mesh mesh = RenderedMesh();
				if (mesh == null)
					return new Bounds(transform.position, Vector3.zero);
				Bounds local = mesh.bounds;
				Vector3 min = local.min, max = local.max;
				Bounds world = new Bounds(transform.TransformPoint(min), Vector3.zero);
				for (int i = 1; i < 8; i++)
					world.Encapsulate(transform.TransformPoint(new Vector3((i & 1) != 0 ? max.x : min.x, (i & 2) != 0 ? max.y : min.y, (i & 4) != 0 ? max.z : min.z)));
				return world;
			}
		}

		// Nothing is culled by cameras; a renderer in a LODGroup is visible only in the level the group shows.
		public bool isVisible
		{
			get
			{
				if (!enabled || m_GameObject == null || !m_GameObject.activeInHierarchy)
					return false;
				for (Transform t = transform; t != null; t = t.parent)
				{
					LODGroup group = t.GetComponent<LODGroup>();
					if (group != null && group.Contains(this))
						return group.Shows(this);
				}
				return true;
			}
		}

		internal virtual Mesh RenderedMesh()
		{
			MeshFilter filter = GetComponent<MeshFilter>();
			return filter != null ? filter.sharedMesh : null;
		}

		Material Instance(int index)
		{
			Material m = m_Materials[index];
			if (m != null && !m_Instanced[index])
			{
				m = new Material(m) { name = m.name + " (Instance)" };
				m_Materials[index] = m;
				m_Instanced[index] = true;
			}
			return m;
		}

		void SetMaterials(Material[] value)
		{
			m_Materials = value;
			m_Instanced = new bool[value.Length];
		}

		static Material[] ReplaceFirst(Material[] array, Material first)
		{
			var copy = (Material[])array.Clone();
			copy[0] = first;
			return copy;
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
		[NonSerialized]
		Dictionary<int, float> m_BlendShapeWeights = new Dictionary<int, float>();

		public Mesh sharedMesh { get; set; }

		public void SetBlendShapeWeight(int index, float value)
		{
			m_BlendShapeWeights[index] = value;
		}

		public float GetBlendShapeWeight(int index)
		{
			return m_BlendShapeWeights.TryGetValue(index, out float value) ? value : 0f;
		}

		internal override Mesh RenderedMesh()
		{
			return sharedMesh;
		}
	}

	public sealed class MeshFilter : Component
	{
		Mesh m_Mesh;
		bool m_Instanced;

		public Mesh sharedMesh
		{
			get { return m_Mesh; }
			set
			{
				m_Mesh = value;
				m_Instanced = false;
			}
		}

		// Reading mesh gives this filter its own copy of the shared mesh, once, as Unity does.
		public Mesh mesh
		{
			get
			{
				if (m_Mesh != null && !m_Instanced)
				{
					m_Mesh = (Mesh)((ICloneableAsset)m_Mesh).CloneAsset();
					m_Mesh.name = m_Mesh.name + " Instance";
					m_Instanced = true;
				}
				return m_Mesh;
			}
			set { sharedMesh = value; }
		}
	}
}
