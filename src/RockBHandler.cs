/*
 * Places an obstacle at a random height, then destroys it once it falls more than 10 units behind
 * the camera along x. Each physics step reads the camera's statusMove to decide which side counts
 * as behind.
 */
using UnityEngine;
using System;

public class RockBHandler : MonoBehaviour {
	
	/************************************************************************/
	
	private					int					statusCamera			=	0;
	
	/************************************************************************/
	// Use this for initialization

	void Start () {
		// Shifts the spawn height by up to one unit either way.
		transform.position += Vector3.up*UnityEngine.Random.Range(-1.0f,1.0f);
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		//GET CAMERA STATUS
		statusCamera		=	GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraHandler>().statusMove;
		// Status 0 destroys the obstacle past 10 units left of the camera and status 2 past 10
		// units right; no other status destroys it.
		if(statusCamera == 0){
			if(transform.position.x < (GameObject.FindGameObjectWithTag("MainCamera").transform.position.x-10f)){
				Destroy(gameObject);
			}
		}else if(statusCamera == 2){
			if(transform.position.x > (GameObject.FindGameObjectWithTag("MainCamera").transform.position.x+10f)){
				Destroy(gameObject);
			}
		}
	}
}
