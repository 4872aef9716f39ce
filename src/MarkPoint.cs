/*
 * Holds public point data: origin, target, tint, normal, scale, threshold and priority, with
 * vectors starting at zero.
 */
using UnityEngine;

public class MarkPoint{

    public Vector3 OriginPoint
        = new Vector3(0f, 0f, 0f);
    public float Threshold;
    public int Priority;
    public Vector3 TargetPoint
        = new Vector3(0f, 0f, 0f);
    public Vector4 ColorTint
        = new Vector4(0f, 0f, 0f, 0f);
    public Vector3 NormalDirection
        = new Vector3(0f, 0f, 0f);
    public Vector3 ScaleFactor
        = new Vector3(0f, 0f, 0f);
}
