/*
 * Groups the underwater effect's tunable settings into nested serializable classes: tint and fog,
 * required scene objects, wet-lens textures and drying times, caustic scales, audio clips and
 * volumes, and bubble spawn ranges. The classes only hold data and have no methods.
 * [System.Serializable] lets Unity save them and show them in the inspector of any component that
 * declares a field of these types.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class AQUAS_Parameters 
{
	[System.Serializable]
	public class UnderWaterParameters
	{
		public Color TintColor;
		[Header("The following parameters apply for underwater only!")]
		[Space(5f)]
		public float FogDensity = 0.1f;
		public float ViewDistance = 7f;
	}
	
	[System.Serializable]
	public class GameObjects
	{
		[Header("Set the game objects required for underwater mode.")]
		[Space(5f)]
		public GameObject CameraObject;
		public GameObject LensObject;
		public GameObject CausticsObject;
		public GameObject SunObject;
		public bool AutoSetup;
		[Space(5f)]
		[Header("Set waterplanes array size = number of waterplanes")]
		public List<GameObject> Waterplanes = new List<GameObject>();
	}
	
	[System.Serializable]
	public class WetLens
	{
		[Space(5f)]
		public Texture2D[] LensTextures;
		public Texture2D[] DropTextures;
		[Header("Set how long the lens stays wet after diving up.")]
		public float WetDuration = 1f;
		[Space(5f)]
		[Header("Set how long the lens needs to dry.")]
		public float DryDuration = 1.5f;
		public float DripRate = 72f;

	}
	
	[System.Serializable]
	public class CausticSettings
	{
		public float Intensity;
		[Header("The following values are 'Afloat'/'Underwater'")]
		public Vector2 AfloatScale = new Vector2(0.6f, 0.2f);
		public Vector2 UnderwaterScale = new Vector2(300f, 100f);

	}
	
	[System.Serializable]
	public class Audio
	{
		public AudioClip[] Clips;
		/// <summary>
		/// Range only limits the inspector slider to 0 to 1. Values assigned from code are not
		/// clamped.
		/// </summary>
		[Range(0, 1)]public float AmbientVolume;
		[Range(0, 1)]public float SplashVolume;
		[Range(0, 1)]public float BubbleVolume;

	}
	
	[System.Serializable]
	public class BubbleSpawnCriteria
	{
		[Header("Spawn Criteria for big bubbles")]
		public int BigBubbleMinCount = 20;
		public int BigBubbleMaxCount = 40;
		[Space(5f)]
		public float BigBubbleMinSize = 1f;
		public float BigBubbleMaxSize = 3f;
		[Space(5f)]
		public float BigBubbleMinSpeed = 0.06f;
		public float BigBubbleMaxSpeed = 0.15f;
		[Space(5f)]
		[Header("Spawn Timer for initial dive")]
		public float InitialDiveMinInterval = 0.005f;
		public float InitialDiveMaxInterval = 0.03f;
		[Header("Spawn Timer for long dive")]
		[Space(5f)]
		public float LongDiveMinInterval = 0.1f;
		public float LongDiveMaxInterval = 0.5f;
	}
}
