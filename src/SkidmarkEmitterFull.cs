/*
 * Lays skid-mark trails under two wheel colliders on this object in each physics step. For each
 * wheel, FixedUpdate reads the ground contact and treats sideways slip beyond 0.3 as a skid. The
 * first skidding step spawns that wheel's prefab and keeps its Skidmarks component, and later
 * steps append marks spaced by at least the offset. When the skid stops, the count and reference
 * reset, so the next skid starts a separate trail. The numbered fields pair public per-instance
 * settings with internal static ones.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SkidmarkEmitterFull : MonoBehaviour
{
    public GameObject      skidMarksPrefabl;
    public GameObject      skidMarksPrefabr;
    public float            skidStatOffseta=0.1f;
    public float            skidStatOffsetr=0.1f;
    /// <summary>
    /// skidMarksl and skidgl are public, so the current left trail and its mark count show in the
    /// Inspector. Both change as the left wheel skids and reset when it stops.
    /// </summary>
    public Skidmarks       skidMarksl;
    private Skidmarks       skidMarksr;
    public int              skidgl = 0;
    private int             skidgr = 0;
    /// <summary>
    /// Public, but Start replaces it with the first collider on the object.
    /// </summary>
    public WheelCollider    wheel;
    private WheelCollider    wheel2;
    public GameObject  skidMarksPrefabl2;
    /// <summary>
    /// Each internal static field is one per class, shared by all instances and not serialized. The
    /// public numbered fields are per instance.
    /// </summary>
    internal static GameObject  skidMarksPrefabr2;
    public GameObject  skidMarksPrefabl3;
    internal static GameObject  skidMarksPrefabr3;
    public float            skidStatOffseta2=0.1f;
    internal static float  skidStatOffsetr2=0.1f;
    public float            skidStatOffseta3=0.1f;
    internal static float  skidStatOffsetr3=0.1f;
    public Skidmarks  skidMarksl2;
    internal static Skidmarks  skidMarksr2;
    public Skidmarks  skidMarksl3;
    internal static Skidmarks  skidMarksr3;
    public int              skidgl2 = 0;
    internal static int  skidgr2 = 0;
    public int              skidgl3 = 0;
    internal static int  skidgr3 = 0;
    public WheelCollider    wheel3;
    internal static WheelCollider  wheel4;
    public WheelCollider    wheel5;
    internal static WheelCollider  wheel6;
    public GameObject  skidMarksPrefabl4;
    internal static GameObject  skidMarksPrefabr4;
    public GameObject  skidMarksPrefabl5;
    internal static GameObject  skidMarksPrefabr5;
    public float            skidStatOffseta4=0.1f;
    internal static float  skidStatOffsetr4=0.1f;
    public float            skidStatOffseta5=0.1f;
    internal static float  skidStatOffsetr5=0.1f;
    public Skidmarks  skidMarksl4;
    internal static Skidmarks  skidMarksr4;
    public Skidmarks  skidMarksl5;
    internal static Skidmarks  skidMarksr5;
    public int              skidgl4 = 0;
    internal static int  skidgr4 = 0;
    public int              skidgl5 = 0;
    internal static int  skidgr5 = 0;
    public WheelCollider    wheel7;
    internal static WheelCollider  wheel8;
    public WheelCollider    wheel9;
    internal static WheelCollider  wheel10;
    public GameObject  skidMarksPrefabl6;
    internal static GameObject  skidMarksPrefabr6;
    public GameObject  skidMarksPrefabl7;
    internal static GameObject  skidMarksPrefabr7;
    public GameObject  skidMarksPrefabl8;
    internal static GameObject  skidMarksPrefabr8;
    public GameObject  skidMarksPrefabl9;
    internal static GameObject  skidMarksPrefabr9;
    public float            skidStatOffseta6=0.1f;
    internal static float  skidStatOffsetr6=0.1f;
    public float            skidStatOffseta7=0.1f;
    internal static float  skidStatOffsetr7=0.1f;
    public float            skidStatOffseta8=0.1f;
    internal static float  skidStatOffsetr8=0.1f;
    public float            skidStatOffseta9=0.1f;
    internal static float  skidStatOffsetr9=0.1f;
    public Skidmarks  skidMarksl6;
    internal static Skidmarks  skidMarksr6;
    public Skidmarks  skidMarksl7;
    internal static Skidmarks  skidMarksr7;
    public Skidmarks  skidMarksl8;
    internal static Skidmarks  skidMarksr8;
    public Skidmarks  skidMarksl9;
    internal static Skidmarks  skidMarksr9;
    public int              skidgl6 = 0;
    internal static int  skidgr6 = 0;
    public int              skidgl7 = 0;
    internal static int  skidgr7 = 0;
    public int              skidgl8 = 0;
    internal static int  skidgr8 = 0;
    public int              skidgl9 = 0;
    internal static int  skidgr9 = 0;
    public WheelCollider    wheel11;
    internal static WheelCollider  wheel12;
    public WheelCollider    wheel13;
    internal static WheelCollider  wheel14;
    public WheelCollider    wheel15;
    internal static WheelCollider  wheel16;
    public WheelCollider    wheel17;
    internal static WheelCollider  wheel18;
    // Use this for initialization
    private void  Start()
    {           
        // The left wheel is the first collider on this object and the right wheel the second.
        wheel  = this.gameObject.GetComponent <WheelCollider>();
        // Requires a second WheelCollider on the object; otherwise indexing [1] throws.
        wheel2 = this.gameObject.GetComponents <WheelCollider>()[1];
    }

    void  FixedUpdate()
    {
        WheelHit wheel_hit;
        WheelHit wheel_hit2;
        wheel.GetGroundHit(out wheel_hit);
        // Slip beyond ±0.3 counts as a skid: -0.45 qualifies, while exactly 0.3 does not.
        if(wheel_hit.sidewaysSlip>0.3||wheel_hit.sidewaysSlip<-0.3){
            // The step that spawns the trail adds no mark. Marking starts on the next skidding
            // step, with skidgl at 0.
            if(skidMarksl==null){
                // The spawn point leads the contact by velocity × fixed step × 3. At 10 m/s and
                // 0.02 s that is 0.6 m ahead.
                GameObject  p=GameObject.Instantiate(skidMarksPrefabl,wheel_hit.point+wheel.attachedRigidbody.velocity * Time.deltaTime*3,Quaternion.identity)as GameObject;
                skidMarksl=p.GetComponent("Skidmarks")as Skidmarks;                
            } else if(skidgl==0||(wheel_hit.point-skidMarksl.lines[skidgl-1].stdv[0]).sqrMagnitude>skidStatOffseta*skidStatOffseta){
                skidMarksl.AddSkidMark(wheel_hit.point+wheel.attachedRigidbody.velocity * Time.deltaTime*3,wheel_hit.normal,wheel_hit.sidewaysSlip,skidgl);
                skidgl++;
            }
        }else{
            // Ending the skid resets the index and drops the trail, so a new streak does not link
            // to the old one.
            skidgl=0;
            skidMarksl=null;
        }
        wheel2.GetGroundHit(out wheel_hit2);
        if(wheel_hit2.sidewaysSlip>0.3||wheel_hit2.sidewaysSlip<-0.3){
            if(skidMarksr==null){
                // The right trail spawns at the contact point itself, without the velocity lead
                // used on the left.
                GameObject  p=GameObject.Instantiate(skidMarksPrefabr,wheel_hit2.point,Quaternion.identity)as GameObject;
                skidMarksr=p.GetComponent("Skidmarks")as Skidmarks;
            } else if(skidgr==0||(wheel_hit2.point-skidMarksr.lines[skidgr-1].stdv[0]).sqrMagnitude>skidStatOffsetr*skidStatOffsetr){
                skidMarksr.AddSkidMark(wheel_hit2.point,wheel_hit2.normal,wheel_hit2.sidewaysSlip,skidgr);
                skidgr++;
            }
        }else{
            skidgr=0;
            // Dropping the reference leaves the spawned trail object in the scene.
            skidMarksr=null;
        } 
    }
}
