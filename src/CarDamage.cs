using UnityEngine;
using App.Strings;

/// <summary>
/// Dents attached meshes around each collision contact and subtracts impact speed from health;
/// Restore puts the original vertices back.
/// </summary>
public class CarDamage : MonoBehaviour
{
	public float maxImpact = 30f;
	public float damageRadius =0.6f;
	public float maxHealth =2000f;

	public float damageMultiplier = 1f;

	public float blendFactor;
		
	//internal stuff
    float radiusSqrt;

    public MeshFilter[] meshes;
    Vector3[][] meshBaseVertices;

	// Use this for initialization
    public void Start()
    {
        // Squared once so the per-vertex test can compare sqrMagnitude without a square root.
        radiusSqrt = damageRadius * damageRadius;
        health = maxHealth;

        // With no meshes assigned, falls back to this object's own MeshFilter, so one must exist.
        if (meshes.Length == 0)
        {
            meshes = new MeshFilter[1];
            meshes[0] = (MeshFilter)GetComponent(typeof(MeshFilter));
        }

        meshBaseVertices = new Vector3[meshes.Length][];

        for (int i = 0; i < meshes.Length; i++)
        {
            // Copies taken before any deformation; Restore relies on these being the undamaged
            // shape.
            meshBaseVertices[i] = meshes[i].mesh.vertices;
            meshes[i].mesh.MarkDynamic();
        }
	}
	
	public float health;

	public void OnCollisionEnter(Collision coll)
	{
				if (coll.contacts.Length > 0) {

						// Health drops once by the relative speed of the impact, however many
						// contacts it has, e.g. 2000 health survives forty 50 m/s hits.
						health -= coll.relativeVelocity.magnitude;
						if (health < 0) {
							NavigationManager.Find (StringTable.GetText266 ()).gameObject.SetActive(false);
							NavigationManager.Find (StringTable.GetText265 ()).gameObject.SetActive(true);			
							}
						for (int i = 0; i < coll.contacts.Length; i++) {
								
								Vector3 contactPoint = coll.contacts [i].point;
								
								Vector3 Vel = coll.relativeVelocity;
								
								Vector3 direction = (transform.position - contactPoint);
								// Scaled by how squarely the contact normal faces the object's
								// centre, so glancing hits dent less or not at all.
								float damage = Vel.magnitude * Vector3.Dot (coll.contacts [i].normal, direction.normalized);
                
								// Normalised so an impact of maxImpact or more gives the full
								// dent.
								Deform (contactPoint, Mathf.Clamp01 (damage / maxImpact), coll.contacts [i].normal);
						}
				}
	}

    public void Deform(Vector3 contactPoint, float damage, Vector3 normal)
    {
        damage = Mathf.Clamp01(damage);
        for (int n = 0; n < meshes.Length; n++)
        {
            //get all the vertices
            Vector3[] vertices = meshes[n].mesh.vertices;
            //loop through the vertices
            for (int v = 0; v < vertices.Length; v++)
            {
                //transform the coordinates from local to world
                Vector3 localvertex = Vector3.Scale(vertices[v], transform.localScale);
                // Uses this object's localScale but each mesh's own position and rotation.
                Vector3 vertex = meshes[n].transform.position + meshes[n].transform.rotation * localvertex;

                //get the vector from the contact point
                Vector3 dist = vertex - contactPoint;
                Vector3 distTC = (transform.position - vertex);
                // Flattened so the blended push direction stays horizontal toward the centre.
                distTC.y = 0;
                //check the sqrMagnitude of that vector, if its less than the radius then deform
                if (dist.sqrMagnitude < radiusSqrt)
                {
                    // Falls from 1 at the contact point to 0 at the radius edge, e.g. halfway out
                    // squared gives 0.25, so 75% of the dent.
                    float velMod = Mathf.Clamp01(dist.sqrMagnitude / radiusSqrt);
                    float distance = damage * (1 - velMod) * damageMultiplier;

                    // blendFactor 0 pushes away from the contact, 1 pushes toward the object's
                    // centre.
                    Vector3 deform = Vector3.Slerp(dist, distTC, blendFactor).normalized * distance;
                    // Rotated back into local space before being added to the local vertex.
                    vertices[v] += Quaternion.Inverse(transform.rotation) * deform;
                }
            }
            //assign them back to the mesh
            meshes[n].mesh.vertices = vertices;
            //recalculate bounds so no more bad meshculling is done
            meshes[n].mesh.RecalculateBounds();
        }
    }

    public void Restore()
    {
        for (int i = 0; i < meshes.Length; i++)
        {
            meshes[i].mesh.vertices = meshBaseVertices[i];
        }
    }
}
