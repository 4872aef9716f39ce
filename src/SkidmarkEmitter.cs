/*
 * Lays skid marks under two wheel colliders on this object during physics steps. For each wheel,
 * FixedUpdate reads the ground contact. While sideways slip exceeds 0.3 either way, the first step
 * spawns a prefab and keeps its Skidmarks component. Later steps add a mark whenever the contact
 * has moved farther than the offset from the last mark. A step without that slip zeroes the mark
 * count, so the next streak spawns a fresh prefab.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SkidmarkEmitter : MonoBehaviour
{
    public GameObject      skidMarksPrefabl;
    public GameObject      skidMarksPrefabr;
    public float            skidStatOffseta=0.1f;
    public float            skidStatOffsetr=0.1f;
    private Skidmarks       skidMarksl;
    private Skidmarks       skidMarksr;
    private int             skidgl = 0;
    private int             skidgr = 0;
    private WheelCollider    wheel;
    private WheelCollider    wheel2;
    // Use this for initialization
    void Start ()
    {
        // The left wheel is the first collider on this object and the right wheel the second.
        wheel  = this.gameObject.GetComponent <WheelCollider>();
        // Needs at least two wheel colliders on the object. With only one, indexing [1] throws.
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
                // Time.deltaTime inside FixedUpdate is the fixed step. So at 20 m/s and a 0.02 s
                // step, the left prefab sits 1.2 m ahead of the contact point; the right wheel has
                // no such lead.
                GameObject  p=GameObject.Instantiate(skidMarksPrefabl,wheel_hit.point + wheel.attachedRigidbody.velocity * Time.deltaTime*3,Quaternion.identity)as GameObject;
                skidMarksl = p.GetComponent("Skidmarks")as Skidmarks;
                
            }
            else
            {
                // Squared distances avoid a square root. An offset of 0.1 gives 0.01, so a new
                // mark needs more than 0.1 of travel from the last one.
                if(skidgl == 0 || (skidMarksl.lines[skidgl - 1].stdv[0] - wheel_hit.point).sqrMagnitude > skidStatOffseta*skidStatOffseta)
                {
                    skidMarksl.AddSkidMark(wheel_hit.point+ wheel.attachedRigidbody.velocity * Time.deltaTime*3,wheel_hit.normal,wheel_hit.sidewaysSlip,skidgl);
                    skidgl++;
                }
            }
        }
        else
        {
            // The streak ends: the next one starts a trail of its own.
            skidgl =0;
            // Only the reference is dropped; the spawned object stays in the scene.
            skidMarksl = null;
        }
        wheel2.GetGroundHit(out wheel_hit2);
        if (wheel_hit2.sidewaysSlip > 0.3 || wheel_hit2.sidewaysSlip < -0.3)
        {
            if (skidMarksr == null)
            {
                GameObject p = GameObject.Instantiate(skidMarksPrefabr, wheel_hit2.point, Quaternion.identity)as GameObject;
                skidMarksr = p.GetComponent("Skidmarks")as Skidmarks;
                
            }
            else
            {
                // The index reads lines[skidgr - 1], the streak's last mark in its trail.
                if (skidgr == 0 || (skidMarksr.lines[skidgr - 1].stdv[0] - wheel_hit2.point).sqrMagnitude > skidStatOffsetr*skidStatOffsetr)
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
