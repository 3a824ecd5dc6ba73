// The scenes Menu and Game, built in code as the Inspector would have wired them (the scene files
// are not in the project). Buttons and sprites are listed with what a click on them does.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder runs from Engine.Load with Engine.loading set, so no component wakes until the
/// whole scene exists; an Awake can therefore look up any object or component of its scene.
/// </summary>
public static class Scenes {
	/// <summary>
	/// What a click does: a button calls the method its OnClick names, a sprite gets OnMouseDown.
	/// </summary>
	public static readonly Dictionary<GameObject, Action> onClick = new Dictionary<GameObject, Action>();

	/// <summary>
	/// The order gives Menu index 0 and Game index 1, the indexes that LoadLevel and
	/// Application.loadedLevel use.
	/// </summary>
	public static void Register () {
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("Game", Game);
	}

	static void Menu () {
		// Drops the entries of the scene just unloaded, so the table holds only this scene's
		// objects.
		onClick.Clear();
		// GooglePlay is made first so the menu and the Achievements and Leaderboard buttons can be
		// wired to it.
		GameObject googlePlay = new GameObject("GooglePlay");
		googlePlay.AddComponent<GoPlayAchieve>();
		MainMenuHandler menu = new GameObject("MainMenu").AddComponent<MainMenuHandler>();
		menu.googlePlay_go = googlePlay;
		// Tests find this object by the tag admob.
		GameObject admob = new GameObject("AdMob") { tag = "admob" };
		admob.AddComponent<AdMobPlugin>();
		admob.AddComponent<AdMobHandler>();
		new GameObject("Iklan").AddComponent<IklanHandler>();

		// The clip is named button, and AudioSource.PlayClipAtPoint prints the clip name, so a
		// click on the sprite shows up as sound: button.
		Clickable("PlaySprite").AddComponent<PlayButton>().button = new AudioClip { name = "button" };
		GameObject soundSprite = Clickable("SoundSprite");
		// The renderer's first sprite is also the On sprite; tests read the name On or Off to see
		// the state.
		soundSprite.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "On" };
		soundButton sound = soundSprite.AddComponent<soundButton>();
		sound.On = soundSprite.GetComponent<SpriteRenderer>().sprite;
		sound.Off = new Sprite { name = "Off" };
		sound.button = new AudioClip { name = "button" };

