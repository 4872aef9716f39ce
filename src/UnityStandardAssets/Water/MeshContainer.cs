/*
 * Keeps copies of a mesh's vertex and normal arrays for callers to edit, then Update writes both
 * back to the mesh.
 */
using UnityEngine;


namespace UnityStandardAssets.Water
{
    public class MeshContainer
    {
        public MeshContainer(Mesh m)
        {
            mesh = m;
            vertices = m.vertices;
            normals = m.normals;
        }

        public void Update()
        {
            mesh.vertices = vertices;
            mesh.normals = normals;
        }

        public Mesh mesh;
        public Vector3[] vertices;
        public Vector3[] normals;
    }
}
