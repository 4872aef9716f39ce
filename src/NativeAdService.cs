using UnityEngine;
using UnityEngine.UI;
using System;

public class NativeAdService : MonoBehaviour {

  public native[] AdEntries;

  // Loads just before the first frame update
  void Start()
  {
    // Loads all ad holders with asynchronous functions.
    // See NativeAdContainer.cs for the functions called here.
    var holderArray = Resources.FindObjectsOfTypeAll(typeof(NativeAdContainer));
    // FindObjectsOfTypeAll also returns inactive objects and assets that are not in a scene, so
    // panels that start hidden still get a request.
    foreach (var holder in holderArray )
    {
      NativeAdContainer nativeAdContainer = holder as NativeAdContainer;
      // Only objects with no hide flags are requested, which skips editor-only and hidden
      // instances.
      if (nativeAdContainer.hideFlags == HideFlags.None)
      {
        nativeAdContainer.RequestAd();
      }
    }
  }

  void Update () {

  }

  [System.Serializable]
  public struct native {
    public string PlacementName;
    public string PlacementId;
  }
}
