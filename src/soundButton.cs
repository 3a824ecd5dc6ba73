/*
 * Toggles a saved sound setting when its sprite is clicked, swapping between the On and Off images
 * and storing 1 or 0 under the Sound preference.
 */
using UnityEngine;

public class soundButton : MonoBehaviour {
	
	/************************************************************************/
	
	//IMAGE
	public					Sprite					On;
	public					Sprite					Off;
	//AUDIO CLIP
	public					AudioClip				button;
	//DATA OF SOUND
	private					int						statusSound				=	0;
	
	/************************************************************************/
	
	// Use this for initialization
	void Start () {
		// Defaults to 1 when no preference exists; only 0 switches the sprite to Off, and any
		// other value leaves the sprite set on the object.
		statusSound				=	PlayerPrefs.GetInt("Sound",1);
		if(statusSound == 0){
			gameObject.GetComponent<SpriteRenderer>().sprite	=	Off;
		}
	}
	
	//PROCESS
	void OnMouseDown()
	{
		// OnMouseDown fires only if this object has a collider to click.
		if(statusSound == 1){
			statusSound				=	0;
			gameObject.GetComponent<SpriteRenderer>().sprite	=	Off;
		}else{
			statusSound						=	1;
			gameObject.GetComponent<SpriteRenderer>().sprite	=	On;
			// The click sound plays only when sound is switched on.
			AudioSource.PlayClipAtPoint(button,transform.position);
		}
		PlayerPrefs.SetInt("Sound",statusSound);
	}
}
