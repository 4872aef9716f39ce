/*
 * Keeps the camera at a fixed offset from the player, cached at Start, never lower than height 10,
 * and pointed at the player.
 */
using UnityEngine;

public class GameoverCam : MonoBehaviour 
{
    Transform player;
    
    Vector3 position = new Vector3 (10, 15, 10);

    

    void Start()
    {
        player = GameManager.GetPlayer().transform;
    }

    void LateUpdate()
    {
        transform.position = player.position + position;
        
        Vector3 camPos = transform.position;
        
        // The clamp applies only when the player's y is below -5; for example, y = -8 gives 7,
        // which is raised to 10.
        if (camPos.y < 10)
        {
            camPos.y = 10f;
        }
        transform.position = camPos;
        
        transform.LookAt(player);

    }


}
