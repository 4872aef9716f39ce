using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tween the colour of the object's Graphic; f26 is the current colour, which the gradients read.
/// </summary>
public class XTweenColor : XTweener
{
    public Color FromColor = Color.white;
    public Color TargetColor = Color.white;
    public Color ToColor = Color.white;
    public Color DefaultColor = Color.white;

    [HideInInspector]
    public Color f26 = Color.white;

    public override void Capture()
    {
        Graphic graphic = GetComponent<Graphic>();
        f26 = graphic != null ? graphic.color : DefaultColor;
        // Like XTweenAlpha, Capture starts the tween from the default, not the captured colour.
        FromColor = DefaultColor;
        ToColor = TargetColor;
    }

    public override void Apply(float value)
    {
        f26 = Color.Lerp(FromColor, ToColor, value);
        Commit();
    }

    public override void Commit()
    {
        Graphic graphic = GetComponent<Graphic>();
        if (graphic != null)
            graphic.color = f26;
    }

    public override void Snapshot()
    {
        FromColor = f26;
        ToColor = TargetColor;
    }

    public override void Restore()
    {
        FromColor = DefaultColor;
        ToColor = f26;
    }
}
