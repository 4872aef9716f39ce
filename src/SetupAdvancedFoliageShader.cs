/*
 * Pushes foliage wind, sun, ambient, terrain and camera settings into global shader properties and
 * keywords, in the editor as well as in play mode. Awake sends every group once, including grass
 * colour settings, the waving texture, layer cull distances and the LOD keywords, which nothing
 * else refreshes. Update re-reads the sun light, ambient mode, cutoff, terrain values and camera
 * pitch each frame, while FixedUpdate advances the wind and gust clocks and eases the current
 * speeds toward their targets. Results pass between methods through private fields, so terrain
 * values must be copied before the grass globals are sent.
 */
using UnityEngine;
using System;
using App.Strings;


/// <summary>
/// Awake and Update also run in the editor, which is why setLODAdherenceToScreenSize branches on
/// Application.isPlaying.
/// </summary>
[ExecuteInEditMode]
[AddComponentMenu("AFS/Setup Advanced Foliage Shader")]
public class SetupAdvancedFoliageShader : MonoBehaviour {
	const float PI2 = Mathf.PI * 2;

	public bool UseLinearColors;
	public bool UseSkyAmbient;

	public GameObject HelperObject;
	public GameObject MoonObject;
	public GameObject SunObject;

	private Vector3 dir;
	/// <summary>
	/// Fetched only while null, so replacing SunObject later keeps the Light of the first sun
	/// object.
	/// </summary>
	private Light dirLight;
	private Vector3 dirColor;
	private float dirIntensity;

	public bool EnableWindKeyword;
	public bool EnableOptionalKeyword;
	public bool AlignToForward;

	/// <summary>
	/// Wind and gust clocks only ever grow in updateWind; setupWindVarsOnStart is the only place
	/// they are reset to zero.
	/// </summary>
	private float windTime;
	private float elapsedTime;
	private float gustTime;

	[Range(0f, 1f)]
	public float CutoffAmount;
	public Texture WavingTexture;
	public bool SyncWithTerrain;
	public Terrain TargetTerrain;
	public bool OptionA;
	public bool OptionB;

	private Camera mainCamera;

	public bool KeepTreeFadeLength;
	public Color ExtraColor;
	public bool OptionC;
	public bool ApplyCullDistances;
	public bool ForceEditorMode;

	/// <summary>
	/// Intermediate results of updateWind and getTerrainEngineGrass, rewritten on every call rather
	/// than kept as lasting state.
	/// </summary>
	private Vector4 scaledWindDirection;
	private float packedGustTime;
	private float windSine;
	private Vector4 remappedWind;
	private float windPulse;
	private float cameraPitch;
	private float negativeCameraPitch;

	public int ProbeBands = 2;
	public string NoiseMapUVs = StringTable.GetText57();

	public Vector4 WindDirection = new Vector4(0.85f, 0.075f, 0.4f, 0.5f);
	[Range(0.01f, 2.0f)]
	public float WindSpeed = 0.25f;
	[Range(0.1f, 25.0f)]
	public float WindScale = 10.0f;
	[Range(0.0f, 10.0f)]
	public float WindAmplitude = 4.0f;
	[Range(0.01f, 1.0f)]
	public float WindStrengthScale = 1.0f;
	[Range(0f, 10.0f)]
	public float BendScale = 1.0f;
	[Range(0.0f, 1.0f)]
	public float TargetWindSpeed = 0.25f;
	[Range(0.0f, 1.0f)]
	public float Turbulence = 0.15f;
	[Range(0f, 10.0f)]
	public float TreeScale = 1.0f;
	[Range(0f, 10.0f)]
	public float DetailScale = 1.0f;
	public Vector4 WindTint = new Vector4 (1.0f, 1.0f, 1.0f, 1.0f);

	/// <summary>
	/// These trail WindSpeed and TargetWindSpeed by at most speedStep per wind update, so moving
	/// from 0.25 to 1.0 takes 15 updates.
	/// </summary>
	private float currentWindSpeed = 0.25f;
	private float currentGustSpeed = 0.25f;
	private float speedStep = 0.05f;

	[Range(0f, 1f)]
	public float GrassSaturation = 0.3f;
	public Color GrassBaseColor = new Color(0.73f, 0.85f, 0.4f, 1f);

	[Range(0f, 1f)]
	public float GrassBrightness = 0.7f;
	[Range(0f, 1f)]
	public float GrassContrast = 0.8f;

