/*
 * Spawns obstacles ahead of the camera according to its leg of the loop. Update runs both spawn
 * timers down. When one expires, FixedUpdate reads CameraHandler's statusMove and position and
 * places a random prefab 10 units ahead in the direction of travel. It then restarts the timer
 * with an interval that shrinks with the lap level. Rocks appear on the horizontal legs and wood
 * on the vertical ones.
 */
using UnityEngine;

public class GameHandler : MonoBehaviour {

	private int statusCamera;
	private float levelSpeed;

	private float timeSpawnRock;
	private float timeSpawnWood;
	private int rnd_go1;

	public float timeBetweenSpawnRock = 2f;
	public float timeBetweenSpawnWood = 2.5f;

	public GameObject hinderR1;
	public GameObject hinderR2;
	public GameObject hinderR3;

	public GameObject hinderW1;
	public GameObject hinderW2;
	public GameObject hinderW3;
	public GameObject hinderW4;



	void Start () {
		// The Sound pref defaults to 1, so only an explicit 0, written by the menu's toggle, turns
		// off the background music object.
		if (PlayerPrefs.GetInt ("Sound", 1) == 0) {GameObject.Find ("BGSound").SetActive (false);}
	}

	void Update () {
		// Timers are lowered once per rendered frame here but tested in FixedUpdate, so a spawn
		// happens on the first physics step after a timer reaches 0 or below.
		timeSpawnRock -= Time.deltaTime;
		timeSpawnWood -= Time.deltaTime;
	}

	void FixedUpdate () 
	{
		// levelSpeed grows 0.2 a level, so level 5 gives 1; the spawn intervals below shrink by it.
		levelSpeed = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CameraHandler> ().level * 0.2f;

		if (timeSpawnRock <= 0) 
		{		
			statusCamera = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CameraHandler> ().statusMove;
			if (statusCamera == 0) {
				// Leg 0 moves right, so rocks appear 10 units right of the camera at y 0. Spawning
				// stops past x 119, short of the turn at x 136.
				if ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x < 119) {
					rnd_go1 = Random.Range (0, 3);
					switch (rnd_go1) {
					case 0: Instantiate (hinderR1, (Vector3.right * ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x + 10)), Quaternion.identity); break;
					case 1: Instantiate (hinderR2, (Vector3.right * ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x + 10)), Quaternion.identity); break;
					case 2: Instantiate (hinderR3, (Vector3.right * ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x + 10)), Quaternion.identity); break;					}
				}
			}
			if (statusCamera == 2) {
				// Leg 2 moves left, so rocks go 10 units left of the camera at its current height.
				// Spawning stops at x 1, ahead of the turn at x -17.
				if ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x > 1) {
					rnd_go1 = Random.Range (0, 3);
					switch (rnd_go1) {
					case 0: Instantiate (hinderR1, (Vector3.right * ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x - 10)) + Vector3.up * GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y, Quaternion.identity); break;
					case 1: Instantiate (hinderR2, (Vector3.right * ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x - 10)) + Vector3.up * GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y, Quaternion.identity); break;
					case 2: Instantiate (hinderR3, (Vector3.right * ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x - 10)) + Vector3.up * GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y, Quaternion.identity); break;					}
				}
			}

			// The timer resets even when nothing spawned on this leg. For example, level 5 gives
			// levelSpeed 1, so with the default 2 the rock interval is 2 - 1.5 = 0.5 s.
			timeSpawnRock = timeBetweenSpawnRock - (levelSpeed*1.5f);
		}

		if (timeSpawnWood <= 0) 
		{			
			statusCamera = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CameraHandler> ().statusMove;
			if (statusCamera == 1) {
				// Leg 1 moves up, so wood appears 10 units above the camera at its x. Spawning
				// stops past y 134, before the turn at y 155.
				if ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y < 134) {
					rnd_go1 = Random.Range (0, 4);
					switch (rnd_go1) {
					case 0: Instantiate (hinderW1, (Vector3.up * ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y + 10) )+ ( Vector3.right * GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x ), Quaternion.identity); break;
					case 1: Instantiate (hinderW2, (Vector3.up * ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y + 10) )+ ( Vector3.right * GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x ), Quaternion.identity); break;
					case 2: Instantiate (hinderW3, (Vector3.up * ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y + 10) ) + ( Vector3.right * GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x ) , Quaternion.identity); break;	
					case 3: Instantiate (hinderW4, (Vector3.up * ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y + 10) ) + ( Vector3.right * GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x ), Quaternion.identity); break;	
					}
				}
			}
			if (statusCamera == 3) {
				// Leg 3 moves down, so wood goes 10 units below the camera. Spawning stops at y
				// 20, before the lap ends at y 0.
				if ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y > 20) {
					rnd_go1 = Random.Range (0, 4);
					switch (rnd_go1) {
					case 0: Instantiate (hinderW1, (Vector3.up * ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y - 10) ) + ( Vector3.right * GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x ) , Quaternion.identity); break;
					case 1: Instantiate (hinderW2, (Vector3.up * ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y - 10) ) + ( Vector3.right * GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x ) , Quaternion.identity); break;
					case 2: Instantiate (hinderW3, (Vector3.up * ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y - 10) ) + ( Vector3.right * GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x ) , Quaternion.identity); break;
					case 3: Instantiate (hinderW4, (Vector3.up * ( GameObject.FindGameObjectWithTag ("MainCamera").transform.position.y - 10) ) + ( Vector3.right * GameObject.FindGameObjectWithTag ("MainCamera").transform.position.x ) , Quaternion.identity); break;
					}
				}
			}

			// Wood shortens by levelSpeed alone: 2.5 - 1 = 1.5 s at level 5.
			timeSpawnWood = timeBetweenSpawnWood - levelSpeed;
		}
    }

    public void Back()
    {
        Sound.SoundButton();
        // Hides the banner through the object tagged admob before leaving the scene.
        GameObject.FindGameObjectWithTag("admob").GetComponent <AdMobHandler>().CloseADBanner();
        Application.LoadLevel("Menu");
    }
}
