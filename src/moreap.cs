/*
 * Clicking this UI element shows Chartboost's more-apps screen at the main menu location.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using ChartboostSDK;
 
public class moreap : MonoBehaviour, IPointerClickHandler
{
 
    public void OnPointerClick(PointerEventData eventData) 
 
    {
       Chartboost.showMoreApps(CBLocation.MainMenu);
    }
}
