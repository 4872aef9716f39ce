/*
 * Sets up two audio sources on an object that has a Rigidbody. Start looks up the body, adds one
 * source holding the sound clip and one holding the drop clip, and sets no loop or Play call on
 * either. The class has no per-frame method.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarRigidbodyLoop : MonoBehaviour
{
    public AudioClip  drop;
    public AudioClip  sound;
    public float  backwardVolume;
    public float  forwardVolume;
    public float  minPitch;
    public float  maxPitch;
    public float  minVolume;
    public float  maxVolume;
    public float  minDistance;
    public float  maxDistance;
    /// <summary>
    /// Public, so it shows in the Inspector, but Start replaces any value set there with a newly
    /// added source.
    /// </summary>
    public AudioSource  drag;
    private AudioSource  slide;
    /// <summary>
    /// Start overwrites this with the Rigidbody on this same object, so an Inspector assignment
    /// does not survive.
    /// </summary>
    public Rigidbody  wheel;
    private Rigidbody  wheel2;
    public AudioClip  drop2;
    /// <summary>
    /// Each internal static field holds one value for the whole class, shared by every instance and
    /// not saved by Unity's serializer. The public field beside it is per instance.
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
    public float  minVolume2;
    internal static float  minVolume3;
    public float  maxVolume2;
    internal static float  maxVolume3;
    public float  minDistance2;
    internal static float  minDistance3;
    public float  maxDistance2;
    internal static float  maxDistance3;
    public AudioSource  drag2;
    internal static AudioSource  drag3;
    public AudioSource  slide2;
    internal static AudioSource  slide3;
    public Rigidbody  wheel3;
    internal static Rigidbody  wheel4;
    public Rigidbody  wheel5;
    internal static Rigidbody  wheel6;

    void Start()
    {
        wheel = this.gameObject.GetComponent <Rigidbody>();
        // GetComponent returns the same first Rigidbody both times, so wheel and wheel2 refer to
        // one body.
        wheel2 = this.gameObject.GetComponent <Rigidbody>();
        drag = this.gameObject.AddComponent<AudioSource>();
        drag.clip = sound;
        slide = this.gameObject.AddComponent<AudioSource>();
        slide.clip = drop;
    }
}
