/*
 * On camera leg 3, while the camera is above y 20, a tile 15 or more units above it drops 40; for
 * example, y 100 with the camera at y 85 becomes 60. On other legs it stays at (-9.35,
 * initialPos).
 */
using UnityEngine;

public class GroundLHandler : MonoBehaviour {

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
			if (GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y > 20f) 
			{		
				//Memastikan Tanah sudah tidak terlihat Camera
				if (transform.position.y - GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y >= 15f) 
				{
					transform.position = transform.position - Vector3.up * 40;
				}
			}
		}else{
			transform.position = Vector3.up * initialPos + Vector3.left*9.35f;
		}
	}
}
