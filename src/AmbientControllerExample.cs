/*
 * Drives a day-night demo scene from one time-of-day value, TargetTime, which is fed through
 * curves and gradients to set the sun, sky material, ambient light, fog colour and shadow
 * distance. Update reads arrow keys to move that value or spin the sun's parent, and sets a flag
 * so lighting is reapplied only on frames where something changed. Right click toggles a coroutine
 * zoom, the scroll wheel raises or lowers the AutoSpin object, and LateUpdate turns its first
 * child while the left mouse button is held. Start must run first because it looks up every
 * transform the other methods use.
 */
using UnityEngine;
using System.Collections;

public class AmbientControllerExample : MonoBehaviour
{
    Transform tran_GO1;
    Transform tran_child;
    Transform tran_camparent;
    Light SunLight;
    Transform SunTran;

    [Space] public float ZoomDuration = 0.5f;
    public float ZoomTargetFieldOfView = 20f;
    public float NightThreshold = 0.2f;

    public float TimeStepSpeed;                                         //How fast the time of day changes.
    public AnimationCurve SunAngleCurve;                                //The "arc" that the sun will trace.
    public Gradient SunColorGradient;                                   //The sun color over a day.
    public AnimationCurve SunIntensityCurve;                            //The sun intensity over a day.
    public AnimationCurve ReflectionCurve;
    [Space(8)] public Material SkyMaterial;
    public AnimationCurve SkyBlendCurveA;
    public AnimationCurve SkyBlendCurveB;
    public AnimationCurve AmbientIntensityCurve;                        //Ambient light intensity.
    public Gradient FogColorGradient;                                   //Fog color.
    public AnimationCurve ShadowDistanceCurve;                          //Shadow distance over a day.
    /// <summary>
    /// Time of day, kept within 0 to 0.8 by IncreaseTime and DecreaseTime; Start and OnDisable
    /// reset it to 0.25.
    /// </summary>
    float TargetTime;
    public Color HighlightColor;
    public Material[] ControlledMaterials;
    public GameObject EnvironmentRoot;
    /// <summary>
    /// Dirty flag set by any time or rotation change; Update clears it after calling CycleSkydome,
    /// so lighting is not recomputed on idle frames.
    /// </summary>
    bool Lerping;
    int Ticks = 0;                                                      //The environment lighting is only refreshed every few frames.
    float transitionTime = 0;
    float startFoV;
    float cameraPos;
    float x;                                                            //To store the mouse's movement amount along the X axis
    float y;                                                            //To store the mouse's movement amount along the Y axis
    float LerpX = 0;                                                    //Processed X value 
    float LerpZ = 0;                                                    //Processed Z value

    bool CameraumZoom = false;                                          //The flag to determine if the camera zooms in
    // Use this for initialization
    void Start()
    {
        // Captured before any zoom so CameraZoomBack has these values to return to.
        cameraPos = Camera.main.transform.localPosition.z;
        startFoV = Camera.main.fieldOfView;
        EnvironmentRoot.SetActive(true);
        SunTran = GameObject.Find("Light/Sunlight").transform;
        SunLight = SunTran.GetComponent<Light>();
        tran_camparent = SunTran.parent;
        // Rotates the sun's parent, not the camera, to a yaw of 180 degrees.
        tran_camparent.eulerAngles = new Vector3(0, 180, 0);
        tran_GO1 = transform.Find("AutoSpin");
        tran_child = tran_GO1.GetChild(0);
        TargetTime = 0.25f;
        Lerping = true;
        CycleSkydome();
        DynamicGI.UpdateEnvironment();
        // Reapplies the lighting and environment GI once more, 0.1 seconds after startup.
        Invoke("UpdateEnv", 0.1f);
    }

    void OnDisable()
    {
        // Puts TargetTime back to 0.25 and reapplies it, so the shared sky material,
        // RenderSettings and shadow distance are left at the values Start sets.
        EnvironmentRoot.SetActive(false);
        TargetTime = 0.25f;
        Lerping = true;
        CycleSkydome();
    }

    void UpdateEnv()
    {
        Lerping = true;
        CycleSkydome();
        DynamicGI.UpdateEnvironment();
    }

