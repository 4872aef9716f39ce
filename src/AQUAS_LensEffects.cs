/*
 * Switches the object between an above-water and an underwater look each frame, based on whether
 * it sits inside a water plane's footprint and below that plane's height. Start caches
 * image-effect components, audio sources, scene fog and the first plane's wave values so that
 * Update can restore them on surfacing. Update calls UpdateUnderwaterStatus, which checks only the
 * current plane while underwater and otherwise scans every plane through IsBelow. The result
 * drives fog, post effects, caustic projectors, water material values, sounds and bubble spawning
 * through UnderwaterEffects. After surfacing, a wet-lens animation runs through UpdateLensTexture,
 * which is scheduled with InvokeRepeating.
 */
using UnityEngine;
using App.Strings;

[AddComponentMenu("AQUAS/Lens Effects")]
public class AQUAS_LensEffects : MonoBehaviour
{
	public AQUAS_Parameters.UnderWaterParameters underWaterParameters = new AQUAS_Parameters.UnderWaterParameters();
	public AQUAS_Parameters.GameObjects              gameObjects         = new AQUAS_Parameters.GameObjects();
	public AQUAS_Parameters.BubbleSpawnCriteria      bubbleSpawnCriteria = new AQUAS_Parameters.BubbleSpawnCriteria();
	public AQUAS_Parameters.WetLens                 wetLens        = new AQUAS_Parameters.WetLens();
	public AQUAS_Parameters.CausticSettings     causticSettings   = new AQUAS_Parameters.CausticSettings();
	public AQUAS_Parameters.Audio                    audioSettings      = new AQUAS_Parameters.Audio();

	/// <summary>
	/// Index of the next wet-lens frame in wetLens.DropTextures and LensTextures; UpdateLensTexture
	/// advances it, and it is set back to 0 on every underwater frame and again on surfacing.
	/// </summary>
	private int lensFrame;
	private GameObject gameObj;
	private Material mat;
	private Material currentWaterMat;
	[HideInInspector]
	public float dryTimer;
	/// <summary>
	/// Seconds into the current dive, compared with nextBubbleSpawn, which accumulates random
	/// intervals, to time each bubble spawn.
	/// </summary>
	private float underwaterTime;
	private float nextBubbleSpawn;
	/// <summary>
	/// Above-water values captured once in Start and written back on every frame above water.
	/// </summary>
	private float fogDensity;
	private Color fogColor;
	private float bloomIntensity;
	/// <summary>
	/// Wave values read in Start from the first plane's material; above water they are restored on
	/// whichever material is current.
	/// </summary>
	private float waveHeight;
	private float waveScale;
	private float waveShape;
	/// <summary>
	/// Enabled states captured in Start: dirtyLens holds the blur state, underwaterstart the
	/// vignette state and waterSoundStart the noise state.
	/// </summary>
	private bool fog;
	private bool bloomOn;
	private bool scatter;
	private bool dirtyLens;
	private bool underwaterstart;
	private bool waterSoundStart;
	[HideInInspector]
	public bool needsFrameReset;
	/// <summary>
	/// One-shot latches. waveSound plays underwaterSound once on surfacing, and waveSound1 and
	/// waveSound2 start ambientSound and the looping sound once per dive; all start false, so they
	/// only arm after a frame above water.
	/// </summary>
	private bool waveSound;
	private bool waveSound1;
	private bool waveSound2;
	/// <summary>
	/// spawnStart counts initial-dive bubbles and spawnEnd is the target count; once they are
	/// equal, spawns switch to the long-dive interval.
	/// </summary>
	private int spawnStart;
	private int spawnEnd;
	/// <summary>
	/// Plane whose footprint last contained the object; while underwater, only this plane is
	/// checked.
	/// </summary>
	private int currentPlane;
	/// <summary>
	/// 100 differs from every plane index, so the first plane match always runs the
	/// projector lookup. Later lookups run only when the plane index changes, not every frame.
	/// </summary>
	private int lastPlane    = 100;
	/// <summary>
	/// Camera image effects found in Start; any may be null, so every use is guarded.
	/// </summary>
	private Bloom bloomScript;
	private GlobalFog            fogScript;
	private BlurOptimized       blurScript;
	private VignetteAndChromaticAberration vignetteScript;
	private NoiseAndGrain noiseScript;
	private SunShafts sunShaftsScript;

