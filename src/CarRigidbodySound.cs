/*
 * Start adds two audio sources to an object that has a Rigidbody. It loads the sound clip into one
 * and the drop clip into the other, plays neither, and stores the same body from two lookups.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarRigidbodySound : MonoBehaviour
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
    private AudioSource  drag;
    private AudioSource  slide;
    private Rigidbody  wheel;
    private Rigidbody  wheel2;

    void Start()
    {
        wheel = this.gameObject.GetComponent <Rigidbody>();
        wheel2 = this.gameObject.GetComponent <Rigidbody>();
        drag = this.gameObject.AddComponent<AudioSource>();
        drag.clip = sound;
        slide = this.gameObject.AddComponent<AudioSource>();
        slide.clip = drop;
    }
}
