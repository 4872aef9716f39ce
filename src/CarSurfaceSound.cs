/*
 * Plays a looping sound from the object's wheel collider. Start adds an AudioSource with the sound
 * clip, loops and plays it, and adds a second source with no clip. Each frame Update sets the
 * playing source's maxDistance to forwardVolume or backwardVolume by the sign of rpm, and sets its
 * volume from rpm while the wheel is grounded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarSurfaceSound : MonoBehaviour
{
  public AudioClip  drop;
  public AudioClip  sound;
  public float  backwardVolume;
  public float  forwardVolume;
  public float  minPitch;
  public float  maxPitch;
  /// <summary>
  /// Though public, drag and wheel are replaced in Start, so values set in the Inspector are lost.
  /// </summary>
  public AudioSource  drag;
  private AudioSource  slide;
  public WheelCollider  wheel;
  private WheelCollider  wheel2;
  public AudioClip  drop2;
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
  private void  Start ()
    {
        wheel = this.gameObject.GetComponent <WheelCollider>();
        wheel = this.gameObject.GetComponent <WheelCollider>();
        drag = this.gameObject.AddComponent<AudioSource>();
        drag.clip = sound;
        drag.loop = true;
        drag.Play();
        slide=this.gameObject.AddComponent<AudioSource>();
    }

    void Update()
    {
            if (wheel.rpm > 0)
        {
            drag.maxDistance = forwardVolume;
        }
        else
        {
            drag.maxDistance = backwardVolume;
        }
        WheelHit wheel_hit;
        if(wheel.GetGroundHit(out wheel_hit))
        {
            // The volume is rpm/200 clamped to 0..1. For example, 50 rpm gives 0.25, and reverse
            // rotation gives 0.
            drag.volume=Mathf.Clamp(wheel.rpm/200,0,1);
        }
        else
        {
            drag.volume=0;
        }
    }
}
