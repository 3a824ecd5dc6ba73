/*
 * While statusMove is 3 and the camera's y is above 25, moves this object 42 down each time it
 * sits more than 18 above the camera. For example, at y 120 with the camera at 100, it moves to
 * 78.
 */
using UnityEngine;

public class BackLHandler : MonoBehaviour
{
    private int statusCamera;
    public int initialPos;
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        statusCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraHandler>().statusMove;
        if (statusCamera == 3)
        {
            if(GameObject.FindGameObjectWithTag("MainCamera").transform.position.y > 25)
            {
                if(transform.position.y - GameObject.FindGameObjectWithTag("MainCamera").transform.position.y > 18)
                {
                    transform.position -= Vector3.up * 42;
                }
                    
            }
        }
        else
        {
            // In any other state it resets to (-17, initialPos, 0).
            transform.position = Vector3.up * initialPos + Vector3.left * 17;
        }
    }
}
