/*
 * Scrolls a water tile 0.5 units left per physics step while the camera's statusMove is 0, 1 or 3.
 * The tile wraps 24 units ahead once it trails the camera's x by 12, so it keeps reappearing ahead
 * of the camera.
 */
using UnityEngine;

public class WaterMove : MonoBehaviour {
	
	/************************************************************************/
	
	//Camera
	private		int			statusCamera						=	0;
	
	/************************************************************************/
	
	// Update is called once per frame
	void FixedUpdate () {
		statusCamera				=	GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraHandler>().statusMove;
		if(statusCamera == 0 || statusCamera == 1 || statusCamera == 3){
			transform.position		-=	Vector3.right*0.5f;
			if(transform.position.x-GameObject.FindGameObjectWithTag("MainCamera").transform.position.x <= -12){
				// Example: with the camera at x 100 and the tile at 88, the gap is -12, so the
				// tile moves to 112.
				transform.position	+=	Vector3.right * 24;
			}
			if(statusCamera == 1 || statusCamera == 3){
				float	cameraY		=	GameObject.FindGameObjectWithTag("MainCamera").transform.position.y;
				if(cameraY >= 153f){
					cameraY		=	153f ;
				}
				// In status 1 or 3 the tile also follows the camera's height, 4.7 below it, capped
				// at 153 as in WaterHandler; z becomes 0.
				transform.position	=	Vector3.right*transform.position.x + Vector3.up*(cameraY-4.7f);
			}
		}
	}
}
