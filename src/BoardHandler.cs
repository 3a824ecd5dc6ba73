/*
 * Drives the end-of-run score panel. Start hides the canvas. ShowScore reveals it, fills the score
 * and best-score labels from the player's PlayerHandler, and posts the best score to the
 * leaderboard when signed in. It then picks a star sprite from the camera's lap level. RestartGame
 * reloads the running scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoardHandler : MonoBehaviour {

	public Text textScore;
	public Text textBest;
	public GameObject canvas;
	public GameObject player_go;
	public GameObject adMob_go;

	public Sprite star1;
	public Sprite star2;
	public Sprite star3;
	public Sprite star4;
	public Sprite star5;

	void Start () {
		canvas.SetActive (false);
	}

	public void RestartGame() {
        Application.LoadLevel(Application.loadedLevel);
	}

    public void ShowScore()
    {
		canvas.SetActive (true);
		textScore.text = "Score: " + player_go.GetComponent<PlayerHandler>().score;
		textBest.text = "Hi-Score: " + player_go.GetComponent<PlayerHandler>().scoreBest;
		if(FindObjectOfType<GoPlayAchieve>().IsAuthenticated()) {FindObjectOfType<GoPlayAchieve>().PostOnLeaderBoard(player_go.GetComponent<PlayerHandler>().scoreBest);}

		// The level comes from CameraHandler, which caps it at 5. Levels 1 to 5 select star1 to
		// star5 and put the Star object back at its parent's origin.
		int lvl = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CameraHandler> ().level;
		switch (lvl) {
		case 1:
			GameObject.Find ("Star").GetComponent<RectTransform> ().localPosition = Vector3.zero;
			GameObject.Find("imgStar").GetComponent<Image> ().sprite = star1;
			break;
		case 2:
			GameObject.Find ("Star").GetComponent<RectTransform> ().localPosition = Vector3.zero;
			GameObject.Find("imgStar").GetComponent<Image> ().sprite = star2;
			break;
		case 3:
			GameObject.Find ("Star").GetComponent<RectTransform> ().localPosition = Vector3.zero;
			GameObject.Find("imgStar").GetComponent<Image> ().sprite = star3;
			break;
		case 4:
			GameObject.Find ("Star").GetComponent<RectTransform> ().localPosition = Vector3.zero;
			GameObject.Find("imgStar").GetComponent<Image> ().sprite = star4;
			break;
		case 5:
			GameObject.Find ("Star").GetComponent<RectTransform> ().localPosition = Vector3.zero;
			GameObject.Find("imgStar").GetComponent<Image> ().sprite = star5;
			break;
		// Level 0, before any lap is finished, shows no star; Star is shifted 500 units down
		// instead.
		default:
			GameObject.Find ("Star").GetComponent<RectTransform> ().localPosition = new Vector3(0, -500, 0);
			break;
		}
	}
}
