/*
 * While statusMove is 1 and the camera's y is below 134, moves this object 42 up each time it is
 * 18 or more below the camera. For example, at y 82 with the camera at 100, it moves to 124.
 */
using UnityEngine;

public class BackRHandler : MonoBehaviour
{
    private int statusCamera;
    public int initialPos;
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        statusCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraHandler>().statusMove;
        if (statusCamera == 1)
        {
            if(GameObject.FindGameObjectWithTag("MainCamera").transform.position.y < 134)
            {
                if(transform.position.y - GameObject.FindGameObjectWithTag("MainCamera").transform.position.y <= -18)
                {
                    transform.position += Vector3.up * 42;
                }
                    
            }
        }
        else
        {
            // In any other state it resets to (136, initialPos, 0).
            transform.position = Vector3.up * initialPos + Vector3.right * 136;
        }
    }
}
