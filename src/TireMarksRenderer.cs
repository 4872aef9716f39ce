using UnityEngine;
using System;

/// <summary>
/// Keeps a ring of recorded points and a ring of quads, one quad per segment between two connected
/// points. AddMark stores points, SetMarkAsLast writes each quad, and LateUpdate fades the oldest
/// quads and uploads the mesh only after something changed.
/// </summary>
public class TireMarksRenderer :MonoBehaviour {
	[Space(5)]
	public int MaxSegments = 1024;
	public float MinDistance = 0.1f;
	public float ForwardOffset = 0.02f;
	public float UvEdgeInset = 0.05f;
	[Range(0,1)]
	public float FadeRatio = 0.5f;
	public Mode MarkMode;
	[Range(0, 1)]
	public float BiasStrength = 0;
	CommonTools.BiasLerpContext bc = new CommonTools.BiasLerpContext ();
	public Material TireMaterial;

	/// <summary>
	/// Ring of MaxSegments*2 points. The ids that AddMark returns are the ever-growing counter,
	/// which is mapped into the ring with modulo length.
	/// </summary>
	MarkPoint[] points;
	int current;
	int length;

	Vector3[] vertices;
	Vector3[] normals;
	Vector4[] tangents;
	Color[] color;
	Vector2[] uv;
	int[] ids;
	Vector2[] lerps;
	bool bPointDirty;
	/// <summary>
	/// Counts quads ever written. wrote % validLength is the next quad slot, so after MaxSegments
	/// quads the oldest slot is reused.
	/// </summary>
	int wrote;
	int validLength;
	Mesh mesh;

	void OnEnable(){
		// Vertices are written in world space, so the object is pinned at the origin with no
		// rotation.
		transform.position = Vector3.zero;
		transform.rotation = Quaternion.identity;
		
		MeshFilter mf = gameObject.GetComponent<MeshFilter>();
		if (mf == null)  mf = gameObject.AddComponent<MeshFilter>();
		MeshRenderer mr = gameObject.GetComponent<MeshRenderer>();
		if (mr == null)  {
			mr = gameObject.AddComponent<MeshRenderer>();
			mr.castShadows = false;
			mr.receiveShadows = false;
			mr.material = TireMaterial;
		}
		
		// At least 10 segments. For example, 1024 segments gives 2048 points, 4096 vertices and
		// 6144 triangle indices.
		if (MaxSegments < 10) MaxSegments = 10;
		points = new MarkPoint[MaxSegments * 2];
		for (int i = 0, l = points.Length; i < l; i++) {
			points[i] = new MarkPoint();
		}
		current = 0;
		length = points.Length;
		
		vertices = new Vector3[MaxSegments * 4];
		normals = new Vector3[MaxSegments * 4];
		tangents = new Vector4[MaxSegments * 4];
		color = new Color[MaxSegments * 4];
		uv = new Vector2[MaxSegments * 4];
		ids = new int[MaxSegments * 6];
		lerps = new Vector2[MaxSegments];
		wrote = 0;
		validLength = MaxSegments;
		bPointDirty = false;
		// Each quad gets fixed UVs, with v inset by UvEdgeInset at both ends. It also gets two
		// triangles, vertices (0,2,1) and (2,3,1).
		for (int i = 0; i < validLength; i++) {
			uv [i * 4] = new Vector2 (0, UvEdgeInset);
			uv [i * 4 + 1] = new Vector2 (1, UvEdgeInset);
			uv [i * 4 + 2] = new Vector2 (0, 1 - UvEdgeInset);
			uv [i * 4 + 3] = new Vector2 (1, 1 - UvEdgeInset);

			ids [i * 6] = i * 4;
			ids [i * 6 + 2] = i * 4 + 1;
			ids [i * 6 + 1] = i * 4 + 2;
			ids [i * 6 + 3] = i * 4 + 2;
			ids [i * 6 + 5] = i * 4 + 1;
			ids [i * 6 + 4] = i * 4 + 3;
		}


		mesh = new Mesh();
		mesh.MarkDynamic();
		mesh.vertices = vertices;
		mesh.normals = normals;
		mesh.tangents = tangents;
		mesh.colors = color;
		mesh.triangles = ids;
		mesh.uv = uv;
		mesh.RecalculateBounds();
		mf.mesh = mesh;
	}

	void OnValidate()
	{
		// uv is null until OnEnable has run. After that, the UVs are recomputed when UvEdgeInset
		// changes in the inspector.
		if (uv != null) {
			for (int i = 0; i < uv.Length / 4; i++) {
				uv [i * 4] = new Vector2 (0, UvEdgeInset);
				uv [i * 4 + 1] = new Vector2 (1, UvEdgeInset);
				uv [i * 4 + 2] = new Vector2 (0, 1 - UvEdgeInset);
				uv [i * 4 + 3] = new Vector2 (1, 1 - UvEdgeInset);
			}
		}
		bPointDirty = true;
	}

