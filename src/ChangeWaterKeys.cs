/*
 * Swaps the material on WaterObject's renderer when one of four keys is pressed, the key names
 * coming from StringTable, and draws one line of text from the same table across the top of the
 * screen each GUI pass.
 */
using UnityEngine;

#pragma warning disable 414

public class ChangeWaterKeys : MonoBehaviour {
	public Material FirstWaterMaterial;
	public Material SecondWaterMaterial;
	public Material ThirdWaterMaterial;
	public Material FourthWaterMaterial;
	public GameObject WaterObject;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		// GetKeyDown is true only on the frame the key goes down, so holding it does not reassign;
		// the checks run in order, so if several keys go down together the last one wins.
		if(Input.GetKeyDown (App.Strings.StringTable.GetText0()))
		{
			WaterObject.GetComponent<Renderer>().material = FirstWaterMaterial;
		}
		if(Input.GetKeyDown (App.Strings.StringTable.GetText1()))
		{
			WaterObject.GetComponent<Renderer>().material = SecondWaterMaterial;
		}
		if(Input.GetKeyDown (App.Strings.StringTable.GetText2()))
		{
			WaterObject.GetComponent<Renderer>().material = ThirdWaterMaterial;
		}
		if(Input.GetKeyDown (App.Strings.StringTable.GetText3()))
		{
			WaterObject.GetComponent<Renderer>().material = FourthWaterMaterial;
		}
	}
	void OnGUI()
	{
		int width = Screen.width;
		int height = Screen.height;
		GUIStyle style = new GUIStyle();
		
		
		// Integer maths truncates, e.g. a 1080-pixel screen gives a 21-pixel label height and a
		// 32-pixel font.
		Rect rect = new Rect(0, 0, width, height * 2 / 100);
		style.alignment = TextAnchor.UpperLeft;
		style.fontSize = height * 3 / 100;
		// Opaque white text.
		style.normal.textColor = new Color (1.0f, 1f, 1f, 1.0f);
		string text = App.Strings.StringTable.GetText4();
		GUI.Label(rect, text, style);	
	}
}
