using UnityEngine;

public static class Utility
{
	public static void DeactivateChildren(this Transform transform)
	{
		foreach (Transform child in transform)
		{
			child.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Expects "r,g,b" with at least three numeric parts; alpha is always 1 and the receiver is
	/// ignored.
	/// </summary>
	public static Color ParseColor(this Color clr, string str)
	{
		string[] strs = str.Split(',');

		// double.Parse follows the current culture's decimal separator and throws on malformed
		// parts.
		Color ret = new Color((float)double.Parse(strs[0]), (float)double.Parse(strs[1]), (float)double.Parse(strs[2]));

		return ret;
	}

	internal static bool IsFirstSiblingPossible(this Transform trans)
	{
		// Create a temporary sibling for the search.
		GameObject leechParent = new GameObject();

		try
		{
			// Place it under our parent.
			leechParent.transform.parent = trans.parent;

			// Store our siblingID.
			int siblingId = trans.GetSiblingIndex();

			// Make ourselves last in the child list.
			trans.SetSiblingIndex(int.MaxValue);

			// Check our index.
			if (trans.GetSiblingIndex() == 0)
				return true;

			// Move ourselves back to where we were.
			trans.SetSiblingIndex(siblingId);

			return false;

		}
		finally
		{
			// Destroy the temporary object.
			Object.DestroyImmediate(leechParent);
		}
	}
}
