/*
 * Holds groups of Vector3 arrays for vertices, normals, cube vertices, texture positions and
 * normal positions, with no methods. The public arrays are per-instance Inspector data. Each
 * internal static array is one per class, shared by all instances and not serialized.
 */
using UnityEngine;

public class MeshVerticesB : MonoBehaviour
{
  public Vector3[] vTheVertices;
  public Vector3[] vTheNormals;
  public Vector3[] vFirstCubeVert;
  internal static Vector3[] vSecondCubeVert;
  public Vector3[] vThirdCubeVert;
  internal static Vector3[] vFoutCubeVert;
  public Vector3[] vFirstTexturePos;
  internal static Vector3[] vSecondTexturePos;
  public Vector3[] vThirdTexturePos;
  internal static Vector3[] vFourTexturePos;
  public Vector3[] vFirstNormPos;
  internal static Vector3[] vSecondNormPos;
  public Vector3[] vThirdNormPos;
  internal static Vector3[] vFourNormPos;
  public Vector3[] vFirstNormals;
  internal static Vector3[] vSecondNormals;
  public Vector3[] vThirdNormals;
  internal static Vector3[] vFourNormals;
}
