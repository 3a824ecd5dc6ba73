/*
 * On camera leg 0, until the camera passes x 90, a ground tile 19 or more units left of it jumps
 * 40 right; for example, x 10 with the camera at x 29 becomes 50. On other legs the tile is held
 * at (initialPos, 4.8).
 */
using UnityEngine;

public class GroundHandler : MonoBehaviour {

	private int statusCamera;
	public int initialPos;

	void Start () {
		
	}

	void FixedUpdate () 
	{
		statusCamera = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CameraHandler> ().statusMove;

		//Menggerakkan Tanah
		if(statusCamera ==  0){
			//Mencek Camera
			if (GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x < 90f) 
			{		
				//Memastikan Tanah sudah tidak terlihat Camera
				if (transform.position.x - GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x <= -19f) 
				{
					transform.position = transform.position + Vector3.right * 40;
				}
			}
		}else{
			transform.position = Vector3.right * initialPos + Vector3.up*4.8f;
		}
	}
}
