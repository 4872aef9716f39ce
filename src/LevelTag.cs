/*
 * Clicking this object stores its LevelName and LevelIndex as LevelSelector's current category and
 * last level.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LevelTag : MonoBehaviour, IPointerClickHandler {

    public string LevelName;
    public int LevelIndex;

    public void OnPointerClick(PointerEventData eventData)
    {
        LevelSelector.levelCategory = LevelName;
        LevelSelector.lastLevel = LevelIndex;
    }
}
