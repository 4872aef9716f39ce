/*
 * Gives the attached Renderer a private copy of PrimaryMaterial and writes "p" = 0.15 and "deger"
 * = 0 on it every frame. It also republishes eight more material slots into static fields each
 * frame. A new copy is made only when PrimaryMaterial differs from the stored copy, and OnDestroy
 * frees it.
 */
using UnityEngine;
public class MaterialSwapperFull : MonoBehaviour
{
    public Material PrimaryMaterial;
    Material primaryCopy;
    public Material MaterialThree;
    /// <summary>
    /// Statics hold one value for the whole type, and each Update overwrites them, so with several
    /// instances the last one to update wins.
    /// </summary>
    internal static Material SharedMaterialThree;
    public Material MaterialFour;
    internal static Material SharedMaterialFour;
    public Material MaterialFive;
    internal static Material SharedMaterialFive;
    public Material MaterialSix;
    internal static Material SharedMaterialSix;
    public Material MaterialSeven;
    internal static Material SharedMaterialSeven;
    public Material MaterialEight;
    internal static Material SharedMaterialEight;
    public Material MaterialNine;
    internal static Material SharedMaterialNine;
    public Material MaterialTen;
    internal static Material SharedMaterialTen;
    void Start()
    {
	        Update();
    }
    void Update()
    {
        if (PrimaryMaterial != null)
        {
	                // After the swap, PrimaryMaterial and primaryCopy are the same object, so
	                // later frames skip copying; assigning another material starts a new copy and
	                // destroys the old one.
	                if (PrimaryMaterial != primaryCopy)
	                {
	                    if (primaryCopy != null) Destroy(primaryCopy);
	                    primaryCopy = new Material(PrimaryMaterial);
	                    // The field is overwritten with the copy once, and later frames reuse
	                    // that copy and not the asset originally assigned.
	                    PrimaryMaterial = primaryCopy;
	                }
	                PrimaryMaterial.SetFloat("p", 0.15f);
	                PrimaryMaterial.SetInt("deger", 0);
	                GetComponent<Renderer>().material = PrimaryMaterial;
	            }
        SharedMaterialThree = MaterialThree;
        SharedMaterialFour = MaterialFour;
        SharedMaterialFive = MaterialFive;
        SharedMaterialSix = MaterialSix;
        SharedMaterialSeven = MaterialSeven;
        SharedMaterialEight = MaterialEight;
        SharedMaterialNine = MaterialNine;
        SharedMaterialTen = MaterialTen;
    }
    void OnDestroy()
    {
        if (primaryCopy != null)
            Destroy(primaryCopy);
    }

}
