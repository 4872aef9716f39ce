/*
 * Simulates a balloon whose lift comes from a fuel value. GUI callbacks registered in Awake switch
 * burning and the consumption rate. Update raises fuel while burning and drains it while above 20.
 * FixedUpdate turns fuel and altitude into upward acceleration plus a gust picked by height, then
 * applies righting torque and player input torque about the up and right axes.
 */
using UnityEngine;
using App.Strings;

public class Balloon : MonoBehaviour
{

    private Rigidbody rb;
    public float fuel = 120f;
    public Transform effectRoot;
    public AnimationCurve liftCurve;
    private ParticleSystem[] ps;
    private WindLevel wl;
    private float nowHeight;
    private bool burn;
    private float spd = 0.05f;

    void Awake()
    {
        RegisterGuiValues();
    }

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.centerOfMass = transform.Find(StringTable.lisf()).localPosition;
        ps = effectRoot.GetComponentsInChildren<ParticleSystem>();
        wl = FindObjectOfType<WindLevel>();
    }

    public object GetFuelText()
    {
        return ((int)fuel) + StringTable.lisg();
    }

    public object GetAltitudeText()
    {
        return ((int)nowHeight).ToString();
    }

    public void RegisterGuiValues()
    {
        GameGUI.RegisterP(StringTable.lish(), new GameGUI.GUIVal.valwithparam(Burn));
        GameGUI.RegisterPAdd(StringTable.lisi(), new GameGUI.GUIVal.valwithparam(HeatConsumption));
        GameGUI.Register(StringTable.lisj(), new GameGUI.GUIVal.ValueProvider(GetFuelText));
        GameGUI.Register(StringTable.lisk(), new GameGUI.GUIVal.ValueProvider(GetAltitudeText));
    }

    private void Burn(object[] a)
    {
        bool b = (bool)a[0];
        burn = b;
        foreach (ParticleSystem i in ps)
        {
            if (b) { i.Play(); }
            else { i.Stop(); }
            foreach (Transform ii in i.transform)
            {
                ii.gameObject.SetActive(b);
            }
        }
    }

    private void HeatConsumption(object[] a)
    {
        bool i = (bool)a[0];
        if (i)
        {
            spd = 5f;
        }
        else
        {
            spd = 0.05f;
        }
    }

    void Update()
    {
        if (burn)
        {
            // Gain follows the lift curve sampled at how far fuel sits below 120, so fuel 90
            // samples at 0.25.
            fuel += (liftCurve.Evaluate((120f - fuel) / 120f) * Time.deltaTime * 5f);
        }
        // Drain stops at 20, so idle fuel settles there; spd is 0.05 normally or 5 while heat
        // consumption is on.
        if (fuel > 20f)
        {
            fuel -= Time.deltaTime * spd;
        }
        nowHeight = transform.position.y;
    }

    void FixedUpdate()
    {
        // Fuel 20 gives no lift from fuel; fuel 70 at height 500 gives 50 * 0.12 - 0.5 = 5.5.
        float heightPower = (fuel - 20f) * 0.12f - transform.position.y * 0.001f;
        int index = (int)nowHeight / 100;
        // One gust per 100 units of height, clamped so heights below zero or past the array use
        // its ends.
        index = Mathf.Clamp(index, 0, wl.GustDirections.Length - 1);
        rb.AddForce((Vector3.up * heightPower + wl.GustDirections[index]), ForceMode.Acceleration);

        float windEffectPower = 30f;
        float gravityEffectPower = 5f * heightPower;
        // Tilts the up axis about the spin axis by an angle that grows with spin rate and shrinks
        // with lift.
        Vector3 upaxis = Quaternion.AngleAxis(rb.angularVelocity.magnitude * Mathf.Rad2Deg * windEffectPower / gravityEffectPower, rb.angularVelocity) * transform.up;
        Vector3 airRotationAxis = Vector3.Cross(upaxis, Vector3.up);
        rb.AddTorque(airRotationAxis * gravityEffectPower * gravityEffectPower * 2f + Vector3.Cross(transform.forward, rb.velocity) * 150f * Time.deltaTime);
        rb.AddTorque(transform.up * CrossInput.GetVerticalAxis() * Time.deltaTime * rb.mass * 60f + transform.right * CrossInput.GetAxis(StringTable.lisl()) * rb.mass * 10f, ForceMode.Force);
    }
}
