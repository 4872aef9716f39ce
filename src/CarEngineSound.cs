/*
 * Plays a looping engine sound and shapes it each frame from the wheel collider on the same
 * object. Start adds an AudioSource, gives it the sound clip, sets it looping and starts it, then
 * adds a second source with no clip. Update sets the playing source's audible range from the sign
 * of rpm, and sets its volume from rpm while the wheel touches ground.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarEngineSound : MonoBehaviour
{
  public AudioClip  drop;
  public AudioClip  sound;
  public float  backwardVolume;
  public float  forwardVolume;
  public float  minPitch;
  public float  maxPitch;
  private AudioSource  drag;
  private AudioSource  slide;
  private WheelCollider  wheel;
  private WheelCollider  wheel2;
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
            // Positive rpm (rolling forward) picks the forward value; the value is written to
            // maxDistance, since the volume is set from rpm below.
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
            // Volume follows forward rpm. 100 rpm gives 0.5, 200 rpm or more gives 1, and zero or
            // negative rpm (reversing) gives 0.
            drag.volume=Mathf.Clamp(wheel.rpm/200,0,1);
        }
        else
        {
            drag.volume=0;
        }
    }
}
