using UnityEngine;

/// <summary>
/// transform扩展
/// </summary>
public static class TransformExtensions
{

    public static void Reset(this Transform t)
    {
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// 绑定到parent
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="parent"></param>
    public static void AttachTo(this Transform trans,GameObject parent)
    {
        // Local values are set after reparenting so the child lands exactly on the parent's origin
        // with unit scale.
        trans.parent = parent.transform;
        trans.localPosition = Vector3.zero;
        trans.localRotation = Quaternion.identity;
        trans.localScale = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// 重置位置和角度
    /// </summary>
    /// <param name="trans"></param>
    public static void ResetWorldPose(this Transform trans)
    {
        // Position and rotation are both set in world space, so a rotated parent does not
        // affect the result.
        trans.position = Vector3.zero;
        trans.rotation = Quaternion.identity;
    }

}
