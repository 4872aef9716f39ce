/*
 * Adds two audio sources to an object that has a Rigidbody and stores sets of clip, volume, pitch,
 * distance, source and body settings. Start is the only method. It looks up the body, adds one
 * source holding the sound clip and one holding the drop clip, and plays neither. Among the
 * settings, Start reads only drop and sound. Each numbered set pairs a public per-instance field
 * with an internal static one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarRigidbodyMix : MonoBehaviour
{
    /// <summary>
    /// Start copies drop into the slide source and sound into the drag source.
    /// </summary>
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
    /// Start assigns a newly added AudioSource here, replacing any Inspector value, so a source
    /// dragged in from elsewhere is not the one kept.
    /// </summary>
    public AudioSource  drag;
    private AudioSource  slide;
    /// <summary>
    /// Start also replaces this with the Rigidbody on this same object. If the object has none,
    /// GetComponent yields null.
    /// </summary>
    public Rigidbody  wheel;
    private Rigidbody  wheel2;
    public AudioClip  drop2;
    /// <summary>
    /// Each internal static field holds one value for the whole class, shared by all instances and
    /// visible across the assembly. Unity does not serialize static fields, so these do not appear
    /// in the Inspector and are not saved with the scene.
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
    /// <summary>
    /// This is another public/static set of the same settings. As throughout, a public field
    /// numbered n is paired with a static partner numbered n + 1.
    /// </summary>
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
    public float  minVolume4;
    internal static float  minVolume5;
    public float  maxVolume4;
    internal static float  maxVolume5;
    public float  minDistance4;
    internal static float  minDistance5;
    public float  maxDistance4;
    internal static float  maxDistance5;
    public AudioSource  drag4;
    internal static AudioSource  drag5;
    public AudioSource  slide4;
    internal static AudioSource  slide5;
    public Rigidbody  wheel7;
    internal static Rigidbody  wheel8;
    public Rigidbody  wheel9;
    internal static Rigidbody  wheel10;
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
    public float  minVolume6;
    internal static float  minVolume7;
    public float  maxVolume6;
    internal static float  maxVolume7;
    public float  minDistance6;
    internal static float  minDistance7;
    public float  maxDistance6;
    internal static float  maxDistance7;
    public float  backwardVolume8;
    internal static float  backwardVolume9;
    public float  forwardVolume8;
    internal static float  forwardVolume9;
    public float  minPitch8;
    internal static float  minPitch9;
    public float  maxPitch8;
    internal static float  maxPitch9;
    public float  minVolume8;
    internal static float  minVolume9;
    public float  maxVolume8;
    internal static float  maxVolume9;
    public float  minDistance8;
    internal static float  minDistance9;
    public float  maxDistance8;
    internal static float  maxDistance9;
    public AudioSource  drag6;
    internal static AudioSource  drag7;
    public AudioSource  slide6;
    internal static AudioSource  slide7;
    public AudioSource  drag8;
    internal static AudioSource  drag9;
    public AudioSource  slide8;
    internal static AudioSource  slide9;
    public Rigidbody  wheel11;
    internal static Rigidbody  wheel12;
    public Rigidbody  wheel13;
    internal static Rigidbody  wheel14;
    public Rigidbody  wheel15;
    internal static Rigidbody  wheel16;
    public Rigidbody  wheel17;
    internal static Rigidbody  wheel18;

    void Start()
    {
        wheel = this.gameObject.GetComponent <Rigidbody>();
        // Both lookups return the first Rigidbody, so wheel and wheel2 are the same body.
        wheel2 = this.gameObject.GetComponent <Rigidbody>();
        // AddComponent adds a new source on every call, so a second copy of this script on the
        // object adds two more sources rather than sharing these.
        drag = this.gameObject.AddComponent<AudioSource>();
        drag.clip = sound;
        slide = this.gameObject.AddComponent<AudioSource>();
        slide.clip = drop;
    }
}
