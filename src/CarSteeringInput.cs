/*
 * Sets brake torque on the object's first wheel collider from two input controllers each frame.
 * wheel and wheel2 come from the same GetComponent lookup and are one collider, so the second
 * block's write is the final one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarSteeringInput : MonoBehaviour
{
    public float maxAngle = 30f;
    public float maxAngle2 = 30f;
    public InputController inputController;
    public InputController inputController2;
    private WheelCollider wheel;
    private WheelCollider wheel2;
    void Start()
    {
        wheel = this.gameObject.GetComponent <WheelCollider>();
        wheel2 = this.gameObject.GetComponent <WheelCollider>();
    }
    void  Update()
    {
        // Torque is 90 while the axis is positive. Otherwise the brake is released only when the
        // wheel rolls forward, so a stopped or reversing wheel stays braked.
        if(inputController.GetAxis() > 0)
        {
            wheel.brakeTorque = 90;
        }
        else
        {
            if(wheel.rpm > 0)
            {
                wheel.brakeTorque = 0;
            }
            else
            {
                wheel.brakeTorque = 90;
            }           
        }
        if(inputController2.GetAxis() > 0)
        {
            wheel2.brakeTorque = 90;
        }
        else
        {
            // This branch reads wheel's rpm, not wheel2's, and keeps the first controller's brake
            // on the shared collider.
            if(wheel.rpm > 0 && !(inputController.GetAxis() > 0))
            {
                wheel2.brakeTorque = 0;
            }
            else
            {
                wheel2.brakeTorque = 90;
            }
        }
    }
}