	public Color FoliageTint = new Color(0.2f, 0.2f, 0.2f, 1f);
	[Range(0f, 100f)]
	public Vector2 SineParameters = new Vector2(30f, 10f);
	public float DetailDistance = 80f;
	[Range(0f, 1000f)]
	public float TreeDistance = 50f;
	[Range(0f, 30f)]
	public float TreeFadeLength = 5.0f;

	public Color GrassTint = Color.white;
	public Color ShadowTint = Color.black;
	[Range (10.0f, 100.0f)]
	public float BillboardDistance = 60.0f;

	public bool UseCameraAngle = true;
	[Range(10f, 90f)]
	public float MaxPitch = 30f;
	[Range(0f, 4.0f)]
	public float AmbientStrength = 1.0f;
	[Range(0f, 2f)]
	public float Desaturation = 0.7f;

	[Range(10f, 300f)]
	public int LayerCullGrass = 70;
	[Range(10f, 300f)]
	public int LayerCullTrees = 90;

	private Vector3 cameraForward = new Vector3 (0f, 0f, 0f);

	private Vector3 negativeCameraForward = new Vector3 (0f, 0f, 0f);

	/// <summary>
	/// Nine RGB spherical harmonic coefficients copied from the ambient probe, plus three scratch
	/// vectors reused for each packed group in SetShaderSH.
	/// </summary>
	Vector3[] shCoefs = new Vector3[9];
	Vector4[] dirCoefsR = new Vector4[3];



	/// <summary>
	/// setupWindVarsOnStart must run before updateWind so the first wind step starts from WindSpeed
	/// with zeroed clocks, and FindTerrainMaterial before getTerrainEngineGrass so synced terrain
	/// values are the ones sent.
	/// </summary>
	void Awake() {
		setupWindVarsOnStart();
		findAndAssignTimeWind();
		updateWind();
		assignCutoff();
		reInit();
		FindTerrainMaterial();
		getTerrainEngineGrass();
		setTreeCullDistance();
		assignOptionalKeyword();
		setLODAdherenceToScreenSize();
	}
		
	/// <summary>
	/// Grass colours, the waving texture, the optional keyword, cull distances and LOD keywords are
	/// not resent here, so later inspector changes to them wait for the next Awake.
	/// </summary>
	public void Update() {
		findAndAssignTimeWind();
		assignCutoff();
		FindTerrainMaterial();
		getTerrainEngineGrass();
	}
		
	/// <summary>
	/// Wind advances on the fixed step, where Time.deltaTime reports the fixed time step.
	/// </summary>
	public void FixedUpdate() {
		updateWind();
	}
			
	void setupWindVarsOnStart() {
		currentWindSpeed = WindSpeed;
		currentGustSpeed = TargetWindSpeed;
		windTime = 0f;
		elapsedTime = 0f;
		gustTime = 0f;
	}

	void findAndAssignTimeWind() {
		if (SunObject != null) {
			dir = SunObject.transform.forward;

			if (dirLight == null) {
				dirLight = SunObject.GetComponent<Light> ();
			}

			// When the light is disabled only the direction vector is cleared; the colour global
			// keeps whatever was last sent.
			if (!dirLight.enabled) {
				Shader.SetGlobalVector (StringTable.GetText58(), new Vector4 (0, 0, 0, 0));
			} else {
				dirColor = new Vector3 (dirLight.color.r, dirLight.color.g, dirLight.color.b) * dirLight.intensity;

				// Collapses the colour to one weighted value: a white light at intensity 1 gives
				// 0.22 + 0.707 + 0.071 = 0.998.
				dirIntensity = Vector3.Dot (dirColor, new Vector3 (0.22f, 0.707f, 0.071f));
				Shader.SetGlobalVector (StringTable.GetText58(), new Vector4 (dir.x, dir.y, dir.z, dirIntensity));
				Shader.SetGlobalVector (StringTable.GetText59(), dirColor);
			}

		} else {
			Shader.SetGlobalVector (StringTable.GetText58(), new Vector4 (0, 0, 0, 0));
			Shader.SetGlobalVector (StringTable.GetText59(), new Vector3(0, 0, 0));
		}

		assignAmbientLighting ();
		// Only the two sine parameters vary; the last two lanes are fixed at 1.
		Shader.SetGlobalVector (StringTable.GetText60(), new Vector4 (SineParameters.x, SineParameters.y, 1, 1));

		if (EnableWindKeyword) {
			Shader.EnableKeyword(StringTable.GetText61());
		} else {
			Shader.DisableKeyword(StringTable.GetText61());
		}
	}



