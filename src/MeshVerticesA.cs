/*
 * Stores vertex and normal arrays: public ones per instance, plus two static arrays shared by all
 * instances.
 */
using UnityEngine;

public class MeshVerticesA : MonoBehaviour
{
  public Vector3[] vTheVertices;
  public Vector3[] vTheNormals;
  public Vector3[] vFirstCubeVert;
  internal static Vector3[] vSecondCubeVert;
  public Vector3[] vThirdCubeVert;
  internal static Vector3[] vFoutCubeVert;
}
