/*
 * Forwards a UI Slider's value to a CrossInput axis and sizes an optional indicator bar by how far
 * the value sits from 0.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderAxis : MonoBehaviour {

    public string AxisName = CrossInput.mapSliderHori;
    public RectTransform Indicator;

    void Start () {
        GetComponent<Slider>().onValueChanged.AddListener(OnSliderValueChanged);
        // Pushes the slider's current value so the axis and indicator start in step with the listener.
        OnSliderValueChanged( GetComponent<Slider>().value );
    }

    public void OnSliderValueChanged(float value) {
        CrossInput.SetAxis( AxisName, value );
        if ( Indicator ) {
            // Values at or below 0.5 turn the bar 180 degrees so it points the other way.
            Indicator.localRotation = Quaternion.Euler( 0.0f, 0.0f, (value > 0.5f? 0 : 180));
            Vector2 newHBarSize = Indicator.sizeDelta;
            // Bar height is the rect height times the distance from 0.5; height 200 and value 0.8
            // give 60.
            newHBarSize.y = GetComponent<RectTransform>().rect.height * Mathf.Abs( value - 0.5f );
            Indicator.sizeDelta = newHBarSize;
        }
    }
}
