// Stand-in for Unity's RectTransform: a Transform with a size; anchors together at the parent's pivot, the pivot centred.
namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
		Vector2 m_SizeDelta = new Vector2(100f, 100f);

		internal RectTransform()
		{
		}

		internal override void CopyLocalTo(Transform other)
		{
			base.CopyLocalTo(other);
			if (other is RectTransform r)
				r.m_SizeDelta = m_SizeDelta;
		}

		public Vector2 sizeDelta
		{
			get { return m_SizeDelta; }
			set { m_SizeDelta = value; }
		}

		// With the anchors at the parent's pivot, the anchored position is the local position's x and y.
		public Vector2 anchoredPosition
		{
			get { return new Vector2(localPosition.x, localPosition.y); }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}

		// The rectangle around the centred pivot: the size is sizeDelta, as the anchors are together.
		public Rect rect
		{
			get { return new Rect(-0.5f * m_SizeDelta.x, -0.5f * m_SizeDelta.y, m_SizeDelta.x, m_SizeDelta.y); }
		}
	}
}
