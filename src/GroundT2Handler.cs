/*
 * On camera leg 2, while the camera is right of x -17, a tile 19 or more units right of it moves
 * 40 left; for example, x 120 with the camera at x 101 becomes 80. On other legs it is held at
 * (initialPos, 160).
 */
using UnityEngine;

public class GroundT2Handler : MonoBehaviour {

	private int statusCamera;
	public int initialPos;

	void Start () {
		
	}

	void FixedUpdate () 
	{
		statusCamera = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CameraHandler> ().statusMove;

		//Menggerakkan Tanah
		if(statusCamera ==  2){
			//Mencek Camera
			if (GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x > -17f) 
			{		
				//Memastikan Tanah sudah tidak terlihat Camera
				if (transform.position.x - GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x >= 19f) 
				{
					transform.position = transform.position - Vector3.right * 40;
				}
			}
		}else{
			transform.position = Vector3.right * initialPos + Vector3.up*160;
		}
	}
}
