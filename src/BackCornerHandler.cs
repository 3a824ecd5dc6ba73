/*
 * Each physics step, moves this object to a fixed point chosen by statusMove once the camera
 * passes that state's threshold. States 0 to 3 send it to (136,0), (136,155), (-17,155) and
 * (-17,0) in turn. Any other state leaves it where it is.
 */
using UnityEngine;

public class BackCornerHandler : MonoBehaviour
{
    private int statusCamera;

    void FixedUpdate()
    {
        statusCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraHandler>().statusMove;
        // Each case sets the whole position, so z becomes 0. The check runs again every step and
        // rewrites the same point while the camera stays past the threshold.
        switch (statusCamera){
            case 0:
                if(GameObject.FindGameObjectWithTag("MainCamera").transform.position.x > 110)
                {
                    transform.position = Vector3.right * 136;
                }
               break;
            case 1:
                if(GameObject.FindGameObjectWithTag("MainCamera").transform.position.y > 130)
                {
                    transform.position = Vector3.right * 136 + Vector3.up * 155;
                }
                break;
            case 2:
                if(GameObject.FindGameObjectWithTag("MainCamera").transform.position.x < 10)
                {
                    transform.position = Vector3.left * 17 + Vector3.up * 155;
                }
                break;
            case 3:
                if(GameObject.FindGameObjectWithTag("MainCamera").transform.position.y < 20)
                {
                    transform.position = Vector3.left*17;
                }
                break;
        }
    }
}
