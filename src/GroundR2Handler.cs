/*
 * On camera leg 1, until the camera reaches y 150, a tile 15 or more units below it rises 40; for
 * example, y 0 with the camera at y 15 becomes 40. On other legs it is held at (143.9,
 * initialPos).
 */
using UnityEngine;

public class GroundR2Handler : MonoBehaviour {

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
			if (GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y < 150f) 
			{		
				//Memastikan Tanah sudah tidak terlihat Camera
				if (transform.position.y - GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y <= -15f) 
				{
					transform.position = transform.position + Vector3.up * 40;
				}
			}
		}else{
			transform.position = Vector3.up * initialPos + Vector3.right*143.9f;
		}
	}
}
