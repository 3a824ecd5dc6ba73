/*
 * On camera leg 3, while the camera is above y 0, a tile 15 or more units above it drops 40; for
 * example, y 50 with the camera at y 35 becomes 10. On other legs it is held at (-24.85,
 * initialPos).
 */
using UnityEngine;

public class GroundL2Handler : MonoBehaviour {

	private int statusCamera;
	public int initialPos;

	void Start () {

	}

	void FixedUpdate () 
	{
		statusCamera = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CameraHandler> ().statusMove;

		//Menggerakkan Tanah
		if(statusCamera ==  3){
			//Mencek Camera
			if (GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y > 0f) 
			{		
				//Memastikan Tanah sudah tidak terlihat Camera
				if (transform.position.y - GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y >= 15f) 
				{
					transform.position = transform.position - Vector3.up * 40;
				}
			}
		}else{
			transform.position = Vector3.up * initialPos + Vector3.left*24.85f;
		}
	}
}
