using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tween the colour of the object's Graphic; CurrentColor is the current colour, which the gradients read.
/// </summary>
public class XTweenColor : XTweener
{
    public Color FromColor = Color.white;
    public Color TargetColor = Color.white;
    public Color ToColor = Color.white;
    public Color DefaultColor = Color.white;

    [HideInInspector]
    public Color CurrentColor = Color.white;

    public override void Capture()
    {
        Graphic graphic = GetComponent<Graphic>();
        CurrentColor = graphic != null ? graphic.color : DefaultColor;
        // Like XTweenAlpha, Capture starts the tween from the default, not the captured colour.
        FromColor = DefaultColor;
        ToColor = TargetColor;
    }

    public override void Apply(float value)
    {
        CurrentColor = Color.Lerp(FromColor, ToColor, value);
        Commit();
    }

    public override void Commit()
    {
        Graphic graphic = GetComponent<Graphic>();
        if (graphic != null)
            graphic.color = CurrentColor;
    }

    public override void Snapshot()
    {
        FromColor = CurrentColor;
        ToColor = TargetColor;
    }

    public override void Restore()
    {
        FromColor = DefaultColor;
        ToColor = CurrentColor;
    }
}
