/*
 * Drives the player in a tap-to-flap game. The first call to the public MoveRight or MoveLeft
 * unfreezes time and starts the run. Each later tap queues an impulse that FixedUpdate applies on
 * the next physics step. Leaving a Hinder trigger scores a point, and hitting anything not tagged
 * Button kills the player, flashes the screen and starts a countdown. While dead, FixedUpdate
 * saves the best score, and when the countdown ends it hides the score canvas, freezes time and
 * shows the board; a tap after that reloads the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerHandler : MonoBehaviour {
	/************************************************************************/	
	
	//RIGIDBODY
	public						float						jumpForce;
	public						float						rightMove;
	public						float						leftMove;
	/// <summary>
	/// Set by the Move methods and cleared by FixedUpdate, so each tap gives exactly one impulse,
	/// applied in step with physics.
	/// </summary>
	private						bool						jumpRight						=	false;
	private						bool						jumpLeft						=	false;
	public						bool						dead							=	false;
	//COOL DOWN
	private						float						flashCoolDown					=	0f;
	/// <summary>
	/// Seconds from death until the board appears; death resets it to 0.7, and the Move methods
	/// reload the scene only once it is zero or below.
	/// </summary>
	private						float						deadCoolDown					=	0.5f;
	/// <summary>
	/// Stays false until the first tap; while it is false, FixedUpdate does nothing.
	/// </summary>
	public						bool						startGame						{get;set;}
	//ANIMATION
	private						Animator					anim							=	null;
	//SCORE
	public						int							score							=	0;
	public						int							scoreBest						=	0;
	//BOARD
	public						GameObject					board							=	null;
	public						GameObject					canvas_go						=	null;
	public						GameObject					screen_go						=	null;
	public						GameObject					gameControl_go					=	null;
	
	/************************************************************************/
	
	void OnTriggerExit2D(Collider2D hinder) {
		if(hinder.tag == "Hinder"){
			if(!dead){
				score++;
				Sound.SoundScore();
				canvas_go.GetComponentInChildren<Text>().text	=	score.ToString();
				if(score > scoreBest){
					scoreBest = score;
				}
				// Turning off this hinder's collider stops the same obstacle from scoring a second
				// time.
				hinder.GetComponent<Collider2D>().enabled	=	false;
				
				//GET ACHIEVEMENT
				if(score > 500){
					// Called again on every point after 500, for example at 501, 502 and so on.
					gameControl_go.GetComponent<GoPlayAchieve>().UnlockAchieve(5);
				}
			}
		}
	}
	
	void OnCollisionEnter2D(Collision2D other){
		// Any collision except with an object tagged Button is a death; the dead check keeps a
		// second hit from restarting the countdowns.
		if(other.gameObject.tag != "Button") {
			if(!dead) {
				Sound.SoundHit();
				//Sound Effect
				GetComponent<AudioSource>().Stop();
				dead					=	true;
				deadCoolDown			=	0.7f;
				screen_go.GetComponent<ScreenHandler>().ScreenOn();
				// Keeps the flash visible for 0.05 s of physics time before FixedUpdate turns it
				// off.
				flashCoolDown			=	0.05f;
			}
		}
	}
	
	void Awake(){
		//Disable Time Scale
		Time.timeScale			=	0f;
		startGame				=	false;
	}

	// Use this for initialization
	void Start () {
		anim							=	GetComponent<Animator>();
		dead							=	false;
		//START CANVAS
		canvas_go.SetActive(true);
		// Loads the stored best score from the BestScore key, or 0 if the key is absent.
		scoreBest						=	PlayerPrefs.GetInt("BestScore", 0);
	}
	
	void FixedUpdate () {
		if(startGame){
			if(dead){
				flashCoolDown			-=	Time.deltaTime;
				if(flashCoolDown <= 0){
					screen_go.GetComponent<ScreenHandler>().ScreenOff();
				}
				// Writes the best score on every physics step while dead, not just once.
				PlayerPrefs.SetInt("BestScore", scoreBest);
				deadCoolDown			-=	Time.deltaTime;
				// Example: with a 0.02 s fixed step, the 0.7 s countdown returns early here for
				// about 35 steps.
				if(deadCoolDown > 0){
					return;
				}
				//SHOW SCORE
				canvas_go.SetActive(false);
				Sound.SoundBoard();
				// Freezing time stops further FixedUpdate calls, so the board is shown once; the
				// jump code below still runs in this final step.
				Time.timeScale				=	0f;
				board.GetComponent<BoardHandler>().ShowScore();
			}
			if(jumpRight){
				jumpRight				=	false;
				// Zeroing the velocity first makes every jump the same size, whatever the fall
				// speed before it.
				GetComponent<Rigidbody2D>().velocity = Vector2.zero;
				GetComponent<Rigidbody2D>().AddForce(Vector2.up * jumpForce + Vector2.right * rightMove, ForceMode2D.Impulse);
			}
			if(jumpLeft){
				jumpLeft				=	false;
				GetComponent<Rigidbody2D>().velocity = Vector2.zero;
				GetComponent<Rigidbody2D>().AddForce(Vector2.up * jumpForce - Vector2.right * leftMove, ForceMode2D.Impulse);
			}
			//Reset Rotation
			GetComponent<Rigidbody2D>().rotation	=	0;
		}
	}
	
	/// <summary>
	/// On the first live tap this starts the game, moves the start button off screen and starts the
	/// looping audio if effects are on; every live tap plays a flap, fires the right animation and
	/// queues a right jump.
	/// </summary>
	public void MoveRight(){
		if(!dead) {
			if(!startGame){
				//Enable Time Scale
				Time.timeScale				=	1f;
				startGame					=	true;
				//DISABLE BUTTON TAP TO START
				GameObject.Find("StartGame").GetComponent<RectTransform>().localPosition = new Vector3(0,-500,0);
				//Sound Effect
				if(Sound.soundEffect)
					GetComponent<AudioSource>().Play();
			}
			Sound.SoundFlap();
			anim.SetTrigger("doFlapR");
			jumpRight				=	true;
		}
		// Taps made during the death countdown are ignored; once it runs out, a tap reloads the
		// current scene.
		if(dead && deadCoolDown <= 0) {
			//RELOAD GAME
			Application.LoadLevel(Application.loadedLevel);
		}
	}
	
	/// <summary>
	/// Mirror of MoveRight, using the left trigger, the left flag and leftMove.
	/// </summary>
	public void MoveLeft(){
		if(!dead){
			if(!startGame){
				//Enable Time Scale
				Time.timeScale				=	1f;
				startGame					=	true;
				//DISABLE BUTTON TAP TO START
				GameObject.Find("StartGame").GetComponent<RectTransform>().localPosition = new Vector3(0,-500,0);
				//Sound Effect
				if(Sound.soundEffect)
					GetComponent<AudioSource>().Play();
			}
			Sound.SoundFlap();
			anim.SetTrigger("doFlapL");
			jumpLeft				=	true;
		}
		if(dead && deadCoolDown <= 0) {
			//RELOAD GAME
			Application.LoadLevel(Application.loadedLevel);
		}
	}
}
