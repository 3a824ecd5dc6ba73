/*
 * Destroys a wood obstacle once it is more than 10 units behind the camera vertically. Each
 * physics step reads the camera's statusMove to choose which direction counts as behind.
 */
using UnityEngine;

public class WoodHandler : MonoBehaviour {
	
	/************************************************************************/
	
	private					int						statusCamera			=	0;
	
	/************************************************************************/
	
	// Update is called once per frame
	void FixedUpdate () {
		//GET CAMERA STATUS
		statusCamera		=	GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraHandler>().statusMove;
		// Status 1 destroys the obstacle once it is more than 10 below the camera and status 3
		// once it is more than 10 above; no other status destroys it.
		if(statusCamera == 1){
			if(transform.position.y < (GameObject.FindGameObjectWithTag("MainCamera").transform.position.y-10f)){
				Destroy(gameObject);
			}
		}else if(statusCamera == 3){
			if(transform.position.y > (GameObject.FindGameObjectWithTag("MainCamera").transform.position.y+10f)){
				Destroy(gameObject);
			}
		}
	}
}
