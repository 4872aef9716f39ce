/*
 * Tweens a RectTransform's sizeDelta: Apply interpolates from StartSize to EndSize and Commit
 * writes the result, while Capture, Snapshot and Restore pick those endpoints from `from`,
 * BaseSize or the last interpolated size.
 */
using UnityEngine;

public class XTweenSize : XTweener
{
	[HideInInspector]
	public string StatusText;
	[HideInInspector]
	public Vector2 CurrentSize;

	public Vector2 from = new Vector2(100f, 100f);
	public Vector2 StartSize = new Vector2(0f, 0f);
	public Vector2 BaseSize = new Vector2(0f, 0f);
	public Vector2 EndSize = new Vector2(0f, 0f);

	public override void Capture()
	{
		CurrentSize = GetComponent<RectTransform>().sizeDelta;
		StartSize = from;
		EndSize = BaseSize;
	}

	public override void Apply(float time)
	{
		// Vector2.Lerp clamps time to 0..1; for example, 0.5 from (100,100) to (0,0) gives
		// (50,50).
		CurrentSize = Vector2.Lerp(StartSize, EndSize, time);
		Commit();
	}

	public override void Commit()
	{
		Vector2 value = GetComponent<RectTransform>().sizeDelta;
		value = CurrentSize;
		GetComponent<RectTransform>().sizeDelta = value;
	}

	public override void Snapshot()
	{
		StartSize = CurrentSize;
		EndSize = BaseSize;
	}

	public override void Restore()
	{
		StartSize = from;
		EndSize = CurrentSize;
	}
}