	void assignOptionalKeyword() {
		if (EnableOptionalKeyword) {
			Shader.EnableKeyword(StringTable.GetText62());
		} else {
			Shader.DisableKeyword(StringTable.GetText62());
		}
	}

	/// <summary>
	/// Exactly one of the two keywords is enabled, chosen by play mode or ForceEditorMode.
	/// </summary>
	void setLODAdherenceToScreenSize () {
		if (Application.isPlaying || ForceEditorMode) {

			Shader.DisableKeyword(StringTable.GetText63());
			Shader.EnableKeyword(StringTable.GetText64());

		} else {

			Shader.DisableKeyword(StringTable.GetText64());
			Shader.EnableKeyword(StringTable.GetText63());
		}
	}

	void reInit() {
		Shader.SetGlobalFloat (StringTable.GetText65(), GrassSaturation);
		Shader.SetGlobalFloat (StringTable.GetText66(), GrassBrightness); 
		Shader.SetGlobalFloat (StringTable.GetText67(), GrassContrast);
		Shader.SetGlobalColor (StringTable.GetText68(), GrassBaseColor);
		// With UseLinearColors the tint is converted to linear space before upload.
		if (UseLinearColors) {
			Shader.SetGlobalColor (StringTable.GetText69(), FoliageTint.linear);
		} else {
			Shader.SetGlobalColor (StringTable.GetText69(), FoliageTint);
		}		
		if (WavingTexture != null) {
			Shader.SetGlobalTexture (StringTable.GetText70(), WavingTexture);
		} else {
			Shader.SetGlobalTexture (StringTable.GetText70(), null);
		}
	}

	void updateWind () {
		// Overwrites the inspector direction with this object's forward axis on every update,
		// keeping only w.
		if (AlignToForward) {
			WindDirection = new Vector4 (transform.forward.x, transform.forward.y, transform.forward.z, WindDirection.w);
		}

		scaledWindDirection = WindDirection;
		// The w lane is doubled on a copy, so the default 0.5 goes out as 1.0 while WindDirection
		// itself stays unchanged.
		scaledWindDirection.w *= 2;
		Shader.SetGlobalVector (StringTable.GetText71(), scaledWindDirection);
		Shader.SetGlobalFloat(StringTable.GetText72(), WindSpeed);

		// The clock uses the doubled speed from before easing, so the new speed only affects the
		// next step.
		windTime += currentWindSpeed * Time.deltaTime * 2.0f;
		elapsedTime += Time.deltaTime;
		// With speed 0.25 and amplitude 4 the last two lanes are 0.375·2 = 0.75 and 0.193·2 =
		// 0.386.
		Shader.SetGlobalVector (StringTable.GetText73(), new Vector4 (windTime, elapsedTime, 0.375f * (1f + currentWindSpeed * WindAmplitude), 0.193f * (1.0f + currentWindSpeed * WindAmplitude)));
		currentWindSpeed = Mathf.MoveTowards (currentWindSpeed, WindSpeed, speedStep);

		windSine = Mathf.Sin(windTime);
		// Trace for sine 0.5: the remap gives x 1 and y 0.896, so the pulse is 1 + 0.896² ≈ 1.803,
		// then (1.803 + 8)·0.125·1.0 ≈ 1.225.
		remappedWind = FoliageRemap01 (new Vector4 (windSine, windSine * 0.8f, 0.0f, 0.0f));
		windPulse = remappedWind.x + remappedWind.y * remappedWind.y; 
		windPulse = (windPulse + 8) * 0.125f * scaledWindDirection.w;

		// Only the horizontal lanes are pulsed; y and the doubled w pass through unchanged.
		scaledWindDirection.x *= windPulse;
		scaledWindDirection.z *= windPulse;

		// Inverse scale, so the default 10 gives 0.05 and larger scales give lower values.
		Shader.SetGlobalFloat (StringTable.GetText74(), (0.5f / WindScale));
		Shader.SetGlobalFloat (StringTable.GetText75(), Turbulence * 10.0f);
		Shader.SetGlobalVector (StringTable.GetText76(), scaledWindDirection * WindStrengthScale);

		// Gust time advances at plain TargetWindSpeed rate, without the doubling used for
		// windTime, and is sent at a tenth of its value.
		gustTime = gustTime + currentGustSpeed * Time.deltaTime;
		currentGustSpeed = Mathf.MoveTowards (currentGustSpeed, TargetWindSpeed, speedStep);

		packedGustTime = gustTime * 0.1f;
		// Detail distance goes out squared, so 80 becomes 6400.
		Shader.SetGlobalVector (StringTable.GetText77(), new Vector4 (packedGustTime, BendScale, scaledWindDirection.w, DetailDistance * DetailDistance));
		Shader.SetGlobalVector (StringTable.GetText78(), WindTint);
	}

