/*
 * A Unity component that holds data and defines no behaviour of its own. Each instance carries
 * three curves that Unity serializes and shows in the Inspector, while a separate set of static
 * curves is held once for the whole process rather than per component.
 */
using UnityEngine;

/// <summary>
/// Lists the component under this path in the Add Component menu, so it can be added to a
/// GameObject from the editor.
/// </summary>
[AddComponentMenu("UnityFS/Dynamics/Aerofoil")]
public class Aerofoil : MonoBehaviour
{
    /// <summary>
    /// Public fields of a MonoBehaviour are serialized by Unity, so each Aerofoil keeps its own
    /// three curves, edited in the Inspector and saved with the scene or prefab.
    /// </summary>
    public AnimationCurve LiftCurve;
    public AnimationCurve DragCurve;
    public AnimationCurve MomentCurve;

    /// <summary>
    /// Static fields live on the class, not on any component, so every Aerofoil sees the same
    /// value. They are null until assigned, and they are neither serialized nor shown in the
    /// Inspector.
    /// </summary>
    internal static AnimationCurve SectionCurve1;
    internal static AnimationCurve SectionCurve3;
    internal static AnimationCurve SectionCurve4;
    internal static AnimationCurve SectionCurve5;
    internal static AnimationCurve SectionCurve6;
    internal static AnimationCurve SectionCurve7;
    internal static AnimationCurve SectionCurve9;
    internal static AnimationCurve SectionCurve10;
    internal static AnimationCurve SectionCurve11;
    internal static AnimationCurve SectionCurve12;
    internal static AnimationCurve SectionCurve13;
    internal static AnimationCurve SectionCurve14;
    internal static AnimationCurve SectionCurve15;
    internal static AnimationCurve SectionCurve16;
    internal static AnimationCurve SectionCurve17;
    internal static AnimationCurve SectionCurve18;
    internal static AnimationCurve SectionCurve19;
    internal static AnimationCurve SectionCurve20;
    internal static AnimationCurve SectionCurve21;
    internal static AnimationCurve SectionCurve23;
    internal static AnimationCurve SectionCurve24;
    internal static AnimationCurve SectionCurve25;
    internal static AnimationCurve SectionCurve26;
    internal static AnimationCurve SectionCurve27;
    internal static AnimationCurve SectionCurve28;
    internal static AnimationCurve SectionCurve29;
    internal static AnimationCurve SectionCurve39;
    internal static AnimationCurve SectionCurve56;
    internal static AnimationCurve SectionCurve57;
    internal static AnimationCurve SectionCurve58;
    internal static AnimationCurve SectionCurve59;
    internal static AnimationCurve SectionCurve62;
    internal static AnimationCurve SectionCurve63;
    internal static AnimationCurve SectionCurve64;
    internal static AnimationCurve SectionCurve65;
    internal static AnimationCurve SectionCurve66;
    internal static AnimationCurve SectionCurve68;
    internal static AnimationCurve SectionCurve69;
    internal static AnimationCurve SectionCurve70;
    internal static AnimationCurve SectionCurve71;
    internal static AnimationCurve SectionCurve72;
    internal static AnimationCurve SectionCurve74;
    internal static AnimationCurve SectionCurve76;
    internal static AnimationCurve SectionCurve77;
    internal static AnimationCurve SectionCurve78;
}
