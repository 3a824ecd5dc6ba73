/*
 * Each physics step, reads CameraHandler.statusMove. While it is 0 and the camera is at x 118 or
 * less, this object moves 34 right once it trails the camera by 17 or more. For example, an object
 * at 83 with the camera at 100 moves to 117.
 */
using UnityEngine;

public class BackBHandler : MonoBehaviour
{
    private int statusCamera;
    public int initialPos;
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        statusCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraHandler>().statusMove;
        if (statusCamera == 0)
        {
            if(GameObject.FindGameObjectWithTag("MainCamera").transform.position.x <= 118)
            {
                if(transform.position.x - GameObject.FindGameObjectWithTag("MainCamera").transform.position.x <= -17)
                {
                    transform.position += Vector3.right * 34;
                }
                    
            }
        }
        else
        {
            // In any other state it resets to (initialPos, 0, 0), which also zeroes y and z.
            transform.position = Vector3.right * initialPos;
        }
    }
}
