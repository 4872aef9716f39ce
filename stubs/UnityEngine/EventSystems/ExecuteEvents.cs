// Stand-in for Unity's pointer handler interfaces and ExecuteEvents: an event goes to the enabled components that handle it.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler
	{
	}

	public interface IPointerExitHandler : IEventSystemHandler
	{
		void OnPointerExit(PointerEventData eventData);
	}

	public interface IPointerDownHandler : IEventSystemHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler : IEventSystemHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}

	public interface IPointerClickHandler : IEventSystemHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}

	public interface IBeginDragHandler : IEventSystemHandler
	{
		void OnBeginDrag(PointerEventData eventData);
	}

	public interface IDragHandler : IEventSystemHandler
	{
		void OnDrag(PointerEventData eventData);
	}

	public interface IEndDragHandler : IEventSystemHandler
	{
		void OnEndDrag(PointerEventData eventData);
	}

	public static class ExecuteEvents
	{
		public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

		public static EventFunction<IPointerExitHandler> pointerExitHandler { get; } = (h, e) => h.OnPointerExit((PointerEventData)e);

		public static EventFunction<IPointerDownHandler> pointerDownHandler { get; } = (h, e) => h.OnPointerDown((PointerEventData)e);

		public static EventFunction<IPointerUpHandler> pointerUpHandler { get; } = (h, e) => h.OnPointerUp((PointerEventData)e);

		public static EventFunction<IPointerClickHandler> pointerClickHandler { get; } = (h, e) => h.OnPointerClick((PointerEventData)e);

		public static EventFunction<IBeginDragHandler> beginDragHandler { get; } = (h, e) => h.OnBeginDrag((PointerEventData)e);

		public static EventFunction<IDragHandler> dragHandler { get; } = (h, e) => h.OnDrag((PointerEventData)e);

		public static EventFunction<IEndDragHandler> endDragHandler { get; } = (h, e) => h.OnEndDrag((PointerEventData)e);

		// Calls every component of target that implements T and, if a Behaviour, is active and enabled;
		// an exception in one is logged and the rest still run. True when one was found.
		public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
		{
			List<T> handlers = Handlers<T>(target);
			foreach (T handler in handlers)
			{
				try
				{
					functor(handler, eventData);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
			return handlers.Count > 0;
		}

		// Sends the event to the first object, from root up through its parents, that handles it; returns that object.
		public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
		{
			GameObject handler = GetEventHandler<T>(root);
			if (handler != null)
				Execute(handler, eventData, callbackFunction);
			return handler;
		}

		// The first object, from root up through its parents, that has a component to handle T.
		public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
		{
			if (root == null)
				return null;
			for (Transform t = root.transform; t != null; t = t.parent)
			{
				if (Handlers<T>(t.gameObject).Count > 0)
					return t.gameObject;
			}
			return null;
		}

		static List<T> Handlers<T>(GameObject target) where T : IEventSystemHandler
		{
			var list = new List<T>();
			if (target == null)
				return list;
			foreach (Component c in target.m_Components.ToArray())
			{
				if (c.m_Destroyed || !(c is T handler))
					continue;
				if (c is Behaviour b && !b.isActiveAndEnabled)
					continue;
				list.Add(handler);
			}
			return list;
		}
	}
}
