/*
 * Loops the sound clip on a new AudioSource and shapes it each frame from the object's wheel
 * collider. Start looks up the collider, adds and starts the looping source, and adds a second
 * source with no clip. Update then sets the range by direction of rotation and sets the loudness
 * from rpm, muting the source while the wheel has no ground contact. The numbered fields pair each
 * public per-instance setting with an internal static one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarTerrainSound : MonoBehaviour
{
  public AudioClip  drop;
  public AudioClip  sound;
  public float  backwardVolume;
  public float  forwardVolume;
  public float  minPitch;
  public float  maxPitch;
  /// <summary>
  /// Public, but Start overwrites it with a new AudioSource, so a source assigned in the Inspector
  /// is not the one played.
  /// </summary>
  public AudioSource  drag;
  private AudioSource  slide;
  public WheelCollider  wheel;
  private WheelCollider  wheel2;
  public AudioClip  drop2;
  /// <summary>
  /// Static fields are one per class and are not serialized by Unity. Any value they hold comes
  /// from code and is shared across instances, not from the Inspector.
  /// </summary>
  internal static AudioClip  drop3;
  public AudioClip  sound2;
  internal static AudioClip  sound3;
  public float  backwardVolume2;
  internal static float  backwardVolume3;
  public float  forwardVolume2;
  internal static float  forwardVolume3;
  public float  minPitch2;
  internal static float  minPitch3;
  public float  maxPitch2;
  internal static float  maxPitch3;
  public AudioSource  drag2;
  internal static AudioSource  drag3;
  public AudioSource  slide2;
  internal static AudioSource  slide3;
  public WheelCollider  wheel3;
  internal static WheelCollider  wheel4;
  public WheelCollider  wheel5;
  internal static WheelCollider  wheel6;
  public AudioClip  drop4;
  internal static AudioClip  drop5;
  public AudioClip  sound4;
  internal static AudioClip  sound5;
  public float  backwardVolume4;
  internal static float  backwardVolume5;
  public float  forwardVolume4;
  internal static float  forwardVolume5;
  public float  minPitch4;
  internal static float  minPitch5;
  public float  maxPitch4;
  internal static float  maxPitch5;
  public AudioSource  drag4;
  internal static AudioSource  drag5;
  public AudioSource  slide4;
  internal static AudioSource  slide5;
  public WheelCollider  wheel7;
  internal static WheelCollider  wheel8;
  public WheelCollider  wheel9;
  internal static WheelCollider  wheel10;
  public AudioClip  drop6;
  internal static AudioClip  drop7;
  public AudioClip  sound6;
  internal static AudioClip  sound7;
  public AudioClip  drop8;
  internal static AudioClip  drop9;
  public AudioClip  sound8;
  internal static AudioClip  sound9;
  public float  backwardVolume6;
  internal static float  backwardVolume7;
  public float  forwardVolume6;
  internal static float  forwardVolume7;
  public float  minPitch6;
  internal static float  minPitch7;
  public float  maxPitch6;
  internal static float  maxPitch7;
  public float  backwardVolume8;
  internal static float  backwardVolume9;
  public float  forwardVolume8;
  internal static float  forwardVolume9;
  public float  minPitch8;
  internal static float  minPitch9;
  public float  maxPitch8;
  internal static float  maxPitch9;
  public AudioSource  drag6;
  internal static AudioSource  drag7;
  public AudioSource  slide6;
  internal static AudioSource  slide7;
  public AudioSource  drag8;
  internal static AudioSource  drag9;
  public AudioSource  slide8;
  internal static AudioSource  slide9;
  public WheelCollider  wheel11;
  internal static WheelCollider  wheel12;
  public WheelCollider  wheel13;
  internal static WheelCollider  wheel14;
  public WheelCollider  wheel15;
  internal static WheelCollider  wheel16;
  public WheelCollider  wheel17;
  internal static WheelCollider  wheel18;

    private void  Start ()
    {
        // Both calls return the first collider on the object. If there is none, wheel is null and
        // Update throws.
        wheel = this.gameObject.GetComponent <WheelCollider>();
        wheel = this.gameObject.GetComponent <WheelCollider>();
        drag = this.gameObject.AddComponent<AudioSource>();
        drag.clip = sound;
        // Loop and Play are set once here. Update only adjusts range and volume and never restarts
        // or stops the source.
        drag.loop = true;
        drag.Play();
        slide=this.gameObject.AddComponent<AudioSource>();
    }
    void Update()
    {
        // Positive rpm (rolling forward) selects forwardVolume, and the chosen value goes to
        // maxDistance, the audible range, since the loudness is set from rpm below.
        if (wheel.rpm > 0)
        {
            drag.maxDistance = forwardVolume;
        }
        else
        {
            drag.maxDistance = backwardVolume;
        }
        WheelHit wheel_hit;
        // GetGroundHit reports contact. While the wheel is in the air the source is muted at once
        // rather than faded.
        if(wheel.GetGroundHit(out wheel_hit))
        {
            // Example: rpm 150 gives 150/200 = 0.75. Rpm 400 gives 2, clamped to 1. Rpm -80 gives
            // -0.4, clamped to 0, so reversing is silent whatever backwardVolume is.
            drag.volume=Mathf.Clamp(wheel.rpm/200,0,1);
        }
        else
        {
            drag.volume=0;
        }
    }
}