	/*
	 * Add Marking Point
	 *  pos: point in world space
	 *  normal: normal in world space
	 *  scale: scale for marking at this point
	 *  dt: delta time since last add
	 *  width: width of mark at this point
	 *  connectId: id from last point
	 *  return value is current point's id
	 */
	public int AddMark(Vector3 pos, Vector3 normal, float scale, float dt,
	                    float width, int connectId) {
		// Returns -1, meaning no point, when disabled or before OnEnable allocated the ring.
		if (!this.isActiveAndEnabled || length == 0) return -1;
		
		scale = CommonTools.ApplyBiasWithContext (scale, 0.5f + BiasStrength * 0.5f, bc);
		float intensity = 0;
		switch (MarkMode) {
		case Mode.BySpeed:
			// In BySpeed, a biased scale of 30 with dt 0.02 gives an intensity of 0.6.
			intensity = Mathf.Clamp01 (scale * dt);
			break;
		case Mode.ByBias:
			intensity = Mathf.Clamp01 (scale);
			break;
		}
		
		//Nothing to record
		if (intensity <= 0) return -1;
		
		// Lifts the point along the normal by ForwardOffset so the mark sits just off the surface.
		Vector3 p = pos + normal * ForwardOffset;
		MarkPoint old;
		
		//too near to one frame ago, return last point.
		if (connectId >= 0 &&
		    Vector3.Distance(p, points[connectId % length].OriginPoint)
		    < MinDistance)
			return connectId;
		
		MarkPoint current = points[(this.current) % length];
		current.OriginPoint = p;
		current.TargetPoint = normal;
		current.Threshold = intensity;
		current.Priority = connectId;
		// A segment is only built when connectId is still in the ring. With length 2048 and
		// current 3000, ids of 952 or lower are already overwritten and rejected.
		if (connectId >= 0 && connectId > this.current - length) {
			old = points[connectId % this.length];
			Vector3 currectOld = current.OriginPoint - old.OriginPoint;
			// The edge direction is the cross of travel and normal. The two edges sit width/2 on
			// either side of the point, in NormalDirection and ScaleFactor.
			Vector3 bin = Vector3.Cross(currectOld, normal).normalized;
			Vector3 m = 0.5f * width * bin;
			current.NormalDirection = current.OriginPoint + m;
			current.ScaleFactor = current.OriginPoint - m;
			current.ColorTint = new Vector4(bin.x, bin.y, bin.z, 1);
			// A point with Priority below 0 began a trail and has no edges of its own, so it takes
			// the new point's edges and ColorTint.
			if (old.Priority < 0) {
				old.ColorTint =  current.ColorTint;
				old.NormalDirection = current.OriginPoint + m;
				old.ScaleFactor = current.OriginPoint - m;
			}
			SetMarkAsLast(old, current);
		}
		this.current++;
		
		//return last stored point
		return this.current - 1;
	}
	
	/// <summary>
	/// Writes one quad from m1's edges to m2's, with normal, tangent and Threshold alpha per
	/// vertex. Both Thresholds are kept in lerps for the fade.
	/// </summary>
	void SetMarkAsLast (MarkPoint m1, MarkPoint m2)
	{
		//Main part
		int idx = (wrote % validLength) * 4;
		vertices [idx] = m1.NormalDirection;
		vertices [idx + 1] = m1.ScaleFactor;
		vertices [idx + 2] = m2.NormalDirection;
		vertices [idx + 3] = m2.ScaleFactor;
		
		normals [idx] = m1.TargetPoint;
		normals [idx + 1] = m1.TargetPoint;
		normals [idx + 2] = m2.TargetPoint;
		normals [idx + 3] = m2.TargetPoint;
		
		tangents [idx] = m1.ColorTint;
		tangents [idx + 1] = m1.ColorTint;
		tangents [idx + 2] = m2.ColorTint;
		tangents [idx + 3] = m2.ColorTint;
		
		color [idx].a = m1.Threshold;
		color [idx + 1].a = m1.Threshold;
		color [idx + 2].a = m2.Threshold;
		color [idx + 3].a = m2.Threshold;
		
		lerps [idx / 4] = new Vector2 (m1.Threshold, m2.Threshold);
		// On the first quad, every other vertex is collapsed onto its first vertex, so unused
		// quads have no area.
		if (wrote == 0) {
			Vector3 v = vertices[0];
			for (int i = 4, l = vertices.Length; i < l; i++) {
				vertices[i] = v;
			}
		}
		
		wrote++;
		
		bPointDirty = true;
	}
	
	void LateUpdate () 
	{
		//avoid duplicated stretch calc
		if (!bPointDirty)
			return;
		bPointDirty = false;
		
		//Stretch part
		int fading = (int)(validLength * FadeRatio);
		if (fading > 0) {
			// Before the ring is full, j is negative and sub skips the ramp steps of quads not yet
			// written. With wrote 600, j is -424, so i runs 424..511 over quads 0..87.
			int j = wrote - validLength;
			int sub = 0;
			
			if (j < 0) {
				sub = -j;
				j = 0;
			}
			
			float s = 1.0f / fading;
			for (int i = sub; i < fading; i++) {
				int id = j % validLength;
				int idx = id * 4;
				
				//Apply to alpha
				float a = i * s;
				float st = lerps[id].x * a;
				float ed = lerps[id].y * a + s;
				color [idx].a = st;
				color [idx + 1].a = st;
				color [idx + 2].a = ed;
				color [idx + 3].a = ed;
				
				j++;
			}
		}
		
		mesh.MarkDynamic();
		mesh.vertices = vertices;
		mesh.normals = normals;
		mesh.tangents = tangents;
		mesh.colors = color;
		mesh.RecalculateBounds();
	}

	public enum Mode {
		BySpeed, 
		ByBias
	}
}
