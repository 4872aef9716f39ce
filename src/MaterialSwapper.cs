/*
 * Gives the attached Renderer a fresh copy of baseMaterial every frame with "p" set to 0.15 and
 * "deger" to 0, destroying the previous copy first; Start runs the same step, and OnDestroy frees
 * the last copy.
 */
using UnityEngine;

public class MaterialSwapper : MonoBehaviour
{
    [SerializeField]
    Material baseMaterial;
    Material instanceMaterial;
    void Start()
    {
	        Update();
    }
    void Update()
    {
        if (baseMaterial == null)
            return;
        if (instanceMaterial != null)
            Destroy(instanceMaterial);
        instanceMaterial = new Material(baseMaterial);
        instanceMaterial.SetFloat("p", 0.15f);
        instanceMaterial.SetInt("deger", 0);
        GetComponent<Renderer>().material = instanceMaterial;
    }
    void OnDestroy()
    {
        if (instanceMaterial != null)
            Destroy(instanceMaterial);
    }


}