	void assignCutoff() {
		Shader.SetGlobalFloat (StringTable.GetText79(), CutoffAmount);
	}

	void FindTerrainMaterial() {
		if (SyncWithTerrain && TargetTerrain != null) {
			// While syncing, these inspector fields are overwritten from the terrain every frame,
			// so edits to them do not stick.
			DetailDistance = TargetTerrain.detailObjectDistance;
			TreeDistance = TargetTerrain.treeBillboardDistance;

			if (UnityEngine.Application.isPlaying && !KeepTreeFadeLength) {
				TreeFadeLength = TargetTerrain.treeCrossFadeLength;
			}
							
			GrassTint = TargetTerrain.terrainData.wavingGrassTint;
		}
	}
		
	void getTerrainEngineGrass() {
		Shader.SetGlobalColor (StringTable.GetText80(), GrassTint);
		Shader.SetGlobalColor (StringTable.GetText81(), ShadowTint);
		Shader.SetGlobalVector (StringTable.GetText82(), new Vector4 (TreeDistance, TreeFadeLength, BillboardDistance, 0.0f));

		if (UseCameraAngle) {
			if (Camera.main)
			{
				mainCamera = Camera.main;
				cameraForward = mainCamera.transform.forward;
				negativeCameraForward = cameraForward;

				// Euler x lies in [0, 360): values of 270 or more mean the camera tilts up, e.g.
				// 330 becomes 90 − (330 − 270) = 30 for both pitches.
				cameraPitch = mainCamera.transform.eulerAngles.x;

				if (cameraPitch >= 270f)
				{
					cameraPitch = cameraPitch - 270f;
					cameraPitch = 90f - cameraPitch;
					negativeCameraPitch = cameraPitch;
				}
				else
				{
					// Looking down, e.g. 40 with MaxPitch 30, gives a negative pitch of −40.
					negativeCameraPitch = -cameraPitch;

					if (cameraPitch > MaxPitch)
					{
						// The Lerp fades the pitch out past MaxPitch: 40 uses t = 40/30 − 1 ≈
						// 0.33, giving about 26.7 and then −26.7; from twice MaxPitch on the
						// clamped t yields 0.
						cameraPitch = Mathf.Lerp(cameraPitch, 0f, cameraPitch / MaxPitch - 1f);
					}
					cameraPitch *= -1f;
				}
			}
			else
			{
				// Without a main camera the message is logged each frame and the pitch fields keep
				// their previous values.
				Debug.Log(StringTable.GetText83());
			}

		} else {
			cameraPitch = 0f;
			negativeCameraPitch = 0f;
		}
			

		// Forward vectors are scaled by pitch / 90, so a pitch of 0, as when UseCameraAngle is
		// off, sends zero vectors with w 1.
		cameraForward *= cameraPitch / 90f;
		negativeCameraForward *= negativeCameraPitch / 90f;
		Shader.SetGlobalVector (StringTable.GetText84(), new Vector4 (cameraForward.x, cameraForward.y, cameraForward.z, 1.0f));
		Shader.SetGlobalVector (StringTable.GetText85(), new Vector4 (negativeCameraForward.x, negativeCameraForward.y, negativeCameraForward.z, 1.0f));
	}

	void setTreeCullDistance () {
		if (ApplyCullDistances) {
			// Writes layers 8 and 9 on the cameras that exist when Awake runs, then assigns the
			// array back to each camera.
			for (int i = 0; i < Camera.allCameras.Length; i++) {
				float[] distances = Camera.allCameras [i].layerCullDistances;
				distances [8] = LayerCullGrass;
				distances [9] = LayerCullTrees;
				Camera.allCameras [i].layerCullDistances = distances;
				distances = null;
			}
		}
	}
		
