using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;


/// <summary>
/// Needs a Text component on the same object; the class name differs from the file name.
/// </summary>
public class ButtonSetColorOnClick : MonoBehaviour {
    //Do this script on the object you wish to change color on clicking

    public Color FirstColor;
    //Set this in the Inspector to the color you wish to change to
    public Color SecondColor;
    //Set this in the Inspector to the color you wish to change to

    public void ApplyFirstColor() {
        //Change the color to FirstColor
        GetComponent<Text>().color = FirstColor;
    }

    public void ApplySecondColor() {
        //Change the color to SecondColor
        GetComponent<Text>().color = SecondColor;
    }
}
