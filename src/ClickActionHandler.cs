using UnityEngine;
using UnityEngine.EventSystems;

public partial class ClickActionHandler : MonoBehaviour, IPointerClickHandler, IEventSystemHandler
{
}
