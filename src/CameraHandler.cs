/*
 * Moves the camera around a rectangular loop as a four-leg state machine and retunes the player at
 * each corner. statusMove 0 goes right to x 136, 1 goes up to y 155, 2 goes left to x -17, and 3
 * goes down to y 0, then wraps back to 0. Each corner rewrites PlayerHandler's jumpForce and move
 * values, and finishing leg 3 completes a lap. Other scripts read statusMove, level and the camera
 * position.
 */
using UnityEngine;

public class CameraHandler : MonoBehaviour {

	public int statusMove;
	public float cameraSpeed;

	public GameObject player_go;
	public int level;

	void Start () {
		level = 0;
	}

	void FixedUpdate () 
	{
		//Menggerakkan Kamera
		if (statusMove == 0) {
			if (transform.position.x < 136) {
				transform.position += Vector3.right * cameraSpeed * Time.deltaTime;
			} else {
				statusMove = statusMove + 1;
				player_go.gameObject.GetComponent<PlayerHandler> ().jumpForce = 7.5f+level;
				player_go.gameObject.GetComponent<PlayerHandler> ().leftMove = 4;
			}
		} else if (statusMove == 1) {
			if (transform.position.y < 155) {
				transform.position += Vector3.up * cameraSpeed * Time.deltaTime;
			} else {
				statusMove = statusMove + 1;
				player_go.gameObject.GetComponent<PlayerHandler> ().jumpForce = 6f;
				player_go.gameObject.GetComponent<PlayerHandler> ().rightMove = 2;
				player_go.gameObject.GetComponent<PlayerHandler> ().leftMove = 3+level;
			}
		} else if (statusMove == 2) {
			if (transform.position.x > -17) {
				transform.position -= Vector3.right * cameraSpeed * Time.deltaTime;
			} else {
				statusMove = statusMove + 1;
				player_go.gameObject.GetComponent<PlayerHandler> ().jumpForce = 4f-(level*0.3f);
				player_go.gameObject.GetComponent<PlayerHandler> ().rightMove = 4;
				player_go.gameObject.GetComponent<PlayerHandler> ().leftMove = 4;
			}
		} else if (statusMove == 3) {
			if (transform.position.y > 0) {
				transform.position -= Vector3.up * cameraSpeed * Time.deltaTime;
			} else {
				statusMove = 0;
				// The level rises before the cap at 5, so SoundLevel still plays on every lap.
				// Speed then grows by the capped level: a start speed s becomes s+1, s+3 and s+6
				// after three laps, and gains 5 per lap from level 5 on.
				level = level + 1;
				Sound.SoundLevel ();
				if (level > 5) {level = 5;}
				player_go.gameObject.GetComponent<PlayerHandler> ().jumpForce = 6f;
				player_go.gameObject.GetComponent<PlayerHandler> ().leftMove = 2;
				player_go.gameObject.GetComponent<PlayerHandler> ().rightMove = 3+level;
				cameraSpeed = cameraSpeed + level;
				switch(level)
				{
				case 1: GameObject.FindGameObjectWithTag ("GameController").GetComponent<GoPlayAchieve> ().UnlockAchieve(1); break;
				case 2: GameObject.FindGameObjectWithTag ("GameController").GetComponent<GoPlayAchieve> ().UnlockAchieve(2); break;
				case 3: GameObject.FindGameObjectWithTag ("GameController").GetComponent<GoPlayAchieve> ().UnlockAchieve(3); break;
				case 5: GameObject.FindGameObjectWithTag ("GameController").GetComponent<GoPlayAchieve> ().UnlockAchieve(4); break;
				}
			}
		}
	}
}
