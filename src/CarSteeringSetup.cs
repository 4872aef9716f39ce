/*
 * Sets brake torque on the object's first wheel collider from two input controllers each frame. It
 * holds the torque at 90 unless neither controller's axis is positive and the wheel rolls forward.
 * The numbered public fields are per instance, and each sits beside an internal static partner.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarSteeringSetup : MonoBehaviour
{
  public float  maxAngle = 30f;
  public float  maxAngle2 = 30f;
  public InputController  inputController;
  public InputController  inputController2;
  public WheelCollider  wheel;
  private WheelCollider  wheel2;
  public float  maxAngle4 = 30f;
  /// <summary>
  /// Internal static fields are shared by all instances of the class and are not serialized by
  /// Unity.
  /// </summary>
  internal static float  maxAngle22 = 30f;
  public float  maxAngle3 = 30f;
  internal static float  maxAngle33 = 30f;
  public InputController  inputController4;
  internal static InputController  inputController22;
  public InputController  inputController3;
  internal static InputController  inputController33;
  public WheelCollider  wheel4;
  internal static WheelCollider  wheel22;
  public WheelCollider  wheel3;
  internal static WheelCollider  wheel33;
  private void  Start ()
    {
        // This replaces any Inspector value. GetComponent gives the first collider, so wheel2
        // below ends up as the same one.
        wheel = this.gameObject.GetComponent <WheelCollider>();
        wheel2 = this.gameObject.GetComponent <WheelCollider>();
    }

    void Update()
    {
        // Example: axis 0.5 gives 90. Axis 0 with rpm 120 gives 0. Axis 0 with rpm 0 gives 90,
        // holding a stopped wheel.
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
        // A second controller drives wheel2, which is the same collider as wheel, so this block
        // decides the final torque and keeps the first controller's brake.
        if(inputController2.GetAxis() > 0)
        {
            wheel2.brakeTorque = 90;
        }
        else
        {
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
