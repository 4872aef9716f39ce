// Stand-in for Unity's EventSystem and its touch input module: the host's touches reach the handlers through ExecuteEvents.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		public virtual bool IsActive()
		{
			return isActiveAndEnabled;
		}
	}

	public class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem)
		{
		}
	}

	public class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) : base(eventSystem)
		{
		}

		public Vector2 position { get; set; }
	}

	// Touches are delivered whether or not the scene holds an EventSystem component; the host names the
	// object under the finger in place of a raycast. The events that the host queues go out in the next
	// frame, before Update, in the order of Unity's touch input module.
	public class EventSystem : UIBehaviour
	{
		// One finger's touch between its down and up.
		sealed class TouchState
		{
			public PointerEventData Data;
			public GameObject Target, Press, Drag;
			public bool Dragging, EligibleForClick;
			public readonly List<GameObject> Hovered = new List<GameObject>();
		}

		static readonly List<Action> s_Queued = new List<Action>();
		static readonly Dictionary<int, TouchState> s_Touches = new Dictionary<int, TouchState>();

		internal static void Process()
		{
			Action[] steps = s_Queued.ToArray();
			s_Queued.Clear();
			foreach (Action step in steps)
				step();
		}

		internal static void Reset()
		{
			s_Queued.Clear();
			s_Touches.Clear();
		}

		// The finger goes down on target, over it and its parents: down to the first of them that handles it
		// (else the click handler becomes the pressed object).
		static void Down(GameObject target, Vector2 position, int pointerId)
		{
			var touch = new TouchState { Data = new PointerEventData(null) { position = position }, Target = target, EligibleForClick = true };
			s_Touches[pointerId] = touch;
			if (target == null)
				return;
			for (Transform t = target.transform; t != null; t = t.parent)
				touch.Hovered.Add(t.gameObject);
			touch.Press = ExecuteEvents.ExecuteHierarchy(target, touch.Data, ExecuteEvents.pointerDownHandler)
				?? ExecuteEvents.GetEventHandler<IPointerClickHandler>(target);
			touch.Drag = ExecuteEvents.GetEventHandler<IDragHandler>(target);
		}

		// The finger moves: the first move begins the drag; a drag handler other than the pressed object
		// takes the touch from it (pointer up, no click).
		static void Move(Vector2 position, int pointerId)
		{
			if (!s_Touches.TryGetValue(pointerId, out TouchState touch))
				return;
			touch.Data.position = position;
			if (touch.Drag == null)
				return;
			if (!touch.Dragging)
			{
				ExecuteEvents.Execute(touch.Drag, touch.Data, ExecuteEvents.beginDragHandler);
				touch.Dragging = true;
			}
			if (touch.Press != touch.Drag)
			{
				ExecuteEvents.Execute(touch.Press, touch.Data, ExecuteEvents.pointerUpHandler);
				touch.EligibleForClick = false;
				touch.Press = null;
			}
			ExecuteEvents.Execute(touch.Drag, touch.Data, ExecuteEvents.dragHandler);
		}

		// The finger lifts over the object it went down on: up, click if the pressed object handles it,
		// end of the drag, then exit for every object it entered.
		static void Up(Vector2 position, int pointerId)
		{
			if (!s_Touches.TryGetValue(pointerId, out TouchState touch))
				return;
			s_Touches.Remove(pointerId);
			touch.Data.position = position;
			ExecuteEvents.Execute(touch.Press, touch.Data, ExecuteEvents.pointerUpHandler);
			if (touch.Press != null && touch.EligibleForClick && touch.Press == ExecuteEvents.GetEventHandler<IPointerClickHandler>(touch.Target))
				ExecuteEvents.Execute(touch.Press, touch.Data, ExecuteEvents.pointerClickHandler);
			if (touch.Drag != null && touch.Dragging)
				ExecuteEvents.Execute(touch.Drag, touch.Data, ExecuteEvents.endDragHandler);
			foreach (GameObject go in touch.Hovered)
				ExecuteEvents.Execute(go, touch.Data, ExecuteEvents.pointerExitHandler);
		}

		// Host only: a finger's touch, delivered in the next frame before Update. target is the object under
		// the finger; position is in screen pixels (origin bottom-left).
		public static void PointerDown(GameObject target, Vector2 position, int pointerId = 0)
		{
			s_Queued.Add(() => Down(target, position, pointerId));
		}

		public static void Drag(Vector2 position, int pointerId = 0)
		{
			s_Queued.Add(() => Move(position, pointerId));
		}

		public static void PointerUp(Vector2 position, int pointerId = 0)
		{
			s_Queued.Add(() => Up(position, pointerId));
		}

		// A tap: down and up at one point in the same frame.
		public static void Click(GameObject target, Vector2 position, int pointerId = 0)
		{
			PointerDown(target, position, pointerId);
			PointerUp(position, pointerId);
		}
	}
}
