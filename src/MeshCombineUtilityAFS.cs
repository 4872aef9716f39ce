/*
 * Builds one Mesh from many mesh instances by running one pass per vertex attribute over them.
 * Each pass writes an instance's data into shared arrays at a running offset. Array sizes come
 * from a first counting pass. Positions, normals and tangents go through each instance's matrix
 * and UVs are copied. Colours and UV4 are varied by Perlin noise sampled at the instance's
 * NoisePosition. Triangles are then rebased onto the merged vertex list. Instances whose Mesh is
 * null add nothing.
 */
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class MeshCombineUtilityAFS
{
/// <summary>
/// One piece to merge: the submesh whose triangles are taken, the matrix applied to its vertices, a
/// Center used for grass normals and UV2, and a Weight and NoisePosition that feed colour and UV4
/// variation.
/// </summary>
public struct MeshInstance
{
public Mesh Mesh;

public int SubMeshIndex;

public Matrix4x4 TransformMatrix;

public Vector3 Center;

public float Weight;

public Vector3 NoisePosition;
}

public MeshCombineUtilityAFS()
{
}

public static Mesh CombineMeshes(MeshCombineUtilityAFS.MeshInstance[] instances, bool grassMode, bool storeCenterInUV2, float alphaVariation, float variationStrength, float scaleVariation, float greenVariation, Color healthyColor, Color dryColor, float noiseSpread, bool useWeight, bool unusedOption, float unusedValue, bool unusedOption2, bool useUV4)
{
// Sums vertex counts and triangle index counts so each attribute array is allocated once; every
// vertex of a mesh is counted even though only one submesh's triangles are taken.
int vertexCount = 0;
int triangleCount = 0;
MeshCombineUtilityAFS.MeshInstance[] array = instances;
for (int i = 0; i < array.Length; i++)
{
MeshCombineUtilityAFS.MeshInstance meshInstance = array[i];
if (meshInstance.Mesh)
{
vertexCount += meshInstance.Mesh.vertexCount;
triangleCount += meshInstance.Mesh.GetTriangles(meshInstance.SubMeshIndex).Length;
}
}
Vector3[] vertices = new Vector3[vertexCount];
Vector3[] normals = new Vector3[vertexCount];
Vector4[] tangents = new Vector4[vertexCount];
Vector2[] uv = new Vector2[vertexCount];
Vector2[] uv2 = new Vector2[vertexCount];
Color[] colors = new Color[vertexCount];
Vector2[] uv4 = new Vector2[vertexCount];
int[] triangles = new int[triangleCount];
// Each helper advances this offset by the mesh's vertex count, and it is reset to 0 before every
// pass so all attributes of one instance land in the same index range.
int offset = 0;
bool useUV = false;
array = instances;
for (int i = 0; i < array.Length; i++)
{
MeshCombineUtilityAFS.MeshInstance meshInstance = array[i];
if (meshInstance.Mesh)
{
MeshCombineUtilityAFS.TransformVertices(meshInstance.Mesh.vertexCount, meshInstance.Mesh.vertices, vertices, ref offset, meshInstance.TransformMatrix);
}
}
offset = 0;
array = instances;
for (int i = 0; i < array.Length; i++)
{
MeshCombineUtilityAFS.MeshInstance meshInstance = array[i];
if (meshInstance.Mesh)
{
Matrix4x4 normalMatrix = meshInstance.TransformMatrix;
// The inverse transpose keeps normals perpendicular to surfaces under non-uniform scale; for a
// pure rotation it equals the matrix itself.
normalMatrix = normalMatrix.inverse.transpose;
if (grassMode)
{
// In grass mode every normal of the instance is set to its Center vector instead of a transformed
// mesh normal.
MeshCombineUtilityAFS.FillNormals(meshInstance.Mesh.vertexCount, meshInstance.Mesh.normals, normals, ref offset, normalMatrix, meshInstance.Center);
}
else
{
MeshCombineUtilityAFS.TransformNormals(meshInstance.Mesh.vertexCount, meshInstance.Mesh.normals, normals, ref offset, normalMatrix);
}
}
}
offset = 0;
array = instances;
for (int i = 0; i < array.Length; i++)
{
MeshCombineUtilityAFS.MeshInstance meshInstance = array[i];
if (meshInstance.Mesh)
{
Matrix4x4 tangentMatrix = meshInstance.TransformMatrix;
tangentMatrix = tangentMatrix.inverse.transpose;
MeshCombineUtilityAFS.TransformTangents(meshInstance.Mesh.vertexCount, meshInstance.Mesh.tangents, tangents, ref offset, tangentMatrix);
}
}
offset = 0;
array = instances;
for (int i = 0; i < array.Length; i++)
{
MeshCombineUtilityAFS.MeshInstance meshInstance = array[i];
if (meshInstance.Mesh)
{
MeshCombineUtilityAFS.CopyUVs(meshInstance.Mesh.vertexCount, meshInstance.Mesh.uv, uv, ref offset);
}
}
offset = 0;
// UV2 carries the instance's Center x and z on every vertex, and the array is assigned to the mesh
// only when this flag is set.
if (storeCenterInUV2)
{
array = instances;
for (int i = 0; i < array.Length; i++)
{
MeshCombineUtilityAFS.MeshInstance meshInstance = array[i];
if (meshInstance.Mesh)
{
MeshCombineUtilityAFS.FillUV2(meshInstance.Mesh.vertexCount, meshInstance.Mesh.uv, uv2, ref offset, new Vector2(meshInstance.Center.x, meshInstance.Center.z));
}
}
offset = 0;
}
array = instances;
for (int i = 0; i < array.Length; i++)
{
MeshCombineUtilityAFS.MeshInstance meshInstance = array[i];
// Like the other passes null meshes are skipped here, and offset only advances for meshes
// that took this branch.
if (meshInstance.Mesh && meshInstance.Mesh.uv4 != null && useUV4)
{
// Marks that UV4 was written, which decides whether uv4 is assigned below and makes VaryColors
// replace blue with noise.
useUV = true;
MeshCombineUtilityAFS.ScaleUV4(meshInstance.Mesh.vertexCount, meshInstance.Mesh.uv4, uv4, ref offset, meshInstance.Weight, useWeight, meshInstance.NoisePosition, unusedValue, scaleVariation);
}
}
offset = 0;
array = instances;
for (int i = 0; i < array.Length; i++)
{
MeshCombineUtilityAFS.MeshInstance meshInstance = array[i];
if (meshInstance.Mesh)
{
if (grassMode)
{
MeshCombineUtilityAFS.TintColors(meshInstance.Mesh.vertexCount, meshInstance.Mesh.colors, colors, ref offset, healthyColor, dryColor, noiseSpread, meshInstance.NoisePosition);
}
else
{
MeshCombineUtilityAFS.VaryColors(meshInstance.Mesh.vertexCount, meshInstance.Mesh.colors, colors, ref offset, meshInstance.Weight, useWeight, meshInstance.NoisePosition, unusedValue, variationStrength, greenVariation, alphaVariation, scaleVariation, useUV);
}
}
}
// Indices are shifted by the vertices already placed; e.g. after a first mesh of 4 vertices, the
// second mesh's index 0 becomes 4.
int triangleOffset = 0;
int vertexOffset = 0;
array = instances;
for (int i = 0; i < array.Length; i++)
{
MeshCombineUtilityAFS.MeshInstance meshInstance = array[i];
if (meshInstance.Mesh)
{
int[] subMeshTriangles = meshInstance.Mesh.GetTriangles(meshInstance.SubMeshIndex);
for (int j = 0; j < subMeshTriangles.Length; j++)
{
triangles[j + triangleOffset] = subMeshTriangles[j] + vertexOffset;
}
triangleOffset += subMeshTriangles.Length;
vertexOffset += meshInstance.Mesh.vertexCount;
}
}
Mesh mesh = new Mesh();
mesh.name = App.Strings.StringTable.GetText56();
mesh.vertices = vertices;
mesh.normals = normals;
mesh.colors = colors;
mesh.uv = uv;
if (storeCenterInUV2)
{
mesh.uv2 = uv2;
}
if (useUV)
{
mesh.uv4 = uv4;
}
mesh.tangents = tangents;
mesh.triangles = triangles;
mesh.Optimize();
vertices = null;
normals = null;
tangents = null;
uv = null;
uv2 = null;
colors = null;
triangles = null;
return mesh;
}

private static void TransformVertices(int count, Vector3[] source, Vector3[] target, ref int offset, Matrix4x4 transform)
{
for (int i = 0; i < source.Length; i++)
{
// The loop runs over the source length but the offset advances by count; both come from the same
// mesh's vertex data.
target[i + offset] = transform.MultiplyPoint(source[i]);
}
offset += count;
}

private static void TransformNormals(int count, Vector3[] source, Vector3[] target, ref int offset, Matrix4x4 transform)
{
for (int i = 0; i < source.Length; i++)
{
target[i + offset] = transform.MultiplyVector(source[i]).normalized;
}
offset += count;
}

private static void FillNormals(int count, Vector3[] source, Vector3[] target, ref int offset, Matrix4x4 transform, Vector3 normal)
{
for (int i = 0; i < source.Length; i++)
{
target[i + offset] = normal;
}
offset += count;
}

private static void CopyUVs(int count, Vector2[] source, Vector2[] target, ref int offset)
{
for (int i = 0; i < source.Length; i++)
{
target[i + offset] = source[i];
}
offset += count;
}

private static void ScaleUV4(int count, Vector2[] source, Vector2[] target, ref int offset, float weight, bool useWeight, Vector3 noisePosition, float unusedValue, float scaleVariation)
{
// One noise sample per instance shrinks U; e.g. scaleVariation 0.5 and noise 0.4 give U times 0.8,
// further times Weight when useWeight is set. V is kept.
float num = Mathf.PerlinNoise(noisePosition.x, noisePosition.y);
if (!useWeight)
{
weight = 1f;
}
for (int i = 0; i < source.Length; i++)
{
target[i + offset] = new Vector2(source[i].x * weight * (1f - scaleVariation * num), source[i].y);
}
offset += count;
}

private static void FillUV2(int count, Vector2[] source, Vector2[] target, ref int offset, Vector2 value)
{
for (int i = 0; i < source.Length; i++)
{
target[i + offset] = value;
}
offset += count;
}

private static void VaryColors(int count, Color[] source, Color[] target, ref int offset, float weight, bool useWeight, Vector3 noisePosition, float unusedValue, float variationStrength, float greenVariation, float alphaVariation, float scaleVariation, bool useUV)
{
// Two samples per instance at squared and cubed coordinates; num drives all four channels, num2
// only the blue used when useUV is set.
float num = Mathf.PerlinNoise(noisePosition.x * noisePosition.x, noisePosition.z * noisePosition.z);
float num2 = Mathf.PerlinNoise(noisePosition.x * noisePosition.x * noisePosition.x, noisePosition.z * noisePosition.z * noisePosition.z);
for (int i = 0; i < source.Length; i++)
{
var temp = source[i];
temp.r += variationStrength * num * 0.25f;
temp.g = source[i].g * (1f + greenVariation * (num - 0.5f));
		if (useWeight)
{
			temp.b = source[i].b * weight * (1f + scaleVariation * num);
}
else
{
			temp.b = source[i].b * (1f + scaleVariation * num);
}
if (useUV)
{
			// Replaces rather than scales blue: with variationStrength 1 and num2 0.5 blue becomes
			// 0.25.
			temp.b = variationStrength * num2 * num2;
}
		// Alpha drops by up to alphaVariation as noise rises, with no clamping.
		temp.a = source[i].a - num * alphaVariation;
		target[i + offset] = temp;
}
offset += count;
}

private static void TintColors(int count, Color[] source, Color[] target, ref int offset, Color healthyColor, Color dryColor, float noiseSpread, Vector3 noisePosition)
{
// One tint per instance, blended from healthy to dry by noise at NoisePosition x and y times
// noiseSpread; the tint's alpha sets how strongly it applies.
Color color = Color.Lerp(healthyColor, dryColor, Mathf.PerlinNoise(noisePosition.x * noiseSpread, noisePosition.y * noiseSpread));
for (int i = 0; i < source.Length; i++)
{
target[i + offset].a = source[i].a;
// Source blue acts as brightness for all three output channels: tint alpha 0 gives plain source
// blue, alpha 1 gives tint times source blue; source red and green are not used.
target[i + offset].r = Mathf.Lerp(1f, color.r, color.a) * source[i].b;
target[i + offset].g = Mathf.Lerp(1f, color.g, color.a) * source[i].b;
target[i + offset].b = Mathf.Lerp(1f, color.b, color.a) * source[i].b;
}
offset += count;
}

private static void TransformTangents(int count, Vector4[] source, Vector4[] target, ref int offset, Matrix4x4 transform)
{
for (int i = 0; i < source.Length; i++)
{
Vector4 vector = source[i];
Vector3 vector2 = new Vector3(vector.x, vector.y, vector.z);
vector2 = transform.MultiplyVector(vector2).normalized;
// The direction is transformed and renormalized while w, the bitangent sign, is kept as is.
target[i + offset] = new Vector4(vector2.x, vector2.y, vector2.z, vector.w);
}
offset += count;
}
}