    // Update is called once per frame
    void Update()
    {
        // Each right click toggles between the two zooms. StopAllCoroutines cancels a zoom still
        // in progress, and the new one starts from the current FOV and depth, so a reversal blends
        // smoothly from mid-zoom.
        if (Input.GetMouseButtonDown(1) && CameraumZoom == false)        //Switch Camera View
        {
            CameraumZoom = true;
            StopAllCoroutines();
            StartCoroutine(CameraZoomTo());
        }
        else if (Input.GetMouseButtonDown(1) && CameraumZoom == true)
        {
            CameraumZoom = false;
            StopAllCoroutines();
            StartCoroutine(CameraZoomBack());
        }

        if (Input.GetKey(KeyCode.RightArrow))                           //Rotate around the Y-axis
        {
            // Turns at 20 degrees per second while held.
            tran_camparent.eulerAngles += new Vector3(0, Time.deltaTime * 20, 0);
            Lerping = true;
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            tran_camparent.eulerAngles -= new Vector3(0, Time.deltaTime * 20, 0);
            Lerping = true;
        }
        if (Input.GetKey(KeyCode.UpArrow))
        {
            IncreaseTime();
        }

        if (Input.GetKey(KeyCode.DownArrow))
        {
            DecreaseTime();
        }
        if (Lerping)
        {
            // Ticks runs 0 to 10 and then wraps, so GI is rebuilt once every 11 dirty frames while
            // CycleSkydome runs on each of them. Holding the up arrow for 22 frames gives two GI
            // updates.
            if (Ticks == 0)
            {
                DynamicGI.UpdateEnvironment();
            }

            Ticks ++;
            if (Ticks > 10)
            {
                Ticks = 0;
            }
            Lerping = false;
            CycleSkydome();
        }
        // Runs every frame, not just on changes: at or below NightThreshold the controlled
        // materials get HighlightColor, otherwise black.
        if (TargetTime <= NightThreshold)
        {
            ShowObjectFog(true);
        }
        else
        {
            ShowObjectFog(false);
        }
        // Eases the vertical speed toward the scroll input times 300. A scroll of 0.1 targets 30
        // units per frame; at 60 fps the factor is about 0.033, so the first frame moves about 1
        // unit, and the speed decays back toward 0 once scrolling stops.
        transitionTime = Mathf.Lerp(transitionTime, Input.GetAxis("Mouse ScrollWheel") * 300, 2 * Time.deltaTime);
        tran_GO1.position += new Vector3(0f, transitionTime, 0f);
        // Keeps height between 70 and 350; clamping also resets x and z to 0.
        if (tran_GO1.position.y < 70f)
        {
            tran_GO1.position = new Vector3(0f, 70f, 0f);
        }
        else if (tran_GO1.position.y > 350f)
        {
            tran_GO1.position = new Vector3(0f, 350f, 0f);
        }
        // Slow idle spin of 1 degree per second.
        tran_GO1.Rotate(0f, 1 * Time.deltaTime, 0f);
    }
    void LateUpdate()
    {

        if (Input.GetMouseButton(0))
        {
            x = Input.GetAxis("Mouse X");
            y = -Input.GetAxis("Mouse Y");
        }
        else
        {
            x = 0f;
            y = 0f;
        }

        // LerpX is scaled by deltaTime*100 and acts as a turn rate, while LerpZ is added directly
        // as degrees per frame.
        LerpX = Mathf.Lerp(LerpX, x * 2, 2 * Time.deltaTime);
        tran_child.localEulerAngles += new Vector3(0, LerpX * (Time.deltaTime * 100), 0);

        LerpZ = Mathf.Lerp(LerpZ, y * 2, 2 * Time.deltaTime);
        tran_child.localEulerAngles += new Vector3(LerpZ, 0, 0);

        // Unity reports localEulerAngles.x in 0 to 360, so tilting above zero reads as, say, 350
        // and snaps to 0. Together with the next check, the pitch stays within 0 to 45.
        if (tran_child.localEulerAngles.x < 0 || tran_child.localEulerAngles.x > 180)
        {
            tran_child.localEulerAngles = new Vector3(0, tran_child.localEulerAngles.y, tran_child.localEulerAngles.z);
        }
        if (tran_child.localEulerAngles.x > 45)
        {
            tran_child.localEulerAngles = new Vector3(45, tran_child.localEulerAngles.y, tran_child.localEulerAngles.z);
        }
    }
    /// <summary>
    /// Reads only TargetTime. A curve value of 0.5 gives the sun a 45 degree pitch, and a shadow
    /// curve value of 0.5 gives a 3000 unit shadow distance.
    /// </summary>
    void CycleSkydome()
    {
        SunTran.localEulerAngles = new Vector3(SunAngleCurve.Evaluate(TargetTime) * 90, 0, 0);
        SunLight.color = SunColorGradient.Evaluate(TargetTime);
        SunLight.intensity = SunIntensityCurve.Evaluate(TargetTime);
        SkyMaterial.SetFloat("_AIntensity", SkyBlendCurveA.Evaluate(TargetTime));
        SkyMaterial.SetFloat("_GIntensity", SkyBlendCurveB.Evaluate(TargetTime));
        RenderSettings.ambientIntensity = AmbientIntensityCurve.Evaluate(TargetTime);
        RenderSettings.fogColor = FogColorGradient.Evaluate(TargetTime);
        QualitySettings.shadowDistance = ShadowDistanceCurve.Evaluate(TargetTime) * 6000;
    }
    /// <summary>
    /// Lerps depth to 0 and FOV to ZoomTargetFieldOfView over ZoomDuration by elapsed time. It then
    /// snaps to the exact end values, because the last loop frame stops short of t = 1.
    /// </summary>
    IEnumerator CameraZoomTo()
    {
        float startTime = Time.time;
        float fov = Camera.main.fieldOfView;
        float cam = Camera.main.transform.localPosition.z;
        while (Time.time - startTime < ZoomDuration)
        {
            Camera.main.transform.localPosition = new Vector3(0f, 0f, Mathf.Lerp(cam, 0, (Time.time - startTime) / ZoomDuration));
            Camera.main.fieldOfView = Mathf.Lerp(fov, ZoomTargetFieldOfView, (Time.time - startTime) / ZoomDuration);
            yield return null;
        }
        Camera.main.transform.localPosition = new Vector3(0f, 0f, 0f);
        Camera.main.fieldOfView = ZoomTargetFieldOfView;
    }
    /// <summary>
    /// Mirror of CameraZoomTo, returning to the depth and FOV captured in Start.
    /// </summary>
    IEnumerator CameraZoomBack()
    {
        float startTime = Time.time;
        float fov = Camera.main.fieldOfView;
        float cam = Camera.main.transform.localPosition.z;
        while (Time.time - startTime < ZoomDuration)
        {
            Camera.main.transform.localPosition = new Vector3(0f, 0f, Mathf.Lerp(cam, cameraPos, (Time.time - startTime) / ZoomDuration));
            Camera.main.fieldOfView = Mathf.Lerp(fov, startFoV, (Time.time - startTime) / ZoomDuration);
            yield return null;
        }
        Camera.main.transform.localPosition = new Vector3(0f, 0f, cameraPos);
        Camera.main.fieldOfView = startFoV;
    }
    /// <summary>
    /// With TimeStepSpeed 0.1, holding the key moves from 0.25 to the 0.8 cap in 5.5 seconds.
    /// </summary>
    void IncreaseTime()
    {
        TargetTime += Time.deltaTime * TimeStepSpeed;
        if (TargetTime >= 0.8f)
        {
            TargetTime = 0.8f;
        }
        Lerping = true;
    }

    /// <summary>
    /// Floors at 0, so the time never wraps around to the end of the day.
    /// </summary>
    void DecreaseTime()
    {
        TargetTime -= Time.deltaTime * TimeStepSpeed;
        if (TargetTime <= 0.0f)
        {
            TargetTime = 0;
        }
        Lerping = true;
    }
    /// <summary>
    /// Writes only to materials that expose _FogColor; the others in the array are skipped.
    /// </summary>
    void ShowObjectFog(bool a)
    {
        if (a)
        {
            foreach (Material mat in ControlledMaterials)
            {
                if (mat.HasProperty("_FogColor"))
                {
                    mat.SetColor("_FogColor", HighlightColor);
                }
            }
        }
        else
        {
            foreach (Material mat in ControlledMaterials)
            {
                if (mat.HasProperty("_FogColor"))
                {
                    mat.SetColor("_FogColor", Color.black);
                }
            }
        }
    }
    /// <summary>
    /// Not called within this class; Application.Quit has no effect in the Unity Editor.
    /// </summary>
    public void Quit()
    {
        Application.Quit();
    }
}
