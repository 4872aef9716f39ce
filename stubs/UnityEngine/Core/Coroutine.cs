// Stand-in for Unity's coroutines and yield instructions, resumed by the loop in Runtime.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	// Runs as a nested routine: it keeps the coroutine waiting, a frame at a time, until the predicate is true.
	public sealed class WaitUntil : IEnumerator
	{
		readonly Func<bool> m_Predicate;

		public WaitUntil(Func<bool> predicate)
		{
			m_Predicate = predicate;
		}

		public object Current => null;

		public bool MoveNext()
		{
			return !m_Predicate();
		}

		public void Reset()
		{
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal enum Phase
		{
			Update,
			EndOfFrame
		}

		readonly MonoBehaviour m_Owner;
		readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		object m_Waiting;
		int m_Frame;
		float m_Until;
		internal bool m_Done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			m_Owner = owner;
			m_Stack.Push(routine);
		}

		internal void Stop()
		{
			m_Done = true;
			m_Owner.m_Coroutines.Remove(this);
		}

		// Runs the routine to its next yield and notes what it waits for.
		internal void Step()
		{
			while (!m_Done)
			{
				IEnumerator top = m_Stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					Stop();
					return;
				}
				if (m_Done)
					return;
				if (!more)
				{
					m_Stack.Pop();
					if (m_Stack.Count == 0)
					{
						Stop();
						return;
					}
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator nested)
				{
					m_Stack.Push(nested);
					continue;
				}
				m_Waiting = current;
				m_Frame = Time.frameCount;
				if (current is WaitForSeconds w)
					m_Until = Time.time + w.m_Seconds;
				return;
			}
		}

		internal void Resume(Phase phase)
		{
			if (m_Done || !Ready(phase))
				return;
			Step();
		}

		bool Ready(Phase phase)
		{
			switch (m_Waiting)
			{
				case WaitForEndOfFrame _:
					return phase == Phase.EndOfFrame;
				case WaitForSeconds _:
					return phase == Phase.Update && Time.time >= m_Until;
				case Coroutine other:
					return phase == Phase.Update && other.m_Done;
				case AsyncOperation op:
					return phase == Phase.Update && op.isDone;
				default:
					return phase == Phase.Update && Time.frameCount > m_Frame;
			}
		}
	}
}
