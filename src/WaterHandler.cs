/*
 * Pins this object to the camera's x and y on every physics step, capping the height at 153 so the
 * object stops rising there while the camera keeps going.
 */
using UnityEngine;

public class WaterHandler : MonoBehaviour {
	
	/************************************************************************/
	
	private			float		x				=	0f;
	private			float		y				=	0f;
	
	/************************************************************************/
	
	// Update is called once per frame
	void FixedUpdate () {
		x							=	GameObject.FindGameObjectWithTag("MainCamera").transform.position.x;
		y							=	GameObject.FindGameObjectWithTag("MainCamera").transform.position.y;
		if(y >= 153f){
			y						=	153f ;
		}
		// Rebuilding the position from x and y alone sets z to 0.
		transform.position			=	Vector3.right*x+Vector3.up*y;
	}
}
