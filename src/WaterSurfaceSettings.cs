/*
 * Holds paired surface and under settings of matching types: depth, fog flag, color, density,
 * blend, skybox, material, camera, clear flags, object, audio source and light. It defines no
 * methods, so it only stores these values.
 */
using UnityEngine;

public class WaterSurfaceSettings : MonoBehaviour
{
    private float surfaceDepth;
    private float underDepth;
    private bool surfaceFog;
    private bool underFog;
    private Color surfaceColor;
    private Color underColor;
    private float surfaceDensity;
    private float underDensity;
    private float surfaceBlend;
    private float underBlend;
    private Material surfaceSkybox;
    private Material underSkybox;
    private Material surfaceMaterial;
    private Material underMaterial;
    private Camera surfaceCamera;
    private Camera underCamera;
    private CameraClearFlags surfaceClearFlags;
    private CameraClearFlags underClearFlags;
    /// <summary>
    /// Only these two GameObject fields are public, so by Unity's rules they alone are serialized
    /// and shown in the Inspector.
    /// </summary>
    public GameObject surfaceObject;
    public GameObject underObject;
    private AudioSource surfaceAudio;
    private AudioSource underAudio;
    private Light surfaceLight;
    private Light underLight;
}