	/// <summary>
	/// These sources are used without null checks, so each object must carry an AudioSource.
	/// </summary>
	private AudioSource ambientSound;
	private AudioSource underwaterSound;
	private AudioSource waterSoundWhenUnderwater;
	private AudioSource splash;
	/// <summary>
	/// Taken from children of the current plane only when the plane index changes; if the new plane
	/// lacks those children, the previous plane's projectors are kept.
	/// </summary>
	private Projector projector;
	private Projector projector2;
	private AQUAS_Caustics causticsScript;
	private AQUAS_Caustics causticsScript2;
	private AQUAS_BubbleBehaviour bubbleScript;
	private bool underwater;
	
	#region Properties
	
	/// <summary>
	/// The setter is private, and only UpdateUnderwaterStatus assigns the state.
	/// </summary>
	public bool IsUnderwater
	{
		get { return underwater; }
		private set
		{
			underwater = value;
		}
	}
	
	#endregion	
	
	/// <summary>
	/// Requires CameraObject, LensObject, CausticsObject and SunObject, at least one water plane
	/// with a Renderer, and at least three audio clips. Renderer.material returns a per-renderer
	/// instance, so later SetFloat calls affect only these renderers.
	/// </summary>
	void Start()
	{
		bloomScript          = gameObjects.CameraObject.GetComponent<Bloom>();
		fogScript            = gameObjects.CameraObject.GetComponent<GlobalFog>();
		blurScript           = gameObjects.CameraObject.GetComponent<BlurOptimized>();
		vignetteScript       = gameObjects.CameraObject.GetComponent<VignetteAndChromaticAberration>();
		noiseScript          = gameObjects.CameraObject.GetComponent<NoiseAndGrain >();
		sunShaftsScript      = gameObjects.CameraObject.GetComponent<SunShafts>();
		ambientSound         = gameObjects.LensObject.GetComponent<AudioSource>();
		underwaterSound      = gameObjects.CausticsObject.GetComponent<AudioSource>();
		waterSoundWhenUnderwater = this.GetComponent<AudioSource>();
		splash               = gameObjects.CameraObject.GetComponent<AudioSource>();
		bubbleScript         = gameObjects.SunObject.GetComponent<AQUAS_BubbleBehaviour>();
		// Starts in the dry arrangement, the same one the above-water branch of Update sets.
		gameObjects.CausticsObject.SetActive(true);
		gameObjects.LensObject.SetActive(false);
		mat                  = gameObjects.CausticsObject.GetComponent<Renderer>().material;
		currentWaterMat      = gameObjects.Waterplanes[0].GetComponent<Renderer>().material;
		// Example: WetDuration 2 and DryDuration 3 give 5, which is past both phases, so the lens
		// overlay starts at its faded-out values.
		dryTimer             = wetLens.WetDuration + wetLens.DryDuration;
		underwaterTime       = 0;
		nextBubbleSpawn      = 0;
		fog                  = RenderSettings.fog;
		fogDensity           = RenderSettings.fogDensity;
		fogColor             = RenderSettings.fogColor;

		if (fogScript != null)
			fogScript.enabled = fog;

		waveHeight = currentWaterMat.GetFloat(StringTable.GetText9());
		waveScale = currentWaterMat.GetFloat(StringTable.GetText10());
		// This material value is optional; without it, waveShape stays 0, and that is what gets
		// written back above water.
		if (currentWaterMat.HasProperty(StringTable.GetText11()))
			waveShape = currentWaterMat.GetFloat(StringTable.GetText11());

		if (bloomScript != null)
		{
			bloomIntensity = bloomScript.bloomIntensity;
		}
		if (sunShaftsScript != null)
		{
			scatter = sunShaftsScript.enabled;
		}
		if (bloomScript != null)
		{
			bloomOn = bloomScript.enabled;
		}
		if (blurScript != null)
		{
			dirtyLens = blurScript.enabled;
		}
		if (vignetteScript != null)
		{
			underwaterstart = vignetteScript.enabled;
		}
		if (noiseScript != null)
		{
			waterSoundStart = noiseScript.enabled;
		}
		// Clip 0 loops while underwater, clip 1 plays once on surfacing, and clip 2 plays once on
		// going under.
		waterSoundWhenUnderwater.clip = audioSettings.Clips[0];
		waterSoundWhenUnderwater.loop = true;
		waterSoundWhenUnderwater.Stop();
		underwaterSound.clip = audioSettings.Clips[1];
		underwaterSound.loop = false;
		underwaterSound.Stop();
		ambientSound.clip = audioSettings.Clips[2];
		ambientSound.loop = false;
		ambientSound.Stop();
		
		// Optional object looked up by name. When it is found, Update sets a public field on one
		// of its components through reflection.
		if (GameObject.Find(StringTable.GetText12()) != null)
		{
			gameObj = GameObject.Find(StringTable.GetText12());
		}
	}
	
