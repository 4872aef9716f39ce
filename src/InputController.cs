using System;
using UnityEngine;
using System.Reflection;

///API for defining custom inputs in a centralized place while allowing them to be consumed in multiple places
[Serializable]
public class InputController
{
	///Source for the input values
	[SerializeField]
	public InputSource Source;

	///Key used to retrieve input from the Cross Platform Input Manager
	
	[SerializeField]
	public string AxisName = string.Empty;

	///Key used to retrieve input from the Cross Platform Input Manager
	
	public string ButtonName = string.Empty;

	///Name of the component field that holds the input value
	[SerializeField]
	public string MemberName = string.Empty;

	///Reference component
	[SerializeField]
	public Component SourceComponent;

	///If true, the axis value are inverted
	[SerializeField]
	public bool Invert = false;

	///Reference game object
	[SerializeField]
	public GameObject SourceObject;

	///Primary index option for the inspector
	[SerializeField]
	public int PrimaryIndex;

	///Secondary index option for the inspector
	[SerializeField]
	public int SecondaryIndex;

	///Component of a Vector2 field used as the axis value
	[SerializeField]
	public int Vector2Axis;

	///Component of a Vector3 field used as the axis value
	[SerializeField]
	public int Vector3Axis;

	///Type of the reference component
	[SerializeField]
	public Type ComponentType;

	///Sets the source for the input values
	public void SetSource (InputSource src)
	{
		Source = src;
	}
	///Sets a custom axis input value
	public void SetAxis (float sens)
	{
		// Input is clamped to [-1, 1] and stored whatever the Source is, but GetAxis reads it only
		// when Source is Script, hence the warning.
		axisValue = Mathf.Clamp (sens, -1.0f, 1.0f);

		if (Source != InputSource.Script)
		{
			Debug.LogWarning (App.Strings.StringTable.GetString1451 ());
		}
	}
	///Sets a button input value
	public void SetButton (bool val)
	{
		boolValue = val;
	}
	///Returns an axis input value
	public float GetAxis ()
	{
		float val = 0;
		switch (Source)
		{
		case InputSource.InputManager:
			if (string.Empty != AxisName)
			{
				val = CrossInput.GetAxis (AxisName);
			}
			else
			{
				Debug.LogWarning (App.Strings.StringTable.GetString1452 ());
			}
			break;
		case InputSource.Reflection:
			// Unity's bool conversion is false for a destroyed component as well as for null.
			if( (bool)SourceComponent && MemberName != "")
			{
				// The field is looked up by name on every call, and only public fields are found.
				var cachedFieldInfo = SourceComponent.GetType().GetField(MemberName);
				if( cachedFieldInfo != null){
					Type type = cachedFieldInfo.FieldType;
					
					// A field of any other type leaves the value at 0.
					if( type == typeof(float))
					{
						val = (float) cachedFieldInfo.GetValue(SourceComponent);
					}
					else if( type== typeof(Vector2))
					{
						Vector2 tmp = (Vector2) cachedFieldInfo.GetValue(SourceComponent);
						// Vector2Axis must be 0 or 1 and Vector3Axis 0 to 2, or the indexer
						// throws.
						val = tmp[Vector2Axis];
					}
					else if( type == typeof(Vector3))
					{
						Vector3 tmp =  (Vector3) cachedFieldInfo.GetValue(SourceComponent);
						val = tmp[Vector3Axis];
					}
				}
			}
			break;
		case InputSource.Script:
			val = axisValue; break;//can be set via SetAxis
		default: break;
		}
		
		// Clamping happens before inversion, so a field value of 3.5 with Invert set returns -1.
		val = Mathf.Clamp (val, -1.0f, 1.0f);

		if (Invert)
		{
			val = -val;
		}

		return val;
	}

	///Returns a button input state
	public bool GetButton ()
	{
		bool val = false;
		switch (Source)
		{
		case InputSource.InputManager:
			if(string.Empty != ButtonName)
			{
				val = CrossInput.GetButton (ButtonName);
			}
			else
			{
				Debug.LogWarning (App.Strings.StringTable.GetString1453 ());
			}
			break;
		case InputSource.Reflection:
			if( (bool)SourceComponent && MemberName != "")
			{
				var cachedFieldInfo = SourceComponent.GetType().GetField(MemberName);
				if( cachedFieldInfo != null){
					Type type = cachedFieldInfo.FieldType;
					
					if( type == typeof(bool))
					{
						val = (bool) cachedFieldInfo.GetValue(SourceComponent);
					}
				}
			}
			break;
		case InputSource.Script:
			val = boolValue; break;//can be set via SetButton
		default:  break;
		}
		//button state inversion basically emulates a NOT gate (boolean)
		if (Invert)
		{
			val = !val;
		}

				// This is true only on the call where the state goes from off to on. Every
				// GetButton call updates the stored state, so a second call in the same frame
				// loses the edge.
				if (!hasStartedClick && val)
		{
			resultjustclicked = true;
		}
		else
		{
			resultjustclicked = false;
		}

		hasStartedClick = val;

		return val;
	}

	///Returns true when the button state has just turned on
	public bool GetButtonDown()
	{
		// This updates the edge state, so call it instead of GetButton, not alongside it, in one
		// frame.
		GetButton ();

		return resultjustclicked;
	}

	//Private variables
	float axisValue;
	bool boolValue;
	bool hasStartedClick = false;
	bool resultjustclicked  = false;
	
	//enum declarations
	///Sources of input values
	public enum InputSource
	{
		///Get inputs from the CrossInputManager
		InputManager,
		///Get input values from a field of a component
		Reflection,
		///Get custom user supplied input values
		Script,
	};
}
