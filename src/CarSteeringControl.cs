/*
 * Holds or releases brake torque on a set of wheel colliders from eight input controllers, once
 * per frame. Start puts the object's first collider into wheel and wheel2 and copies the public
 * wheels into shared static fields. Update then runs eight blocks in a fixed order. Each block
 * writes 90 or 0 to a public wheel and to one static partner, deciding from its controller's axis
 * and from the first collider's rpm. All eight controllers and the listed wheels must be assigned,
 * or Update throws.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarSteeringControl : MonoBehaviour
{
  public float  maxAngle = 30f;
  public float  maxAngle2 = 30f;
  public InputController  inputController;
  public InputController  inputController2;
  public WheelCollider  wheel;
  private WheelCollider  wheel2;
  public float  maxAngle4 = 30f;
  /// <summary>
  /// Static fields are shared by every instance. With more than one CarSteeringControl in a scene,
  /// the last Start to run decides which wheels they hold.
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
  public float  maxAngle43 = 30f;
  internal static float  maxAngle23 = 30f;
  public float  maxAngle44 = 30f;
  internal static float  maxAngle24 = 30f;
  public InputController  inputController43;
  internal static InputController  inputController23;
  public InputController  inputController44;
  internal static InputController  inputController24;
  public WheelCollider  wheel43;
  internal static WheelCollider  wheel23;
  public WheelCollider  wheel44;
  internal static WheelCollider  wheel24;
  public float  maxAngle5 = 30f;
  internal static float  maxAngle25 = 30f;
  public float  maxAngle6 = 30f;
  internal static float  maxAngle26 = 30f;
  public float  maxAngle7 = 30f;
  internal static float  maxAngle27 = 30f;
  public float  maxAngle8 = 30f;
  internal static float  maxAngle28 = 30f;
  public InputController  inputController5;
  internal static InputController  inputController25;
  public InputController  inputController6;
  internal static InputController  inputController26;
  public InputController  inputController7;
  internal static InputController  inputController27;
  public InputController  inputController8;
  internal static InputController  inputController28;
  public WheelCollider  wheel5;
  internal static WheelCollider  wheel25;
  public WheelCollider  wheel6;
  internal static WheelCollider  wheel26;
  public WheelCollider  wheel7;
  internal static WheelCollider  wheel27;
  public WheelCollider  wheel8;
  internal static WheelCollider  wheel28;
    private void Start()
    {
        // GetComponent returns the first collider on this object, so wheel and wheel2 are one
        // collider, and any Inspector value of wheel is replaced.
        wheel = this.gameObject.GetComponent <WheelCollider>();
        wheel2  = this.gameObject.GetComponent <WheelCollider>();
        // Each static partner is the same collider as the public wheel declared beside it.
        wheel22 = wheel4; wheel33 = wheel3; wheel23 = wheel43; wheel24 = wheel44;
        wheel25 = wheel5; wheel26 = wheel6; wheel27 = wheel7; wheel28 = wheel8;
    }
    void Update()
    {
        // A positive axis brakes with torque 90. With no input the brake is released only while
        // wheel rolls forward (rpm > 0), so at rest or rolling backward it is held at 90.
        if(inputController.GetAxis() > 0)
        {
            wheel.brakeTorque = 90;
            // In a single instance wheel22 is wheel4, so block four later decides wheel4's final
            // torque.
            wheel22.brakeTorque = 90;
        }
        else
        {
            if(wheel.rpm > 0)
            {
                wheel.brakeTorque = 0;
                wheel22.brakeTorque = 0;
            }
            else
            {
                wheel.brakeTorque = 90;
                wheel22.brakeTorque = 90;
            }
        }
        // The blocks run in order and a later block overwrites an earlier one on a shared wheel,
        // except that this block keeps the first controller's brake on wheel.
        if(inputController2.GetAxis() > 0)
        {
            wheel2.brakeTorque = 90;
            wheel24.brakeTorque = 90;
        }
        else
        {
            if(wheel.rpm > 0)
            {
                if(!(inputController.GetAxis() > 0))
                    wheel2.brakeTorque = 0;
                // The if above guards only the wheel2 line, so wheel24 (wheel44) is released
                // whenever wheel rolls forward and controller two is idle.
                wheel24.brakeTorque = 0;
            }
            else
            {
                wheel2.brakeTorque = 90;
                wheel24.brakeTorque = 90;
            }
        }
        if(inputController3.GetAxis() > 0)
        {
            wheel3.brakeTorque = 90;
            // wheel26 is wheel6, which block six overwrites later in the same frame.
            wheel26.brakeTorque = 90;
        }
        else
        {
            if(wheel.rpm > 0)
            {
                wheel3.brakeTorque = 0;
                wheel26.brakeTorque = 0;
            }
            else
            {
                wheel3.brakeTorque = 90;
                wheel26.brakeTorque = 90;
            }
        }
        if(inputController4.GetAxis() > 0)
        {
            wheel4.brakeTorque = 90;
            // wheel28 is wheel8, and block eight writes it last.
            wheel28.brakeTorque = 90;
        }
        else
        {
            if(wheel.rpm > 0)
            {
                wheel4.brakeTorque = 0;
                wheel28.brakeTorque = 0;
            }
            else
            {
                wheel4.brakeTorque = 90;
                wheel28.brakeTorque = 90;
            }
        }
        if(inputController5.GetAxis() > 0)
        {
            wheel5.brakeTorque = 90;
            // wheel23 is wheel43, which no other block writes, so controller five alone sets its
            // torque.
            wheel23.brakeTorque = 90;
        }
        else
        {
            if(wheel.rpm > 0)
            {
                wheel5.brakeTorque = 0;
                wheel23.brakeTorque = 0;
            }
            else
            {
                wheel5.brakeTorque = 90;
                wheel23.brakeTorque = 90;
            }
        }
        if(inputController6.GetAxis() > 0)
        {
            wheel6.brakeTorque = 90;
            // wheel25 is wheel5. Blocks five, six and eight all write it, and block eight runs
            // last. Example: controller five pressed, with controllers six and eight idle and
            // wheel rolling forward, leaves wheel5 at a final torque of 0.
            wheel25.brakeTorque = 90;
        }
        else
        {
            if(wheel.rpm > 0)
            {
                wheel6.brakeTorque = 0;
                wheel25.brakeTorque = 0;
            }
            else
            {
                wheel6.brakeTorque = 90;
                wheel25.brakeTorque = 90;
            }
        }
        if(inputController7.GetAxis() > 0)
        {
            wheel7.brakeTorque = 90;
            wheel27.brakeTorque = 90;
        }
        else
        {
            if(wheel.rpm > 0)
            {
                wheel7.brakeTorque = 0;
                wheel27.brakeTorque = 0;
            }
            else
            {
                wheel7.brakeTorque = 90;
                wheel27.brakeTorque = 90;
            }
        }
        if(inputController8.GetAxis() > 0)
        {
            wheel8.brakeTorque = 90;
            wheel25.brakeTorque = 90;
        }
        else
        {
            // Like every block, this one reads the first collider's rpm, not the rpm of the wheel
            // it sets.
            if(wheel.rpm > 0)
            {
                wheel8.brakeTorque = 0;
                wheel25.brakeTorque = 0;
            }
            else
            {
                wheel8.brakeTorque = 90;
                wheel25.brakeTorque = 90;
            }
        }
    }
}
