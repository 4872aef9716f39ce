using UnityEngine;
using UnityEngine.EventSystems;

public partial class uBttonHandler : MonoBehaviour, IPointerDownHandler, IEventSystemHandler, IPointerUpHandler, IPointerExitHandler
{
}
