/*
 * Runs the main menu. Start activates Play Games, restores the sound toggle from the Sound pref
 * (default 1, meaning on) and tries to sign in. ButtonSound flips Sound.soundEffect, updates the
 * label and saves it as 1 or 0 under the key the game scene reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuHandler : MonoBehaviour {

	public Text SoundText;
	public GameObject googlePlay_go;

    void Start () {
		GooglePlayGames.PlayGamesPlatform.Activate ();

		if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
			SoundText.text = "Sound ON";
			Sound.soundEffect = true;
		} else {
			SoundText.text = "Sound OFF";
			Sound.soundEffect = false;
		}

		FindObjectOfType<GoPlayAchieve> ().SignIn ();
    }

	public void Exit () {
		Sound.SoundButton ();
		FindObjectOfType<GoPlayAchieve> ().SignOut ();
		Application.Quit ();
	}

	public void Play () {
		Sound.SoundButton ();
		Application.LoadLevel ("Game");
    }

	public void ButtonSound () {
		if (Sound.soundEffect) {
			Sound.soundEffect = false;
			SoundText.text = "Sound OFF";
        } else {
			Sound.soundEffect = true;
			SoundText.text = "Sound ON";
            Sound.SoundButton();
        }
		PlayerPrefs.SetInt ("Sound", Sound.soundEffect ? 1 : 0);
	}
}