	void assignAmbientLighting() {
		// Each handled mode enables one of three keywords and sets UseSkyAmbient, overriding the
		// inspector value; other ambient modes leave both untouched.
		if (RenderSettings.ambientMode == UnityEngine.Rendering.AmbientMode.Skybox) {
			UseSkyAmbient = true;

			SetShaderSH();

			Shader.EnableKeyword(StringTable.GetText86());
			Shader.DisableKeyword(StringTable.GetText87());
			Shader.DisableKeyword(StringTable.GetText88());

		} else if (RenderSettings.ambientMode == UnityEngine.Rendering.AmbientMode.Trilight) {
			UseSkyAmbient = false;

			if (UseLinearColors) {
				Shader.SetGlobalColor (StringTable.GetText89(), RenderSettings.ambientSkyColor.linear);
				Shader.SetGlobalColor (StringTable.GetText90(), RenderSettings.ambientGroundColor.linear);
				Shader.SetGlobalColor (StringTable.GetText91(), RenderSettings.ambientEquatorColor.linear);
			} else {
				Shader.SetGlobalColor (StringTable.GetText89(), RenderSettings.ambientSkyColor);
				Shader.SetGlobalColor (StringTable.GetText90(), RenderSettings.ambientGroundColor);
				Shader.SetGlobalColor (StringTable.GetText91(), RenderSettings.ambientEquatorColor);
			}

			Shader.DisableKeyword(StringTable.GetText86());
			Shader.DisableKeyword(StringTable.GetText87());
			Shader.EnableKeyword(StringTable.GetText88());

		} else if (RenderSettings.ambientMode == UnityEngine.Rendering.AmbientMode.Flat) {
			UseSkyAmbient = false;

			Shader.SetGlobalVector (StringTable.GetText92(), RenderSettings.ambientLight);

			Shader.DisableKeyword(StringTable.GetText86());
			Shader.EnableKeyword(StringTable.GetText87());
			Shader.DisableKeyword(StringTable.GetText88());
		}
	}


