// Stand-in for Unity's UnityEvent and UnityAction: listeners added at run time, called in order by Invoke.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 arg0);

	// Run-time listeners are not serialised, so Instantiate gives the copy none, as in Unity.
	[Serializable]
	public class UnityEvent
	{
		[NonSerialized]
		readonly List<UnityAction> m_Calls = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			m_Calls.Add(call);
		}

		public void Invoke()
		{
			foreach (UnityAction call in m_Calls.ToArray())
				call();
		}
	}

	[Serializable]
	public abstract class UnityEvent<T0>
	{
		[NonSerialized]
		readonly List<UnityAction<T0>> m_Calls = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call)
		{
			m_Calls.Add(call);
		}

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> call in m_Calls.ToArray())
				call(arg0);
		}
	}
}
