/*
 * On camera leg 1, until the camera reaches y 120, a tile 15 or more units below it rises 40; for
 * example, y 20 with the camera at y 35 becomes 60. On other legs it is held at (128, initialPos).
 */
using UnityEngine;

public class GroundRHandler : MonoBehaviour {

	private int statusCamera;
	public int initialPos;

	void Start () {
		
	}

	void FixedUpdate () 
	{
		statusCamera = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CameraHandler> ().statusMove;

		//Menggerakkan Tanah
		if(statusCamera ==  1){
			//Mencek Camera
			if (GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y < 120f) 
			{		
				//Memastikan Tanah sudah tidak terlihat Camera
				if (transform.position.y - GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y <= -15f) 
				{
					transform.position = transform.position + Vector3.up * 40;
				}
			}
		}else{
			transform.position = Vector3.up * initialPos + Vector3.right*128f;
		}
	}
}
