/*
 * Declares a Unity component that only holds data: it has no methods, so nothing in it reads or
 * writes these fields. Public fields are serialized by Unity, saved with the scene or prefab and
 * editable in the Inspector. Private ones are not serialized and begin at their type's default on
 * each instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Unity attaches a MonoBehaviour from the editor only when the class name matches the file name,
/// so renaming one requires renaming the other.
/// </summary>
public class VehicleSoundController : MonoBehaviour {
    /// <summary>
    /// Nested enum types from Weapon show as drop-down menus in the Inspector. A saved value is
    /// stored as its integer, so reordering that enum's members changes what existing slots mean.
    /// </summary>
    public Weapon.WeaponType WeaponSlot1;
    public Weapon.WeaponType WeaponSlot2;
    public Weapon.AmmoType AmmoSlot3;
    public Weapon.AmmoType AmmoSlot4;
    public GameObject ObjectRef5;
    public GameObject ObjectRef6;
    public GameObject ObjectRef7;
    public GameObject ObjectRef8;
    public GameObject ObjectRef9;
    public GameObject ObjectRef10;
    public GameObject ObjectRef11;
    public GameObject ObjectRef12;
    public GameObject ObjectRef13;
    public GameObject ObjectRef14;
    public float FloatValue15;
    public float FloatValue16;
    public float FloatValue17;
    public float FloatValue18;
    public int IntValue19;
    public int IntValue20;
    public int IntValue21;
    public int IntValue22;
    public int IntValue23;
    public int IntValue24;
    public Texture2D TextureImage25;
    public Texture2D TextureImage26;
    public Texture2D TextureImage27;
    public Texture2D TextureImage28;
    public Vector3 VectorValue29;
    /// <summary>
    /// Each private Vector3 in these pairs starts at Vector3.zero and is not saved, unlike the
    /// public field just above it.
    /// </summary>
    Vector3 VectorValue30;
    public Vector3 VectorValue31;
    Vector3 VectorValue32;
    public Vector3 VectorValue33;
    Vector3 VectorValue34;
    public Vector3 VectorValue35;
    Vector3 VectorValue36;
    public Vector3 VectorValue37;
    Vector3 VectorValue38;
    public Vector3 VectorValue39;
    Vector3 VectorValue40;
    /// <summary>
    /// Unity matches saved values to fields by name, so renaming any public field here drops its
    /// stored value in existing scenes and prefabs unless the field is marked FormerlySerializedAs.
    /// </summary>
    public float FloatValue41;
    public float FloatValue42;
    public float FloatValue43;
    float FloatValue44;
    public float FloatValue45;
    public float FloatValue46;
    public float FloatValue47;
    public float FloatValue48;
    public float FloatValue49;
    public float FloatValue50;
    public float FloatValue51;
    public float FloatValue52;
    public float FloatValue53;
    float FloatValue54;
    public float FloatValue55;
    float FloatValue56;
    public float FloatValue57;
    float FloatValue58;
    public RaycastHit RayHit59;
    RaycastHit RayHit60;
    public int IntValue61;
    int IntValue62;
    public GameObject ObjectRef63;
    GameObject ObjectRef64;
    public AudioSource SoundSource65;
    AudioSource SoundSource66;
    public AudioClip[] ClipList67;
    public AudioClip[] ClipList68;
    public float FloatValue69;
    float FloatValue70;
    public bool FlagState71;
    bool FlagState72;
    public float FloatValue73;
    public float FloatValue74;
    public bool FlagState75;
    public bool FlagState76;
    public bool FlagState77;
    public bool FlagState78;
    public float FloatValue79;
    float FloatValue80;
    public bool FlagState81;
    public bool FlagState82;
    public float FloatValue83;
    public float FloatValue84;
    public string[] LabelList85;
    public string[] LabelList86;
    public GameObject ObjectRef87;
    public GameObject ObjectRef88;
    public Vector3 VectorValue89;
    Vector3 VectorValue90;
    public RaycastHit[] RayHitList91;
    RaycastHit[] RayHitList92;
}