		Button("Play", menu.Play);
		// The Text sits on the Sound button itself, and the menu writes Sound ON or Sound OFF into
		// it.
		menu.SoundText = Button("Sound", menu.ButtonSound).AddComponent<Text>();
		Button("Exit", menu.Exit);
		Button("Achievements", googlePlay.GetComponent<GoPlayAchieve>().ShowAchieve);
		Button("Leaderboard", googlePlay.GetComponent<GoPlayAchieve>().ShowLeaderBoard);
	}

	static void Game () {
		onClick.Clear();
		GameObject player = new GameObject("Player");
		// Program.Status finds the camera by the MainCamera tag, and tests find it by the name
		// Main Camera.
		CameraHandler camera = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<CameraHandler>();
		// A run starts at camera speed 10, the first of the speeds the course tests rely on.
		camera.cameraSpeed = 10;
		camera.player_go = player;

		GameObject controller = new GameObject("GameController") { tag = "GameController" };
		GameHandler game = controller.AddComponent<GameHandler>();
		controller.AddComponent<GoPlayAchieve>();
		// Prefabs are not live: no search finds them and nothing in them wakes until they are
		// cloned, and each clone keeps the Hinder tag and the collider that Obstacle gives.
		game.hinderR1 = Obstacle<RockBHandler>("hinderR1");
		game.hinderR2 = Obstacle<RockBHandler>("hinderR2");
		game.hinderR3 = Obstacle<RockBHandler>("hinderR3");
		game.hinderW1 = Obstacle<WoodHandler>("hinderW1");
		game.hinderW2 = Obstacle<WoodHandler>("hinderW2");
		game.hinderW3 = Obstacle<WoodHandler>("hinderW3");
		game.hinderW4 = Obstacle<WoodHandler>("hinderW4");

		GameObject scoreCanvas = new GameObject("ScoreCanvas");
		// ScoreText is a child, so it is hidden whenever ScoreCanvas is inactive.
		Child("ScoreText", scoreCanvas).AddComponent<Text>().text = "0";
		GameObject flash = new GameObject("Flash");
		flash.AddComponent<ScreenHandler>();

		BoardHandler board = new GameObject("Board").AddComponent<BoardHandler>();
		// The score texts and the Restart button are children of this canvas, so while it is
		// inactive GameObject.Find cannot reach them.
		board.canvas = new GameObject("BoardCanvas");
		board.textScore = Child("TextScore", board.canvas).AddComponent<Text>();
		board.textBest = Child("TextBest", board.canvas).AddComponent<Text>();
		GameObject star = Child("Star", board.canvas);
		// The RectTransform replaces Star's Transform so its localPosition can be set and read;
		// imgStar is made after this, so its parent is the new transform.
		star.AddComponent<RectTransform>();
		Child("imgStar", star).AddComponent<Image>();
		board.player_go = player;
		board.star1 = new Sprite { name = "star1" };
		board.star2 = new Sprite { name = "star2" };
		board.star3 = new Sprite { name = "star3" };
		board.star4 = new Sprite { name = "star4" };
		board.star5 = new Sprite { name = "star5" };

		PlayerHandler hero = player.AddComponent<PlayerHandler>();
		// With these values, the tests expect a velocity of (3, 6) one frame after a tap right and
		// (-2, 6) after a tap left.
		hero.jumpForce = 6;
		hero.rightMove = 3;
		hero.leftMove = 2;
		hero.board = board.gameObject;
		hero.canvas_go = scoreCanvas;
		hero.screen_go = flash;
		hero.gameControl_go = controller;
		// The order of these components does not matter, since none wakes until the builder
		// returns.
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Animator>();
		player.AddComponent<AudioSource>();
		player.AddComponent<Collider2D>();

		// StartGame gets a RectTransform so tests can read its localPosition.
		new GameObject("StartGame").AddComponent<RectTransform>();
		new GameObject("BGSound").AddComponent<AudioSource>();

		// One tile of each kind; initialPos 0 where it is not set.
		new GameObject("Ground").AddComponent<GroundHandler>().transform.position = Vector3.up * 4.8f;
		new GameObject("GroundR").AddComponent<GroundRHandler>();
		new GameObject("GroundR2").AddComponent<GroundR2Handler>();
		new GameObject("GroundT").AddComponent<GroundTHandler>().initialPos = 136;
		new GameObject("GroundT2").AddComponent<GroundT2Handler>().initialPos = 136;
		new GameObject("GroundL").AddComponent<GroundLHandler>().initialPos = 155;
		new GameObject("GroundL2").AddComponent<GroundL2Handler>().initialPos = 155;
		new GameObject("BackB").AddComponent<BackBHandler>();
		new GameObject("BackR").AddComponent<BackRHandler>();
		new GameObject("BackT").AddComponent<BackTHandler>().initialPos = 136;
		new GameObject("BackL").AddComponent<BackLHandler>().initialPos = 155;
		// BackCorner starts 17 to the left; the tests later find it at (136, 0, 0) and then at
		// (136, 155, 0).
		new GameObject("BackCorner").AddComponent<BackCornerHandler>().transform.position = Vector3.left * 17;
		new GameObject("Water").AddComponent<WaterHandler>();
		// The waves start 4.7 down, and the tests find them at that offset below the camera.
		new GameObject("Waves").AddComponent<WaterMove>().transform.position = Vector3.up * -4.7f;

		// Each control is tagged Button and has a collider; a test checks that touching one does
		// not end the run.
		Button("Right", hero.MoveRight).tag = "Button";
		Button("Left", hero.MoveLeft).tag = "Button";
		Button("Back", game.Back).tag = "Button";
		// Restart is a child of the board canvas, so a click on it finds nothing until the board
		// shows.
		Button("Restart", board.RestartGame, board.canvas).tag = "Button";
	}

	/// <summary>
	/// Setting the parent makes the child's activeInHierarchy follow the parent's.
	/// </summary>
	static GameObject Child (string name, GameObject parent) {
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// A UI button; it has a collider, so the player can touch it.
	/// </summary>
	static GameObject Button (string name, Action click, GameObject parent = null) {
		GameObject go = parent == null ? new GameObject(name) : Child(name, parent);
		go.AddComponent<Collider2D>();
		// The entry is keyed by this instance, so a reloaded scene must add its own entries again.
		onClick[go] = click;
		return go;
	}

	static GameObject Clickable (string name) {
		GameObject go = new GameObject(name);
		// The lambda keeps go, so the click reaches every script on this object that has an
		// OnMouseDown.
		onClick[go] = () => go.SendMessage("OnMouseDown");
		return go;
	}

	/// <summary>
	/// Engine.Prefab keeps the object out of Engine.objects, so T and the collider added here are
	/// not woken; Instantiate copies them onto a live clone and wakes the copies.
	/// </summary>
	static GameObject Obstacle<T> (string name) where T : Component, new() {
		GameObject go = Engine.Prefab(name);
		go.tag = "Hinder";
		go.AddComponent<T>();
		go.AddComponent<Collider2D>();
		return go;
	}
}
