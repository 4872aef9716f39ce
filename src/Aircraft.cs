/*
 * Gathers the child attachments, cameras and engines in Start, switches them on or off together,
 * and reads airspeed, altitude, attitude, vertical speed and thrust from the Rigidbody and
 * transform. Until Start has filled the arrays, switching and thrust calls find nothing to act on.
 * A registered GUI callback lowers drag for a while, and wing animation events toggle every child
 * Wing.
 */
using System.Collections;
using UnityEngine;
using App.Strings;

[RequireComponent(typeof(Rigidbody))]
[AddComponentMenu("UnityFS/Aircraft")]
public class Aircraft : MonoBehaviour
{
	public bool ApplyInertiaTensor;
	public bool RegisterOnAwake = true;
	public bool InitiallyActive = true;
	public Vector3 InertiaTensor = new Vector3(0.0f, 0.0f, 0.0f);
	public float ThrottleLimit = 1.0f;
	[HideInInspector]
	public InputController Controller = new InputController();
	private bool mActive;
	private int mCurrentCamera;
	private AircraftAttachment[] _mAircraftAttachments;
	private AircraftCamera[] _mAircraftCameras;
	private Engine[] _mEngines;
	private GUIText _mSpeedDisplay, _mAltDisplay;
	private GUIText _mAoaDisplay;
	public bool AutoStart;
	private bool _mIsDestroyed;
	public void Awake()
	{
		if (RegisterOnAwake)
		{
			// Registers Destroyer under the string-table key so the GUI can invoke it; nothing is
			// registered when RegisterOnAwake is cleared.
			GameGUI.RegisterP(StringTable.GetString1446(), new GameGUI.GUIVal.valwithparam(Destroyer));
		}
	}

	private void Destroyer(object[] p)
	{
		// The flag blocks a second run while one is pending; otherwise the lowered drag would be
		// saved as the value to restore.
		if (!_mIsDestroyed)
		{
			StartCoroutine(TestDestroy());
		}
	}

	IEnumerator TestDestroy()
	{
		// Lowers drag for two seconds, then puts back the values saved here.
		_mIsDestroyed = true;
		var rb = GetComponent<Rigidbody>();
		var ad = rb.angularDrag;
		var dr = rb.drag;
		rb.angularDrag = 0.1f;
		rb.drag = 0.2f;
		yield return new WaitForSeconds(2);
		_mIsDestroyed = false;
		rb.drag = dr;
		rb.angularDrag = ad;
	}
	public virtual void Start()
	{
		_mAircraftAttachments = GetComponentsInChildren<AircraftAttachment>();
		_mAircraftCameras = GetComponentsInChildren<AircraftCamera>();
		_mEngines = GetComponentsInChildren<Engine>();

		if (InitiallyActive)
		{
			mActive = true;
			SetAttachmentsActive(true);
		}
		else
		{
			mActive = false;
			SetAttachmentsActive(false);
		}

		if (ApplyInertiaTensor)
		{
			GetComponent<Rigidbody>().inertiaTensor = InertiaTensor;
		}
		// Clamped once here; a limit assigned after Start is not clamped again by this class.
		ThrottleLimit = Mathf.Clamp(ThrottleLimit, 0f, 1f);
		if (AutoStart)
		{
			ActivateAircraft();
			// With AutoStart the aircraft is switched on, then off again half a second later.
			StartCoroutine(_waitForDestroy());
		}
	}

	IEnumerator _waitForDestroy()
	{
		yield return new WaitForSeconds(0.5f);
		DeactivateAircraft();
	}

	public virtual void Update()
	{

	}

	public void SetAttachmentsActive(bool _mActive)
	{

		if (_mAircraftAttachments != null)
		{
			foreach (var tempAircraftAttachment in _mAircraftAttachments)
			{
				// Skips entries whose component or object has since been destroyed.
				if (tempAircraftAttachment && tempAircraftAttachment.gameObject)
				{
					tempAircraftAttachment.SetAttached(_mActive);
					tempAircraftAttachment.gameObject.SetActive(_mActive);
				}
			}
		}
		// Every camera is switched off first, then only index 0 takes the requested state, so at
		// most the first camera ends up on; if it was already on, it is turned off and back on.
		mCurrentCamera = 0;
		if (_mAircraftCameras != null)
		{
			for (int a = 0; a < _mAircraftCameras.Length; ++a)
			{
				_mAircraftCameras[a].SetCameraActive(false);
				if (a == mCurrentCamera)
				{
					_mAircraftCameras[a].SetCameraActive(_mActive);
				}

			}
		}

	}

	public float GetAirspeedKnots()
	{
		// Uses the full velocity magnitude, e.g. 100 m/s gives 194 knots.
		return (gameObject.GetComponent<Rigidbody>().velocity.magnitude * Conversions.KnotsPerMeterPerSecond);
	}

	public float GetAltitudeKiloFeet()
	{
		// Altitude is world y, not height above ground; y = 1000 m gives 3.28.
		return (gameObject.transform.position.y * Conversions.FeetPerMeter / 1000);
	}

	public float GetAltitudeHundredsFeet()
	{
		return (gameObject.transform.position.y * Conversions.FeetPerMeter / 100);
	}

	public float GetAltitudeFeet()
	{
		return (gameObject.transform.position.y * Conversions.FeetPerMeter);
	}

	public float GetHeading()
	{
		return (gameObject.transform.eulerAngles.y);
	}

	public float GetBankAngle()
	{
		// Reads 0 to 360 degrees, so a small bank one way reads near 360.
		return (gameObject.transform.localEulerAngles.z);
	}

	public float GetVerticalSpeedFpm()
	{
		// Converts vertical velocity to feet per minute, e.g. 5 m/s * 3.28 * 60 = 984 fpm.
		float VS = gameObject.GetComponent<Rigidbody>().velocity.y;
		VS = (VS * Conversions.FeetPerMeter);
		VS = (VS * 60);
		return VS;
	}

	public float GetEngineThrust(int EngineIndex)
	{
		float Thrust = 0;

		if (_mEngines != null && _mEngines.Length > 0)
		{
			// Out-of-range indices pick the nearest engine, e.g. index 5 with two engines reads
			// engine 1; with no engines, or before Start, thrust is 0.
			EngineIndex = Mathf.Clamp(EngineIndex, 0, _mEngines.Length - 1);

			if (null != _mEngines[EngineIndex])
			{
				Thrust = _mEngines[EngineIndex].GetCurrentThrust();
			}
		}

		return (Thrust);
	}

	public float GetThrust()
	{
		return (GetEngineThrust(0));
	}

	public void DeactivateAircraft()
	{
		mActive = false;
		SetAttachmentsActive(false);
	}

	public void ActivateAircraft()
	{
		mActive = true;
		SetAttachmentsActive(true);
	}

	// KanatController starts folding the wings: the aircraft leaves flight, its attachments and
	// cameras switched off until the wings extend again.
	public void OnFold()
	{
		DeactivateAircraft();
	}

	public void OnExtend()
	{
		ActivateAircraft();
	}

	// AnimWing's animation events: the wings stop lifting once they leave their flying pose, and
	// lift again once they are back in it.
	public void AbortWings()
	{
		SetWingsEnabled(false);
	}

	public void ReloadWings()
	{
		SetWingsEnabled(true);
	}

	void SetWingsEnabled(bool value)
	{
		// Inactive children are included, so wings on disabled objects are switched too.
		foreach (Wing wing in GetComponentsInChildren<Wing>(true))
		{
			wing.enabled = value;
		}
	}

}
