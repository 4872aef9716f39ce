/*
 * Stores vertex and normal arrays as Inspector data, with no methods.
 */
using UnityEngine;

public class MeshVertices : MonoBehaviour
{
  public Vector3[] vTheVertices;
  public Vector3[] vTheNormals;
}
