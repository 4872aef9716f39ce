using UnityEngine;

/// <summary>
/// One skid trail's mesh, on the prefab that the skid emitters instantiate: AddSkidMark puts a mark
/// at the streak index lastIndex (stdv[0] its centre, stdv[1] and stdv[2] its left and right edge)
/// and joins it to the mark before it with a quad, whose alpha is the slip's intensity.
/// </summary>
public class Skidmarks : MonoBehaviour
{
	public int maxMarks = 256;
	public float markWidth = 0.275f;
	public float groundOffset = 0.02f;

	public class MarkSection
	{
		public Vector3[] stdv = new Vector3[3];
		public Vector3 normal;
		public float intensity;
	}

	[System.NonSerialized]
	public MarkSection[] lines;

	Mesh mesh;
	bool updated;

	void Awake()
	{
		lines = new MarkSection[maxMarks];
		for (int i = 0; i < maxMarks; i++)
		{
			lines[i] = new MarkSection();
		}
		mesh = new Mesh();
		MeshFilter mf = GetComponent<MeshFilter>();
		if (mf == null) mf = gameObject.AddComponent<MeshFilter>();
		mf.mesh = mesh;
		// The marks are in world space.
		transform.position = Vector3.zero;
		transform.rotation = Quaternion.identity;
	}

	public int AddSkidMark(Vector3 pos, Vector3 normal, float intensity, int lastIndex)
	{
		if (lastIndex < 0 || lastIndex >= maxMarks)
			return -1;
		MarkSection curr = lines[lastIndex];
		curr.stdv[0] = pos + normal * groundOffset;
		curr.normal = normal;
		curr.intensity = Mathf.Clamp01(Mathf.Abs(intensity));
		Vector3 side = Vector3.zero;
		if (lastIndex > 0)
		{
			side = Vector3.Cross(curr.stdv[0] - lines[lastIndex - 1].stdv[0], normal).normalized * markWidth * 0.5f;
		}
		curr.stdv[1] = curr.stdv[0] + side;
		curr.stdv[2] = curr.stdv[0] - side;
		// The first mark of a streak takes its edges from the second, which gives it a direction.
		if (lastIndex == 1)
		{
			lines[0].stdv[1] = lines[0].stdv[0] + side;
			lines[0].stdv[2] = lines[0].stdv[0] - side;
		}
		updated = true;
		return lastIndex;
	}

	void LateUpdate()
	{
		if (!updated)
			return;
		updated = false;

		// A quad from each mark to the one before it, up to the last mark laid.
		int count = 0;
		for (int i = 1; i < maxMarks; i++)
		{
			if (lines[i].intensity > 0 && lines[i - 1].intensity > 0)
				count++;
		}
		Vector3[] vertices = new Vector3[count * 4];
		Vector3[] normals = new Vector3[count * 4];
		Color[] colors = new Color[count * 4];
		int[] triangles = new int[count * 6];
		int q = 0;
		for (int i = 1; i < maxMarks; i++)
		{
			MarkSection last = lines[i - 1];
			MarkSection curr = lines[i];
			if (curr.intensity <= 0 || last.intensity <= 0)
				continue;
			vertices[q * 4] = last.stdv[1];
			vertices[q * 4 + 1] = last.stdv[2];
			vertices[q * 4 + 2] = curr.stdv[1];
			vertices[q * 4 + 3] = curr.stdv[2];
			normals[q * 4] = normals[q * 4 + 1] = last.normal;
			normals[q * 4 + 2] = normals[q * 4 + 3] = curr.normal;
			colors[q * 4] = colors[q * 4 + 1] = new Color(0, 0, 0, last.intensity);
			colors[q * 4 + 2] = colors[q * 4 + 3] = new Color(0, 0, 0, curr.intensity);
			triangles[q * 6] = q * 4;
			triangles[q * 6 + 1] = q * 4 + 2;
			triangles[q * 6 + 2] = q * 4 + 1;
			triangles[q * 6 + 3] = q * 4 + 2;
			triangles[q * 6 + 4] = q * 4 + 3;
			triangles[q * 6 + 5] = q * 4 + 1;
			q++;
		}
		mesh.vertices = vertices;
		mesh.normals = normals;
		mesh.colors = colors;
		mesh.triangles = triangles;
		mesh.RecalculateBounds();
	}
}
