using UnityEngine;
using UnityEngine.EventSystems;

public partial class ButtonColorHandler : MonoBehaviour, IPointerDownHandler, IEventSystemHandler, IPointerUpHandler, IPointerExitHandler
{
}
