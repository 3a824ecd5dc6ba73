/*
 * While statusMove is 2 and the camera's x is above 0, moves this object 34 left each time it is
 * 17 or more right of the camera. For example, at x 67 with the camera at 50, it moves to 33.
 */
using UnityEngine;

public class BackTHandler : MonoBehaviour
{
    private int statusCamera;
    public int initialPos;
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        statusCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraHandler>().statusMove;
        if (statusCamera == 2)
        {
            if(GameObject.FindGameObjectWithTag("MainCamera").transform.position.x > 0)
            {
                if(transform.position.x - GameObject.FindGameObjectWithTag("MainCamera").transform.position.x >= 17)
                {
                    transform.position -= Vector3.right * 34;
                }
                    
            }
        }
        else
        {
            // In any other state it resets to (initialPos, 155, 0).
            transform.position = Vector3.right * initialPos + Vector3.up * 155;
        }
    }
}