	void SetShaderSH()
	{
		// ambientProbe is indexed [colour channel, coefficient], so each vector gathers the red,
		// green and blue parts of one coefficient.
		shCoefs[0].x = RenderSettings.ambientProbe[0, 0];
		shCoefs[0].y = RenderSettings.ambientProbe[1, 0];
		shCoefs[0].z = RenderSettings.ambientProbe[2, 0];

		shCoefs[1].x = RenderSettings.ambientProbe[0, 1];
		shCoefs[1].y = RenderSettings.ambientProbe[1, 1];
		shCoefs[1].z = RenderSettings.ambientProbe[2, 1];

		shCoefs[2].x = RenderSettings.ambientProbe[0, 2];
		shCoefs[2].y = RenderSettings.ambientProbe[1, 2];
		shCoefs[2].z = RenderSettings.ambientProbe[2, 2];

		shCoefs[3].x = RenderSettings.ambientProbe[0, 3];
		shCoefs[3].y = RenderSettings.ambientProbe[1, 3];
		shCoefs[3].z = RenderSettings.ambientProbe[2, 3];

		shCoefs[4].x = RenderSettings.ambientProbe[0, 4];
		shCoefs[4].y = RenderSettings.ambientProbe[1, 4];
		shCoefs[4].z = RenderSettings.ambientProbe[2, 4];

		shCoefs[5].x = RenderSettings.ambientProbe[0, 5];
		shCoefs[5].y = RenderSettings.ambientProbe[1, 5];
		shCoefs[5].z = RenderSettings.ambientProbe[2, 5];

		shCoefs[6].x = RenderSettings.ambientProbe[0, 6];
		shCoefs[6].y = RenderSettings.ambientProbe[1, 6];
		shCoefs[6].z = RenderSettings.ambientProbe[2, 6];

		shCoefs[7].x = RenderSettings.ambientProbe[0, 7];
		shCoefs[7].y = RenderSettings.ambientProbe[1, 7];
		shCoefs[7].z = RenderSettings.ambientProbe[2, 7];

		shCoefs[8].x = RenderSettings.ambientProbe[0, 8];
		shCoefs[8].y = RenderSettings.ambientProbe[1, 8];
		shCoefs[8].z = RenderSettings.ambientProbe[2, 8];

		// The square root of pi is the shared divisor for all of the coefficient constants below.
		float sqrtPi = 1.7724539f;
		// a5 is half of a3, used only for the last coefficient.
		float a1 = (1f / (2.0f * sqrtPi));
		float a2 = Mathf.Sqrt (3.0f) / (3.0f * sqrtPi);
		float a3 = Mathf.Sqrt (15.0f) / (8.0f * sqrtPi);
		float a4 = Mathf.Sqrt (5.0f) / (16.0f * sqrtPi);
		float a5 = 0.5f * a3;

		// The first group holds, per channel, the three linear coefficients in x, y, z and the
		// constant term minus the coefficient 6 correction in w.
		for (var j = 0; j < 3; j++) {
			dirCoefsR [j].x = -a2 * shCoefs [3] [j];
			dirCoefsR [j].y = -a2 * shCoefs [1] [j];
			dirCoefsR [j].z = a2 * shCoefs [2] [j];
			dirCoefsR [j].w = a1 * shCoefs [0] [j] - a4 * shCoefs [6] [j];
		}
		// Vector4 is passed by value, so reusing dirCoefsR for the next group does not alter
		// values already sent.
		Shader.SetGlobalVector(StringTable.GetText93(), dirCoefsR[0] * RenderSettings.ambientIntensity);
		Shader.SetGlobalVector(StringTable.GetText94(), dirCoefsR[1] * RenderSettings.ambientIntensity);
		Shader.SetGlobalVector(StringTable.GetText95(), dirCoefsR[2] * RenderSettings.ambientIntensity);

		// The second group holds quadratic coefficients 4 to 7, with coefficient 6 scaled by 3·a4.
		for (var j = 0; j < 3; j++) {
			dirCoefsR [j].x = a3 * shCoefs [4] [j];
			dirCoefsR [j].y = -a3 * shCoefs [5] [j];
			dirCoefsR [j].z = 3.0f * a4 * shCoefs [6] [j];
			dirCoefsR [j].w = -a3 * shCoefs [7] [j];
		}
		Shader.SetGlobalVector(StringTable.GetText96(), dirCoefsR[0] * RenderSettings.ambientIntensity);
		Shader.SetGlobalVector(StringTable.GetText97(), dirCoefsR[1] * RenderSettings.ambientIntensity);
		Shader.SetGlobalVector(StringTable.GetText98(), dirCoefsR[2] * RenderSettings.ambientIntensity);

		// The last vector packs coefficient 8 for red, green and blue in one vector, with w fixed
		// at 1 before the intensity scaling.
		dirCoefsR [0].x = a5 * shCoefs [8] [0];
		dirCoefsR [0].y = a5 * shCoefs [8] [1];
		dirCoefsR [0].z = a5 * shCoefs [8] [2];
		dirCoefsR [0].w = 1.0f;
		Shader.SetGlobalVector(StringTable.GetText99(), dirCoefsR[0] * RenderSettings.ambientIntensity);
	}
		
	/// <summary>
	/// Applies the cubic x²(3 − 2x) to each lane: 0.8 gives 0.64·1.4 = 0.896.
	/// </summary>
	Vector4 foliageFract (Vector4 x) {
		x = Vector4.Scale (Vector4.Scale (x, x), new Vector4(3.0f, 3.0f, 3.0f, 3.0f) - (2.0f * x));
		return x;
	}

	/// <summary>
	/// Reduces to |2x| per lane, so a sine in [−1, 1] maps into [0, 2].
	/// </summary>
	Vector4 foliageCos4 (Vector4 x) {
		x = (x + new Vector4(0.5f, 0.5f, 0.5f, 0.5f)) * 2.0f - new Vector4(1.0f, 1.0f, 1.0f, 1.0f);
		return foliageAbs4 (x);
	}

	/// <summary>
	/// Because inputs can reach 2, the cubic can go negative: a sine of 1 gives 4·(3 − 4) = −4 in
	/// the x lane.
	/// </summary>
	Vector4 FoliageRemap01 (Vector4 x) {
		return foliageFract (foliageCos4(x));
	}

	Vector4 foliageAbs4 (Vector4 x) {
		x.x = Mathf.Abs(x.x);
		x.y = Mathf.Abs(x.y);
		x.z = Mathf.Abs(x.z);
		x.w = Mathf.Abs(x.w);
		return x;
	}


}