	/// <summary>
	/// Decides the state first and then runs one full branch. Each branch writes every shared
	/// setting, so switching needs no separate enter or exit step apart from the sound latches and
	/// the lens reset.
	/// </summary>
	void Update()
	{
		UpdateUnderwaterStatus();
		
		if (IsUnderwater)
		{		
			// Holding dryTimer at 0 makes the wet phase start fresh at the moment of surfacing.
			dryTimer = 0;
			
			underwaterTime += Time.deltaTime;
			gameObjects.CausticsObject.SetActive(false);
			gameObjects.LensObject.SetActive(true);
			lensFrame        = 0;
			needsFrameReset  = true;
			
			UnderwaterEffects();
			
			// Plays on the first underwater frame after any above-water frame, then stays latched
			// off until surfacing arms it again.
			if (waveSound2)
			{
				waterSoundWhenUnderwater.Play();
				waveSound2 = false;
			}
			
			if (waveSound1)
			{
				ambientSound.Play();
				waveSound1 = false;
			}
			
			waveSound = true;
			underwaterSound.Stop();
			splash.enabled = false;
			
			ambientSound.volume = audioSettings.AmbientVolume;
			waterSoundWhenUnderwater.volume = audioSettings.BubbleVolume;
			underwaterSound.volume = audioSettings.SplashVolume;
			
			// Underwater uses the y components of the caustic scale settings; above water uses the
			// x components.
			if(projector != null)
			{
				
				projector.material.SetTextureScale(StringTable.GetText8(), new Vector2(causticSettings.UnderwaterScale.y, causticSettings.UnderwaterScale.y));
				projector.material.SetFloat(StringTable.GetText13(), causticSettings.AfloatScale.y);
				causticsScript.depthOffset = causticSettings.Intensity;
			}
			if(projector2 != null)
			{
				
				projector2.material.SetTextureScale(StringTable.GetText8(), new Vector2(causticSettings.UnderwaterScale.y, causticSettings.UnderwaterScale.y));
				projector2.material.SetFloat(StringTable.GetText13(), causticSettings.AfloatScale.y);
				causticsScript2.depthOffset = causticSettings.Intensity;
			}
			// Flattens the waves and raises the wave scale fivefold on the current plane's
			// material. For example, a saved waveScale of 0.2 becomes 1, and the above-water
			// branch writes 0.2 back.
			currentWaterMat.SetFloat(StringTable.GetText14(), 1);
			currentWaterMat.SetFloat(StringTable.GetText9(), 0);
			currentWaterMat.SetFloat(StringTable.GetText10(), waveScale*5);
			currentWaterMat.SetFloat(StringTable.GetText11(), 0.7f);
			if (bloomScript != null)
			{
				// While submerged, bloom intensity is driven by ViewDistance.
				bloomScript.bloomIntensity = underWaterParameters.ViewDistance;
				bloomScript.enabled = true;
			}
			if (blurScript != null)
				blurScript.enabled = true;
			if (vignetteScript != null)
				vignetteScript.enabled = true;
			if (noiseScript != null)
				noiseScript.enabled = true;
			if (sunShaftsScript != null)
				sunShaftsScript.enabled = true;
			
			// Finds a component by type name and sets a public instance field to false underwater
			// and true above water; if the field is absent, nothing is set, but the component
			// itself must exist.
			if (gameObj != null)
			{
				Component script = gameObj.GetComponent(StringTable.GetText15());
				System.Reflection.FieldInfo field = script.GetType().GetField(StringTable.GetText16(),
					System.Reflection.BindingFlags.Public |
					System.Reflection.BindingFlags.Instance);
				
				if (field != null) 
					field.SetValue(script, false);
			}
			
			RenderSettings.fog = true;
			if (fogScript != null)
				fogScript.enabled = true;
			RenderSettings.fogDensity = underWaterParameters.FogDensity;
			RenderSettings.fogColor = underWaterParameters.TintColor;
		}
		else
		{
			underwaterTime = 0;
			dryTimer += Time.deltaTime;
			gameObjects.CausticsObject.SetActive(true);
			gameObjects.LensObject.SetActive(false);
			// Runs once per surfacing. It shows frame 0 at once, then schedules the named method
			// every 1/DripRate seconds (DripRate 4 gives 0.25 s); UpdateLensTexture cancels the
			// same name.
			if(needsFrameReset)
			{
				lensFrame = 0;
				UpdateLensTexture();
				InvokeRepeating(StringTable.GetText5(), 1/wetLens.DripRate, 1/wetLens.DripRate);
				needsFrameReset = false;
			}
			spawnStart = 0;
			// Rerolled on every frame above water, so the count used on a dive is the one picked
			// on the last frame before going under.
			spawnEnd   = Random.Range(bubbleSpawnCriteria.BigBubbleMinCount, bubbleSpawnCriteria.BigBubbleMaxCount);
			nextBubbleSpawn = 0;
			
			
			if (waveSound)
			{
				underwaterSound.Play();
				waveSound = false;
			}
			
			
			waveSound2 = true;
			waveSound1 = true;
			waterSoundWhenUnderwater.Stop();
			ambientSound.Stop();
			splash.enabled = true;
			
			
			if(projector!=null)
			{
				projector.material.SetTextureScale(StringTable.GetText8(), new Vector2(causticSettings.UnderwaterScale.x, causticSettings.UnderwaterScale.x));
				projector.material.SetFloat(StringTable.GetText13(), causticSettings.AfloatScale.x);
			}
			if(projector2!=null)
			{
				projector2.material.SetTextureScale(StringTable.GetText8(), new Vector2(causticSettings.UnderwaterScale.x, causticSettings.UnderwaterScale.x));
				projector2.material.SetFloat(StringTable.GetText13(), causticSettings.AfloatScale.x);
			}
			// Full wet values hold for WetDuration seconds and then fade linearly over
			// DryDuration. Example: WetDuration 2, DryDuration 4 and dryTimer 3 give t 0.25 and a
			// vignette of 0.5625. Lerp clamps t, so the values stay at 0 after the fade.
			if(dryTimer<=wetLens.WetDuration)
			{
				if (vignetteScript != null)
					vignetteScript.intensity = 0.75f;
				mat.SetFloat(StringTable.GetText11(), 1);
				mat.SetFloat(StringTable.GetText17(), 0.01f);
				
			}
			else
			{
				if (vignetteScript != null)
					vignetteScript.intensity = Mathf.Lerp(0.75f, 0, (dryTimer-wetLens.WetDuration)/wetLens.DryDuration);
				mat.SetFloat(StringTable.GetText11(), Mathf.Lerp(1, 0, (dryTimer-wetLens.WetDuration)/wetLens.DryDuration));
				mat.SetFloat(StringTable.GetText17(), Mathf.Lerp(0.01f, 0, (dryTimer-wetLens.WetDuration)/wetLens.DryDuration)); 
			}
			
			// Restores the saved wave values, taken from the first plane, onto whichever plane's
			// material is current.
			currentWaterMat.SetFloat(StringTable.GetText9(), waveHeight);
			currentWaterMat.SetFloat(StringTable.GetText14(), 0);
			currentWaterMat.SetFloat(StringTable.GetText10(), waveScale);
			currentWaterMat.SetFloat(StringTable.GetText11(), waveShape);
			if (bloomScript != null)
			{
				bloomScript.bloomIntensity = bloomIntensity;
				bloomScript.enabled = bloomOn;
			}
			if (blurScript != null)
				blurScript.enabled = dirtyLens;
			if (vignetteScript != null)
				vignetteScript.enabled = underwaterstart;
			if (noiseScript != null)
				noiseScript.enabled = waterSoundStart;
			if (sunShaftsScript != null)
				sunShaftsScript.enabled = scatter;
			
			if (gameObj != null)
			{
				Component script = gameObj.GetComponent(StringTable.GetText15());
				System.Reflection.FieldInfo field = script.GetType().GetField(StringTable.GetText16(),
					System.Reflection.BindingFlags.Public |
					System.Reflection.BindingFlags.Instance);
				if (field != null) 
					field.SetValue(script, true);
			}
			
			// Puts back the scene fog captured in Start.
			RenderSettings.fog = fog;
			if (fogScript != null)
				fogScript.enabled = fog;
			RenderSettings.fogColor = fogColor;
			RenderSettings.fogDensity = fogDensity;
		}
	}
	
