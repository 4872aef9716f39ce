/*
 * Lays skid marks for two wheel colliders on this object during physics steps. Each step reads
 * both wheels' ground contacts. When a wheel's sideways slip exceeds 0.3 in either direction, its
 * first step spawns a trail prefab, and later steps add marks once the contact has moved past the
 * spacing offset. The left trail leads the contact by three steps of velocity, while the right one
 * does not. Ending a skid resets that wheel's count and trail reference.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SkidmarkEmitterRear : MonoBehaviour
{
    public GameObject      skidMarksPrefabl;
    public GameObject      skidMarksPrefabr;
    public float            skidStatOffseta=0.1f;
    public float            skidStatOffsetr=0.1f;
    /// <summary>
    /// Public, so the active left trail and its mark count (skidgl) can be watched or set in the
    /// Inspector. FixedUpdate overwrites them as skids start and end.
    /// </summary>
    public Skidmarks skidMarksl;
    private Skidmarks       skidMarksr;
    public int skidgl = 0;
    private int             skidgr = 0;
    public WheelCollider    wheel;
    private WheelCollider    wheel2;
    public GameObject  skidMarksPrefabl2;
    /// <summary>
    /// Static fields are shared by every instance of this class and are not serialized.
    /// </summary>
    internal static GameObject  skidMarksPrefabr2;
    public GameObject  skidMarksPrefabl3;
    internal static GameObject  skidMarksPrefabr3;
    public float            skidStatOffseta2=0.1f;
    internal static float  skidStatOffsetr2=0.1f;
    public float            skidStatOffseta3=0.1f;
    internal static float  skidStatOffsetr3=0.1f;
    public Skidmarks skidMarksl2;
    internal static Skidmarks  skidMarksr2;
    public Skidmarks skidMarksl3;
    internal static Skidmarks  skidMarksr3;
    public int              skidgl2 = 0;
    internal static int  skidgr2 = 0;
    public int              skidgl3 = 0;
    internal static int  skidgr3 = 0;
    public WheelCollider    wheel3;
    internal static WheelCollider  wheel4;
    public WheelCollider    wheel5;
    internal static WheelCollider  wheel6;

    // Use this for initialization
    private void  Start()
    {           
        // Any wheel set in the Inspector is replaced; wheel2 is the second collider here.
        wheel  = this.gameObject.GetComponent <WheelCollider>();
        // Throws if fewer than two WheelCollider components exist on the object.
        wheel2 = this.gameObject.GetComponents <WheelCollider>()[1];
    }

    void FixedUpdate()
    {
        WheelHit wheel_hit;
        WheelHit wheel_hit2;
        wheel.GetGroundHit(out wheel_hit);

        if(wheel_hit.sidewaysSlip > 0.3 || wheel_hit.sidewaysSlip <  -0.3)
        {
            if(skidMarksl == null)
            {
                // The spawn position is the contact point plus velocity × step × 3. For example,
                // 15 m/s at 0.02 s puts it 0.9 m ahead.
                GameObject  p=GameObject.Instantiate(skidMarksPrefabl,wheel_hit.point + wheel.attachedRigidbody.velocity * Time.deltaTime*3,Quaternion.identity)as GameObject;
                skidMarksl = p.GetComponent("Skidmarks")as Skidmarks;    
            }
            else
            {
                // With skidStatOffseta = 0.1 the squared threshold is 0.01. A contact 0.08 away
                // adds nothing, while one 0.12 away calls AddSkidMark with the current skidgl and
                // then increments it.
                if(skidgl == 0 || (skidMarksl.lines[skidgl - 1].stdv[0] - wheel_hit.point).sqrMagnitude > skidStatOffseta * skidStatOffseta)
                {
                    skidMarksl.AddSkidMark(wheel_hit.point + wheel.attachedRigidbody.velocity * Time.deltaTime * 3, wheel_hit.normal, wheel_hit.sidewaysSlip, skidgl);
                    skidgl++;
                }
            }
        }
        else
        {
            // A slip-free step resets the index and drops the trail, so the next streak starts a
            // trail of its own without a distance check.
            skidgl = 0;
            skidMarksl = null;
        }
        wheel2.GetGroundHit(out wheel_hit2);
        if (wheel_hit2.sidewaysSlip > 0.3 || wheel_hit2.sidewaysSlip < -0.3)
        {
            if (skidMarksr == null)
            {
                // The right prefab is placed at the contact point with no velocity lead.
                GameObject p = GameObject.Instantiate(skidMarksPrefabr, wheel_hit2.point, Quaternion.identity)as GameObject;
                skidMarksr = p.GetComponent("Skidmarks")as Skidmarks;
            }
            else
            {
                if (skidgr == 0 || (skidMarksr.lines[skidgr - 1].stdv[0] - wheel_hit2.point).sqrMagnitude > skidStatOffsetr * skidStatOffsetr)
                {
                    skidMarksr.AddSkidMark(wheel_hit2.point, wheel_hit2.normal, wheel_hit2.sidewaysSlip, skidgr);
                    skidgr++;
                }
            }
        }
        else
        {
            skidgr = 0;
            skidMarksr = null;
        }
    }
}
