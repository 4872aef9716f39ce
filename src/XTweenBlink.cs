/*
 * Blinks UI graphics by toggling enabled on the keyed Image, RawImage or Text and, with
 * ApplyToChildren, on all of them below it. It alternates a visible phase of OnDuration and a
 * hidden phase of OffDuration, counted down with Time.unscaledDeltaTime so time scale does not
 * slow it. Capture records the component kind and its enabled state, resets both countdowns and
 * loads BlinkCount into nowTimes. Apply ignores its argument and only flips CurrentVisible and
 * calls Commit when a phase runs out. A negative BlinkCount never reaches 0, so the blinking never
 * stops on its own.
 */
using App.Strings;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Tween the object's visibility by blinking.
/// </summary>
public class XTweenBlink : XTweener
{
    /// <summary>
    /// Tween.
    /// </summary>
    public float OnDuration = 0.5f;

    private float timeCountdown;
    public float OffDuration = 0.75f;
    private float timeCountdown2;
    public int BlinkCount = -1;
    private int nowTimes; // 当前次数
    /// <summary>
    /// 当前激活的控件类型
    /// </summary>
    [HideInInspector]
    public string ComponentKey;
    [HideInInspector]
    public bool CurrentVisible;
    public bool EndsHidden;//结束时隐藏

    public bool ApplyToChildren = true;

    /// <summary>
    /// 记录当前控件类型和显示状态
    /// </summary>
    public override void Capture()
    {
        if (GetComponent<Image>() != null)
        {
            CurrentVisible = GetComponent<Image>().enabled;
            ComponentKey = StringTable.livh();
        }
        else if (GetComponent<RawImage>() != null)
        {
            CurrentVisible = GetComponent<RawImage>().enabled;
            ComponentKey = StringTable.livi();
        }
        else if (GetComponent<Text>() != null)
        {
            CurrentVisible = GetComponent<Text>().enabled;
            ComponentKey = StringTable.livj();
        }
        timeCountdown = OnDuration;
        timeCountdown2 = OffDuration;
        // duration is one full on-plus-off cycle, for example 0.5 + 0.75 = 1.25 seconds with the
        // defaults.
        duration = OnDuration + OffDuration;
        nowTimes = BlinkCount;
    }

    /// <summary>
    /// 修改
    /// </summary>
    /// <param name="value"></param>
    public override void Apply(float value)
    {
        if (CurrentVisible)
        {
            timeCountdown -= Time.unscaledDeltaTime;
            if (timeCountdown <= 0)
            {
                CurrentVisible = false;
                // nowTimes is checked before it is decremented: with BlinkCount 2 the object hides
                // twice, and the end of the second hidden phase reaches the nowTimes == 0 branch
                // below and calls Pause. With BlinkCount 0 it calls Pause at the end of the first
                // visible phase.
                if (nowTimes == 0)
                {
                    CurrentVisible = true;
                    //结束时是否隐藏
                    if (EndsHidden)
                    {
                        CurrentVisible = false;
                    }
                    //暂停
                    Pause();
                }
                else if (nowTimes > 0)
                {
                    nowTimes--;
                }
                timeCountdown = OnDuration;
                // elapsed is set back to 0 at every phase change, in both branches.
                elapsed = 0;
                Commit();
            }
        }
        else
        {
            // If the component was disabled when Capture ran, blinking starts in this hidden
            // phase.
            timeCountdown2 -= Time.unscaledDeltaTime;
            if (timeCountdown2 <= 0)
            {
                //显示
                CurrentVisible = true;
                if (nowTimes == 0)
                {
                    if (EndsHidden)
                    {
                        CurrentVisible = false;
                    }

                    Pause();
                }
                timeCountdown2 = OffDuration;
                elapsed = 0;
                Commit();
            }
        }
    }

    /// <summary>
    /// 修改数据
    /// </summary>
    public override void Commit()
    {
        if (ApplyToChildren)
        {
            Image[] imgArr = GetComponentsInChildren<Image>();
            foreach (Image v2 in imgArr)
            {
                v2.enabled = CurrentVisible;
            }
            RawImage[] rawImageArr = GetComponentsInChildren<RawImage>();
            foreach (RawImage v2 in rawImageArr)
            {
                v2.enabled = CurrentVisible;
            }
            Text[] textArr = GetComponentsInChildren<Text>();
            foreach (Text v2 in textArr)
            {
                v2.enabled = CurrentVisible;
            }
        }
        if (ComponentKey == StringTable.livj())
        {
            GetComponent<Text>().enabled = CurrentVisible;
        }
        else if (ComponentKey == StringTable.livh())
        {
            GetComponent<Image>().enabled = CurrentVisible;
        }
        else if (ComponentKey == StringTable.livi())
        {
            GetComponent<RawImage>().enabled=CurrentVisible;
        }
        
    }

    /// <summary>
    /// 开始PlayForward  时  记录数值
    /// </summary>
    public override void Snapshot()
    {
        // Restarts the visible-phase countdown from the configured on-time.
        this.timeCountdown = OnDuration;
    }

    /// <summary>
    /// Only the hidden-phase countdown is reset; the visible countdown and nowTimes keep their
    /// current values.
    /// </summary>
    public override void Restore()
    {
        // Restarts the hidden-phase countdown from the configured off-time.
        this.timeCountdown2 = OffDuration;
    }

 

}