	/// <summary>
	/// Scans the planes in order and returns true for the first one whose footprint contains the
	/// object and whose height is above it, making it currentPlane and currentWaterMat. A footprint
	/// match with the plane below the object still updates currentPlane and the projectors, and the
	/// scan goes on.
	/// </summary>
	bool IsBelow(int WaterSize)
	{
		if (!gameObjects.AutoSetup)
		{
			for (var i = 0; i < WaterSize; i++)
			{
				// The manual layout treats each plane as a circle of radius bounds.extents.x.
				// Example: extents.x 10 and offset (6, 8) give 36 + 64 = 100, which is not below
				// 100, so the object counts as outside.
				if (Mathf.Pow((transform.position.x - gameObjects.Waterplanes[i].transform.position.x), 2) +
				    Mathf.Pow((transform.position.z - gameObjects.Waterplanes[i].transform.position.z), 2) <
				    Mathf.Pow(gameObjects.Waterplanes[i].GetComponent<Renderer>().bounds.extents.x, 2))
				{
					currentPlane = i;
					if (currentPlane != lastPlane)
					{
						if (gameObjects.Waterplanes[currentPlane].transform.FindChild(StringTable.GetText18()) != null)
						{
							projector = gameObjects.Waterplanes[currentPlane].transform.FindChild(StringTable.GetText18()).GetComponent<Projector>();
							causticsScript = gameObjects.Waterplanes[currentPlane].transform.FindChild(StringTable.GetText18()).GetComponent<AQUAS_Caustics>();
						}
						if (gameObjects.Waterplanes[currentPlane].transform.FindChild(StringTable.GetText19()) != null)
						{
							projector2 = gameObjects.Waterplanes[currentPlane].transform.FindChild(StringTable.GetText19()).GetComponent<Projector>();
							causticsScript2 = gameObjects.Waterplanes[currentPlane].transform.FindChild(StringTable.GetText19()).GetComponent<AQUAS_Caustics>();
						}
						lastPlane = currentPlane;
					}
					
					// The height test uses the plane's transform height, not its bounds.
					if (transform.position.y < gameObjects.Waterplanes[i].transform.position.y)
					{
						currentWaterMat = gameObjects.Waterplanes[i].GetComponent<Renderer>().material;
						currentPlane    = i;
						
						return true;    //Returns true if condition is met
					}
				}
			}
		}
		else
		{
			// AutoSetup treats each plane as a rectangle with half-widths bounds.extents.x and z.
			for (var i = 0; i < WaterSize; i++)
			{
				if (Mathf.Abs(transform.position.x - gameObjects.Waterplanes[i].transform.position.x) <
				    gameObjects.Waterplanes[i].GetComponent<Renderer>().bounds.extents.x)
				{
					//Checks if Z position falls within water block
					if (Mathf.Abs(transform.position.z - gameObjects.Waterplanes[i].transform.position.z) <
					    gameObjects.Waterplanes[i].GetComponent<Renderer>().bounds.extents.z)
					{
						currentPlane = i;
						if (currentPlane != lastPlane)
						{
							if (gameObjects.Waterplanes[currentPlane].transform.FindChild(StringTable.GetText18()) != null)
							{
								projector = 
									gameObjects.Waterplanes[currentPlane].transform.FindChild(StringTable.GetText18()).GetComponent<Projector>();
								causticsScript = 
									gameObjects.Waterplanes[currentPlane].transform.FindChild(StringTable.GetText18()).GetComponent<AQUAS_Caustics>();
							}
							if (gameObjects.Waterplanes[currentPlane].transform.FindChild(StringTable.GetText19()) != null)
							{
								projector2 = 
									gameObjects.Waterplanes[currentPlane].transform.FindChild(StringTable.GetText19()).GetComponent<Projector>();
								causticsScript2 = 
									gameObjects.Waterplanes[currentPlane].transform.FindChild(StringTable.GetText19()).GetComponent<AQUAS_Caustics>();
							}
							lastPlane = currentPlane;
						}
						
						if (transform.position.y < gameObjects.Waterplanes[i].transform.position.y)
						{
							currentWaterMat = gameObjects.Waterplanes[i].GetComponent<Renderer>().material;
							currentPlane    = i;
							
							return true;    //Returns true if condition is met
						}
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Comparisons here are strict, as are those in IsBelow, so being exactly on an edge or at
	/// surface height keeps the current state in both directions.
	/// </summary>
	void UpdateUnderwaterStatus()
	{
		if (!gameObjects.AutoSetup)
		{
			// Leaving the circle of the current plane ends the dive even if the object is over
			// another plane; IsBelow then takes over on the next frame.
			if (IsUnderwater &&
			    Mathf.Pow((transform.position.x - gameObjects.Waterplanes[currentPlane].transform.position.x),2) 
			    + Mathf.Pow((transform.position.z - gameObjects.Waterplanes[currentPlane].transform.position.z),2) >
			    Mathf.Pow(gameObjects.Waterplanes[currentPlane].GetComponent<Renderer>().bounds.extents.x,2))
			{
				IsUnderwater = false;
			}
			else if (IsUnderwater)
			{
				if (transform.position.y > gameObjects.Waterplanes[currentPlane].transform.position.y)
				{
					IsUnderwater = false;
				}
			} 
			else if (!IsUnderwater)
			{
				IsUnderwater = IsBelow(gameObjects.Waterplanes.Count);
			} 
		}
		else
		{
			if ((IsUnderwater &&
			    Mathf.Abs(transform.position.x - gameObjects.Waterplanes[currentPlane].transform.position.x) >
			    gameObjects.Waterplanes[currentPlane].GetComponent<Renderer>().bounds.extents.x)
			    || (IsUnderwater &&
			    Mathf.Abs(transform.position.z - gameObjects.Waterplanes[currentPlane].transform.position.z) >
			    gameObjects.Waterplanes[currentPlane].GetComponent<Renderer>().bounds.extents.z))
			{
				IsUnderwater = false;
			}
			else if (IsUnderwater)
			{
				if (transform.position.y > gameObjects.Waterplanes[currentPlane].transform.position.y)
				{
					IsUnderwater = false;
				}
			}
			else if (!IsUnderwater)
			{
				IsUnderwater = IsBelow(gameObjects.Waterplanes.Count);
			}
		}
	}
	
	/// <summary>
	/// Shows the current frame and advances. On reaching LensTextures.Length - 1, it wraps to 0 and
	/// cancels the repeat, so 4 textures show frames 0, 1, 2, then 0 and stop. DropTextures must be
	/// at least as long.
	/// </summary>
	void UpdateLensTexture()
	{
		if (lensFrame >= (wetLens.LensTextures.Length - 1))
		{
			lensFrame = 0;
			CancelInvoke(StringTable.GetText5());
		}
		mat.SetTexture(StringTable.GetText20(), wetLens.DropTextures[lensFrame]);
		mat.SetTexture(StringTable.GetText21(), wetLens.LensTextures[lensFrame]);
		lensFrame = lensFrame + 1;
	}

	/// <summary>
	/// Spawns at most one bubble per frame once underwaterTime passes nextBubbleSpawn. The first
	/// spawnEnd spawns use the initial-dive interval and count up spawnStart; after that, the
	/// long-dive interval applies.
	/// </summary>
	void UnderwaterEffects()
	{
		if (underwaterTime > nextBubbleSpawn && spawnEnd > spawnStart)
		{
			
			// The growth is added to SunObject's current scale, which the end of the branch resets
			// to BigBubbleMinSpeed on each axis. From the second spawn on, each copy is that base
			// plus a fresh growth value.
			float growthAmount = Random.Range(0, bubbleSpawnCriteria.BigBubbleMaxSpeed * 2);
			// These values are set on the source object before Instantiate, so each copy takes
			// them.
			bubbleScript.ReferenceObject = gameObjects.CameraObject;
			bubbleScript.DestroyHeight = gameObjects.Waterplanes[currentPlane].transform.position.y;
			// RiseSpeed lands between 0.25 and 1.75 times BigBubbleMaxSize; a value of 2 gives 0.5
			// to 3.5.
			bubbleScript.RiseSpeed = bubbleSpawnCriteria.BigBubbleMaxSize + Random.Range(-bubbleSpawnCriteria.BigBubbleMaxSize * 0.75f, bubbleSpawnCriteria.BigBubbleMaxSize * 0.75f);
			gameObjects.SunObject.transform.localScale += new Vector3(growthAmount, growthAmount, growthAmount); 
			// Spawns 0.4 below the object, with a horizontal offset of up to BigBubbleMinSize in
			// each direction on x and z.
			Instantiate(gameObjects.SunObject, new Vector3 (
						transform.position.x + Random.Range(-bubbleSpawnCriteria.BigBubbleMinSize, bubbleSpawnCriteria.BigBubbleMinSize),
						transform.position.y - 0.4f,
						transform.position.z + Random.Range(-bubbleSpawnCriteria.BigBubbleMinSize, bubbleSpawnCriteria.BigBubbleMinSize)
				), Quaternion.identity);
			// The spawn time accumulates rather than resetting to underwaterTime, so after a long
			// frame the missed spawns happen on the frames that follow, one per frame.
			nextBubbleSpawn   += Random.Range(bubbleSpawnCriteria.InitialDiveMinInterval, bubbleSpawnCriteria.InitialDiveMaxInterval);
			spawnStart++;
			gameObjects.SunObject.transform.localScale = new Vector3 (bubbleSpawnCriteria.BigBubbleMinSpeed, bubbleSpawnCriteria.BigBubbleMinSpeed, bubbleSpawnCriteria.BigBubbleMinSpeed); 
		} 
		else if (underwaterTime > nextBubbleSpawn && spawnEnd == spawnStart)
		{
			float growthAmount = Random.Range(0, bubbleSpawnCriteria.BigBubbleMaxSpeed * 2);
			bubbleScript.ReferenceObject = gameObjects.CameraObject;
			bubbleScript.DestroyHeight = gameObjects.Waterplanes[currentPlane].transform.position.y;
			bubbleScript.RiseSpeed = bubbleSpawnCriteria.BigBubbleMaxSize + Random.Range(-bubbleSpawnCriteria.BigBubbleMaxSize * 0.75f, bubbleSpawnCriteria.BigBubbleMaxSize * 0.75f);
			gameObjects.SunObject.transform.localScale += new Vector3(growthAmount, growthAmount, growthAmount); 
			Instantiate(gameObjects.SunObject, new Vector3 (
						transform.position.x + Random.Range(-bubbleSpawnCriteria.BigBubbleMinSize, bubbleSpawnCriteria.BigBubbleMinSize),
						transform.position.y - 0.4f,
						transform.position.z + Random.Range(-bubbleSpawnCriteria.BigBubbleMinSize, bubbleSpawnCriteria.BigBubbleMinSize)
				), Quaternion.identity);
			nextBubbleSpawn   += Random.Range(bubbleSpawnCriteria.LongDiveMinInterval, bubbleSpawnCriteria.LongDiveMaxInterval);
			gameObjects.SunObject.transform.localScale = new Vector3 (bubbleSpawnCriteria.BigBubbleMinSpeed, bubbleSpawnCriteria.BigBubbleMinSpeed, bubbleSpawnCriteria.BigBubbleMinSpeed); 
		}
	}
}
