/*
 * A click plays the button clip when the Sound pref is 1, then loads Game.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayButton : MonoBehaviour {

	public AudioClip button;

	void OnMouseDown () 
	{
		if (PlayerPrefs.GetInt ("Sound", 1) == 1) {AudioSource.PlayClipAtPoint (button, transform.position);}
		Application.LoadLevel ("Game");
	}
}
