/*
 * On click, keeps the player alive across scene loads and adds DestroyOnLevel, whose default index
 * of 0 removes the player when level 0 loads.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DontDestroyPlayer: MonoBehaviour, IPointerClickHandler {
	public void OnPointerClick (PointerEventData data){
		if(GameManager.GetPlayer())
		{
			GameManager.GetPlayer().AddComponent<DestroyOnLevel>();
			DontDestroyOnLoad(GameManager.GetPlayer());
			
		}
	
	}
	
}
