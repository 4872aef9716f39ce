using UnityEngine;
using UnityEngine.EventSystems;

public partial class xEitAppOnClick : MonoBehaviour, IPointerClickHandler, IEventSystemHandler
{
}
