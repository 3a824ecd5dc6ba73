/*
 * Shows or hides its own object as a flash screen; it starts hidden, and PlayerHandler turns it on
 * at death and off shortly after.
 */
using UnityEngine;

public class ScreenHandler : MonoBehaviour {
	
	/************************************************************************/
	
	/************************************************************************/
	
	// Use this for initialization
	void Start () {
		ScreenOff();
	}
	
	//METHODS
	public void ScreenOn(){
		gameObject.SetActive(true);
	}
	
	public void ScreenOff(){
		gameObject.SetActive(false);
	}
}
