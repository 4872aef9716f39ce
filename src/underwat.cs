/*
 * Switches the camera between underwater and surface looks according to its height against a water
 * level. Start reads that level once from a WaterLevel object, so later changes to the water are
 * not seen. Start also stores the surface fog, clip distance and clear flags. Each frame, Update
 * applies either fixed underwater settings or the stored surface ones. It also starts or stops the
 * ocean sound and shows or hides the optional effects object.
 */
using UnityEngine;

public class underwat : MonoBehaviour
{
    private float waterLevel;

    private bool fog;
    private Color fogColor;
    private float fFarClipPlane;
    private float fogDensity;
    private Material skyboxMaterial;
	private Material skyboxCopy;
    private Camera myCamera;
    private CameraClearFlags flags;
    public GameObject UnderwaterEffects;

    private AudioSource ocean;
    private Light sun;
    // Use this for initialization
    void Start()
    {
        WaterLevel wl = FindObjectOfType<WaterLevel>();
        waterLevel = wl.StartWaterLevel;
        myCamera = GetComponent<Camera>();

        //original values for return to surface
		myCamera.backgroundColor = new Color(.38f, .75f, .92f, 1f);
        fog = RenderSettings.fog;
        fogColor = RenderSettings.fogColor;
        fFarClipPlane = myCamera.farClipPlane;
        fogDensity = RenderSettings.fogDensity;	
        flags = myCamera.clearFlags;
        ocean = GetComponent<AudioSource>();
        // Takes the first Light found as the sun; its shadows are turned off below water and set
        // to soft above.
        sun = FindObjectOfType<Light>();

    }

    // Update is called once per frame
    void Update()
    {
        //Depending which side of the waterline, apply different pre-sets
        if (transform.position.y < waterLevel)
        {
            RenderSettings.fog = true;
            RenderSettings.fogMode = FogMode.ExponentialSquared;
            RenderSettings.fogColor = new Color(.38f, .75f, .92f, 1f);
            RenderSettings.fogDensity = 0.0071f;
            myCamera.clearFlags = CameraClearFlags.SolidColor;
            myCamera.farClipPlane = 600;
            sun.shadows = LightShadows.None;

            // Checking isPlaying first stops the sound from restarting every frame.
            if (!ocean.isPlaying)
            {
                ocean.Play();
                
            }

            if (UnderwaterEffects)
            {
                UnderwaterEffects.SetActive(true);
            }

        }
        else
        {
            if (ocean.isPlaying)
            {
                ocean.Stop();
            }
            RenderSettings.fog = fog;
            RenderSettings.fogColor = fogColor;
            RenderSettings.fogDensity = fogDensity;
            sun.shadows = LightShadows.Soft;
            myCamera.farClipPlane = fFarClipPlane;
            myCamera.clearFlags = flags;

            if (UnderwaterEffects)
            {
                UnderwaterEffects.SetActive(false);
            }


        }
    }
}
