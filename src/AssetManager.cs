/*
 * Holds inspector-filled lists of prefabs, materials and audio groups. At Start it copies them
 * into static dictionaries keyed by Id, and static methods spawn, fetch or play them by Id. The
 * dictionaries are shared by every instance and never cleared. Lookups return null until some
 * AssetManager's Start has run, and the first entry registered under an Id is the one kept.
 */
using UnityEngine;
using System.Collections.Generic;
using App.Strings;

public class AssetManager : MonoBehaviour {

    public Asset[] Assets;
    public AssetMaterial[] Materials;
    public AssetAudio[] AudioAssets;

    static Dictionary<string, Asset> assetDictionary = new Dictionary<string, Asset>();
    static Dictionary<string, Material> materialDictionary = new Dictionary<string, Material>();
    static Dictionary<string, AssetAudio> audioDictionary = new Dictionary<string, AssetAudio>();

    [System.Serializable]
    public struct Asset {
        public string Id;
        public GameObject Prefab;
        public bool IsPersistent;
    }

    [System.Serializable]
    public struct AssetAudio {
        public string Id;
        public bool SequentialPlayback; // random or uniform?
        /// <summary>
        /// Serialization does not save PlayIndex, so it starts at zero each run and only PlayAudio
        /// advances it.
        /// </summary>
        [System.NonSerialized]
        public int PlayIndex;
        public AudioClip[] Clips;
    }

    [System.Serializable]
    public struct AssetMaterial {
        public string Id;
        public Material Material;
    }

    // Use this for initialization
    void Start () {
        foreach(Asset asset in Assets) {
            if (!assetDictionary.ContainsKey(asset.Id) && name != string.Empty) {
                assetDictionary.Add(asset.Id, asset);
            }
        }

        foreach(AssetMaterial material in Materials) {
            if (!materialDictionary.ContainsKey(material.Id) && name != string.Empty) {
                materialDictionary.Add(material.Id, material.Material);
            }
        }

        foreach (AssetAudio clip in AudioAssets) {
            if (!audioDictionary.ContainsKey(clip.Id) && name != string.Empty) {
                audioDictionary.Add(clip.Id, clip);
            }
        }

        // Only the prefab array is dropped; the dictionary already holds its own copies of the
        // Asset structs.
        Assets = null;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Returns null for an unknown Id; otherwise it instantiates with no rotation at pos, which
    /// defaults to the origin.
    /// </summary>
    public static GameObject SpawnPrefab(string asset, Vector3 pos=new Vector3()) {
        if (assetDictionary.ContainsKey(asset)) {
            return Instantiate(assetDictionary[asset].Prefab, pos, Quaternion.identity) as GameObject;
        } else {
            return null;
        }
    }

    public static Material GetMaterial(string material, Vector3 pos = new Vector3()) {
        if (materialDictionary.ContainsKey(material)) {
            return materialDictionary[material];
        }
        else {
            return null;
        }
    }

    public static GameObject PlayAudio(string clip, Vector3 pos = new Vector3()) {
        if (audioDictionary.ContainsKey(clip)) {
            GameObject clipObj = new GameObject(StringTable.GetText267());
            AudioSource src = clipObj.AddComponent<AudioSource>();

            // AssetAudio is a struct, so this is a copy; writing it back below is what makes the
            // incremented PlayIndex last between calls.
            AssetAudio asset = audioDictionary[clip];
            AudioClip[] aclips = asset.Clips;
            if (asset.SequentialPlayback) {
                // Modulo cycles through the clips: with 3 clips and PlayIndex 4, clip 1 plays and
                // PlayIndex becomes 5.
                src.clip = aclips[asset.PlayIndex % aclips.Length];
                asset.PlayIndex++;
                audioDictionary[clip] = asset;
            }
            else {
                // The integer Random.Range excludes its upper bound, so indexes 0 to Length-1 can
                // come up.
                src.clip = aclips[Random.Range(0, aclips.Length)];
            }

            src.minDistance = 10;

            clipObj.transform.position = pos;
            src.Play();
            // The temporary object removes itself once the clip's length in seconds has passed.
            Destroy(clipObj, src.clip.length);

            return clipObj;
        }
        else {
            return null;
        }
    }

    /// <summary>
    /// Works like PlayAudio but takes the clip directly, with no lookup and no sequencing.
    /// </summary>
    public static GameObject PlayClip(AudioClip clip, Vector3 pos = new Vector3()) {
        GameObject clipObj = new GameObject(StringTable.GetText267());
        AudioSource src = clipObj.AddComponent<AudioSource>();
        src.clip = clip;

        src.minDistance = 10;
        clipObj.transform.position = pos;
        src.Play();
        Destroy(clipObj, src.clip.length);

        return clipObj;
    }
}
