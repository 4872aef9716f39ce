/*
 * Fades UI graphics by changing their color alpha. Capture finds the first Image, RawImage or Text
 * on this object, stores its alpha in CurrentAlpha and a key for its kind in ComponentKey. Apply
 * then lerps between FromAlpha and ToAlpha and calls Commit, which writes CurrentAlpha to the
 * keyed component and, when ApplyToChildren is set, to every Image, RawImage and Text below it.
 * Snapshot and Restore only reset the two endpoints, so Capture must run first for the object's
 * own component to be matched.
 */
using App.Strings;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Tween the object's alpha.
/// </summary>
public class XTweenAlpha : XTweener
{

    /// <summary>
    /// Tween.
    /// </summary>
    public float FromAlpha;

    public float TargetAlpha;
    public float ToAlpha;
    /// <summary>
    /// 当前激活的控件类型
    /// </summary>
    [HideInInspector]
    public string ComponentKey;

    [HideInInspector]
    public float CurrentAlpha;

    public float DefaultAlpha = 1f;

    /// <summary>
    /// 记录当前控件类型和透明度
    /// </summary>
    public override void Capture()
    {
        if (GetComponent<Image>() != null)
        {
            CurrentAlpha = GetComponent<Image>().color.a;
            ComponentKey = StringTable.livh();
        }
        else if (GetComponent<RawImage>() != null)
        {
            CurrentAlpha = GetComponent<RawImage>().color.a;
            ComponentKey = StringTable.livi();
        }
        else if (GetComponent<Text>() != null)
        {
            CurrentAlpha = GetComponent<Text>().color.a;
            ComponentKey = StringTable.livj();
        }
        else
        {
            // No Image, RawImage or Text here, so alpha counts as fully opaque and ComponentKey
            // keeps its old value; Commit then matches nothing on this object and only the
            // children loop can change colors.
            CurrentAlpha = 1f;
        }
        // Capture sets the range from DefaultAlpha to TargetAlpha, not from the alpha it just
        // read.
        FromAlpha = DefaultAlpha;
        ToAlpha = TargetAlpha;
    }

    /// <summary>
    /// 修改
    /// </summary>
    /// <param name="value"></param>
    public override void Apply(float value)
    {
        // Mathf.Lerp clamps value to 0..1; for example FromAlpha 1, ToAlpha 0 and value 0.25 give
        // CurrentAlpha 0.75.
        CurrentAlpha = Mathf.Lerp(this.FromAlpha, this.ToAlpha, value);
        Commit();
    }

    public bool ApplyToChildren = true;//是否A全部子控件

    /// <summary>
    /// 修改数据
    /// </summary>
    public override void Commit()
    {
        Color c = Color.white;

        //尝试更改当前控件的值
        if (ComponentKey == StringTable.livj())
        {
            c = GetComponent<Text>().color;
            c.a = CurrentAlpha;
            GetComponent<Text>().color = c;
        }
        else if (ComponentKey == StringTable.livh())
        {
            c = GetComponent<Image>().color;
            c.a = CurrentAlpha;
            GetComponent<Image>().color = c;
        }
        else if (ComponentKey == StringTable.livi())
        {
            c = GetComponent<RawImage>().color;
            c.a = CurrentAlpha;
            GetComponent<RawImage>().color = c;
        }
        //修改子控件
        if (ApplyToChildren)
        {
            //修改image控件
            Image[] imageList = GetComponentsInChildren<Image>();
            // GetComponentsInChildren also returns components on this object, so its own graphic
            // is written again here with the same alpha.
            foreach (Image image in imageList)
            {
                c = image.color;
                c.a = CurrentAlpha;
                image.color = c;
            }
            //修改RawImage控件
            RawImage[] rawImageList = GetComponentsInChildren<RawImage>();
            foreach (RawImage rawImage in rawImageList)
            {
                c = rawImage.color;
                c.a = CurrentAlpha;
                rawImage.color = c;
            }
            //修改Text控件
            Text[] textList = GetComponentsInChildren<Text>();
            foreach (Text text in textList)
            {
                c = text.color;
                c.a = CurrentAlpha;
                text.color = c;
            }
        }
    }

    /// <summary>
    /// 开始PlayForward  时  记录数值
    /// </summary>
    public override void Snapshot()
    {
        this.FromAlpha = CurrentAlpha;
        ToAlpha = TargetAlpha;
    }
    public override void Restore()
    {
         FromAlpha = DefaultAlpha;
         ToAlpha = CurrentAlpha;
    }


}
