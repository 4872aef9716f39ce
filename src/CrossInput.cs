/*
 * Keeps static tables of named axes and buttons that on-screen controls write and game code reads.
 * Looking up an unknown name adds an entry with a zero or unpressed default. A persistent instance
 * zeroes every axis on each level load, while button states carry over between levels. Pressing a
 * button records the frame number, which lets WasButtonPressedLastFrame detect a press from
 * exactly one frame earlier.
 */
using UnityEngine;
using System.Collections.Generic;
using App.Strings;

public class CrossInput : MonoBehaviour {
	public static CrossInput Instance=null;
	public static Dictionary<string, float> Axes = new Dictionary<string, float> ();
	public static Dictionary<string,Button> Buttons=new Dictionary<string,Button>();
	// The horizontal axis that GetHorizontalAxis reads; SliderAxis writes it unless given another.
	public static string mapSliderHori = StringTable.GetText272();

	public class Button{
		public bool Pressed;
		public int FrameNumber;
	}


	void Start(){
		DontDestroyOnLoad (this);
	}

	public void OnLevelWasLoaded(int level){

		// The loop walks a copy of the keys because assigning through the indexer changes the
		// dictionary, which would throw while the live key collection is being enumerated.
		foreach (string key in new List<string> (Axes.Keys)) {
			Axes [key] = 0;
		}
	}

	public static void SetAxis(string axis,float value){
		if (!Axes.ContainsKey (axis)) {
			Axes.Add (axis, value);
		} else {
			Axes [axis] = value;
		}
	}

	public static float GetAxis(string axis){

		if (!Axes.ContainsKey (axis)) {
			Axes.Add (axis, 0);
		}
		return Axes [axis];
	}


	public static void PressButton(string buttonname){
		
		if (!Buttons.ContainsKey (buttonname)) {
			Button tempbutton= new Button ();
			
			tempbutton.Pressed = true;
			tempbutton.FrameNumber = Time.frameCount;
			Buttons.Add (buttonname, tempbutton);
			
			
		} else {
			Buttons [buttonname].FrameNumber = Time.frameCount;
			Buttons [buttonname].Pressed = true;
		}
	}

	public static void ReleaseButton(string buttonname){
		if (!Buttons.ContainsKey (buttonname)) {
			Button tempbutton= new Button ();
			// A button first seen on release keeps FrameNumber 0.
			tempbutton.Pressed = false;
			
			Buttons.Add (buttonname, tempbutton);
			
		} else {
			
			Buttons [buttonname].Pressed = false;
			
		}
		
	}

	public static bool GetButton(string buttonname){
		
		if (!Buttons.ContainsKey (buttonname)) {
			Button tempbutton= new Button ();
			tempbutton.Pressed = false;
			
			Buttons.Add (buttonname, tempbutton);
			return false;
			
		} else {
			return Buttons [buttonname].Pressed;
			
		}
		
	}
	
	public static bool WasButtonPressedLastFrame(string buttonname){
		
		if (!Buttons.ContainsKey (buttonname)) {
			Button tempbutton= new Button ();
			tempbutton.Pressed = false;
			
			Buttons.Add (buttonname, tempbutton);
			return false;
			
		} else {
			// This is true only when the press was recorded on the previous frame: pressed at
			// frame 41 and checked at 42 gives 41 - 42 = -1. The Pressed flag is not checked, so a
			// press released within that frame still counts.
			if (Buttons [buttonname].FrameNumber - Time.frameCount != -1) {
				return false;
			} else {
				return true;
			}
			
		}
	}



	public static float GetHorizontalAxis() {return(GetAxis (StringTable.GetText272()));}
	public static float GetVerticalAxis() {return(GetAxis (StringTable.GetText271()));}

}
