/*
 * Flashes child lens flares and loops a siren while IsOn is set. Awake registers ToggleSirens with
 * GameGUI, Start gathers and hides the flares and adds a looping AudioSource only when SirenClip
 * is set, and Update pulses brightness while on.
 */
using UnityEngine;

public class PoliceLights : MonoBehaviour
{
  public AudioClip        SirenClip;
  LensFlare[]             lights;
  public bool             IsOn;
  public AnimationCurve   BrightnessCurve;
  AudioSource             source;
  public float            FlareStep     = 0.5f;
  public float            MaxBrightness = 1f;

  public void Awake()
  {
    GameGUI.RegisterP("PoliceLights", new GameGUI.GUIVal.valwithparam(ToggleSirens));
  }

  public void ToggleSirens(object[] args)
  {
    IsOn = !IsOn;

    if (IsOn)
    {
      if (source)
        source.Play();
      for (int a = 0; a < lights.Length; a++)
      {
        lights[a].gameObject.SetActive(true);
      }
    }
    else
    {
      if (source)
        source.Stop();
      for (int a = 0; a < lights.Length; a++)
      {
        lights[a].gameObject.SetActive(false);
      }
    }
  }

  void Start()
  {
    // Get all lensflares in child objects
    lights = GetComponentsInChildren<LensFlare>();

    // Replaces the Inspector value so flare phases spread evenly: with 4 flares the step is 0.25,
    // giving offsets 0, 0.5, 1 and 1.5 across PingPong's period of 2.
    FlareStep = 1f / lights.Length;

    for (var a = 0; a < lights.Length; a++)
    {
      lights[a].gameObject.SetActive(false);
    }

    // Add audiosource
    if (SirenClip)
    {
      source          = gameObject.AddComponent<AudioSource>();
      source.clip     = SirenClip;
      source.loop     = true;
      source.playOnAwake = false;

      // If light enabled, play the sound too
      if (IsOn)
        source.Play();
    }
  }

  void Update()
  {
    if (IsOn)
      for (var i = 0; i < lights.Length; i++)
      {
        // Brightness sweeps 0 to 1 and back about every 0.67 seconds.
        lights[i].brightness = Mathf.PingPong((Time.time * 3) + (i * FlareStep * 2), 1);
      }
  }
}
