/*
 * Keeps a private copy of PrimaryMaterial on the attached Renderer and sets "p" = 0.15 and "deger"
 * = 0 on it each frame. It copies only when the assigned material differs from the stored copy,
 * and mirrors two more materials into statics every frame.
 */
using UnityEngine;

public class MaterialSwapperTwo : MonoBehaviour
{
    public Material PrimaryMaterial;
    Material primaryCopy;
    public Material TertiaryMaterial;
    /// <summary>
    /// Static, so every instance writes the same slot; the last instance to update wins.
    /// </summary>
    internal static Material SharedTertiaryMaterial;
    public Material QuaternaryMaterial;
    internal static Material SharedQuaternaryMaterial;
    void Start()
    {
	        Update();
    }
    void Update()
    {
        if (PrimaryMaterial != null)
        {
	                if (PrimaryMaterial != primaryCopy)
	                {
	                    if (primaryCopy != null) Destroy(primaryCopy);
	                    primaryCopy = new Material(PrimaryMaterial);
	                    // PrimaryMaterial is replaced by its own copy once, and later frames
	                    // reuse that copy and not the original asset.
	                    PrimaryMaterial = primaryCopy;
	                }
	                PrimaryMaterial.SetFloat("p", 0.15f);
	                PrimaryMaterial.SetInt("deger", 0);
	                GetComponent<Renderer>().material = PrimaryMaterial;
	            }
        SharedTertiaryMaterial = TertiaryMaterial;
        SharedQuaternaryMaterial = QuaternaryMaterial;
    }
    void OnDestroy()
    {
        if (primaryCopy != null) Destroy(primaryCopy);
    }


}
