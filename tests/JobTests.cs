/*
 * Drives the game end to end through Program.Do, using the same command lines the console reads,
 * and checks what is printed, which objects can be found, PlayerPrefs and the Play Games sign-in.
 * Each test instance sends Console output to its own StringWriter; Count matches whole trimmed
 * lines and Printed matches any substring. Start resets the state the engine keeps between tests:
 * it writes the two PlayerPrefs ints, signs out and plays Menu afresh, whose scripts sign in
 * again. StartGame then goes on to the first hop of a run.
 */
using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using GooglePlayGames.Native;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine, PlayerPrefs, Time, Sound and the Play Games stand-in are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of jobs.md, through the scenes as the example builds them, then the branches
/// those jobs rest on. Each starts the game afresh with the PlayerPrefs it needs.
/// </summary>
public class JobTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so each test reads only its own output.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	/// <summary>
	/// Scenes are registered once per process; Engine.AddScene appends, so a second call would add
	/// Menu and Game again.
	/// </summary>
	static JobTests () {
		Scenes.Register();
	}

	public JobTests () {
		Console.SetOut(output);
	}

	/// <summary>
	/// SetInt also writes PlayerPrefs.txt in the working directory, so these values outlast the
	/// test; signing out first means each test starts signed out until the menu signs in.
	/// </summary>
	static void Start (int sound = 1, int best = 0) {
		PlayerPrefs.SetInt("Sound", sound);
		PlayerPrefs.SetInt("BestScore", best);
		PlayGamesPlatform.Instance.SignOut();
		Engine.Play("Menu");
	}

	/// <summary>
	/// Right starts the run, and one 0.02 s frame lets FixedUpdate run once at full time scale.
	/// </summary>
	static void StartGame () {
		Start();
		Program.Do("click Play");
		Program.Do("click Right");
		Program.Do("wait 0.02");
	}

	/// <summary>
	/// Only active objects are found; a hidden or missing one ends in a NullReferenceException.
	/// </summary>
	static T Get<T> (string name) {
		return GameObject.Find(name).GetComponent<T>();
	}

	static PlayerHandler Player { get { return Get<PlayerHandler>("Player"); } }
	static CameraHandler Camera { get { return Get<CameraHandler>("Main Camera"); } }

	int Count (string line) {
		// Trim also drops the carriage return that WriteLine leaves on Windows, so lines compare
		// alike on any platform.
		return output.ToString().Split('\n').Count(l => l.Trim() == line);
	}

	bool Printed (string text) {
		return output.ToString().Contains(text);
	}

	[Fact]
	public void Job01_OpensMenu () {
		Start();
		Assert.Same(PlayGamesPlatform.Instance, Social.Active);
		Assert.True(Printed("log: We're signed in!"));
		Assert.Equal(1, Count("sound: blo_login"));
		Assert.Equal("Sound ON", Get<Text>("Sound").text);
		Assert.Equal(1, Count("ad: banner shown"));
		Assert.True(Printed("android: com.appszoom.appszoomsdk.AppsZoom.start("));
		Assert.True(Printed("android: com.appszoom.appszoomsdk.AppsZoom.showAd("));
		// The second Start shows that the menu reads the Sound pref as it opens.
		Start(sound: 0);
		Assert.Equal("Sound OFF", Get<Text>("Sound").text);
	}

	/// <summary>
	/// The Sound button and SoundSprite both flip the same Sound pref; the click sound plays only
	/// when switching on, as the counts of 0 and then 1 show.
	/// </summary>
	[Fact]
	public void Job02_SwitchesSound () {
		Start();
		Program.Do("click Sound");
		Assert.Equal("Sound OFF", Get<Text>("Sound").text);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound", 1));
		Assert.Equal(0, Count("sound: blo_button"));
		Program.Do("click Sound");
		Assert.Equal("Sound ON", Get<Text>("Sound").text);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound", 0));
		Assert.Equal(1, Count("sound: blo_button"));

		Program.Do("click SoundSprite");
		Assert.Equal("Off", Get<SpriteRenderer>("SoundSprite").sprite.name);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound", 1));
		Assert.Equal(0, Count("sound: button"));
		Program.Do("click SoundSprite");
		Assert.Equal("On", Get<SpriteRenderer>("SoundSprite").sprite.name);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound", 0));
		Assert.Equal(1, Count("sound: button"));

		// Sound is off again here, so the game opens without a BGSound object.
		Program.Do("click SoundSprite");
		Program.Do("click PlaySprite");
		Assert.Equal("Game", Engine.scene);
		Assert.Null(GameObject.Find("BGSound"));
	}

	[Fact]
	public void Job03_StartsGame () {
		Start();
		Program.Do("click Play");
		Assert.Equal(1, Count("sound: blo_button"));
		Assert.Equal("Game", Engine.scene);
		Assert.NotNull(GameObject.Find("BGSound"));
		// Before the first tap the game waits: a second passes with time scale 0 and the camera
		// still at x 0.
		Program.Do("wait 1");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, Camera.transform.position.x);

		Start();
		Program.Do("click PlaySprite");
		Assert.Equal(1, Count("sound: button"));
		Assert.Equal("Game", Engine.scene);
	}

	[Fact]
	public void Job04_LeavesGame () {
		Start();
		Program.Do("click Exit");
		Assert.False(PlayGamesPlatform.Instance.localUser.authenticated);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Job05_TapsToHop () {
		Start();
		Program.Do("click Play");
		// The first tap starts time, moves StartGame to y -500 and starts the player's
		// AudioSource; a later tap only flaps, so Player plays stays at one.
		Program.Do("click Right");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(-500f, Get<RectTransform>("StartGame").localPosition.y);
		Assert.Equal(1, Count("sound: Player plays"));
		Assert.Equal(1, Count("sound: blo_flap"));
		Assert.Equal(1, Count("animation: Player doFlapR"));
		Program.Do("wait 0.02");
		// The velocity after a tap is set, not added to the last one: (3, 6) after Right, then
		// (-2, 6) after Left.
		Assert.Equal(new Vector2(3, 6), Get<Rigidbody2D>("Player").velocity);
		Program.Do("click Left");
		Program.Do("wait 0.02");
		Assert.Equal(new Vector2(-2, 6), Get<Rigidbody2D>("Player").velocity);
		Assert.Equal(2, Count("sound: blo_flap"));
		Assert.Equal(1, Count("animation: Player doFlapL"));
		Assert.Equal(1, Count("sound: Player plays"));
	}

	[Fact]
	public void Job06_DrivesRoundTheCourse () {
		StartGame();
		Program.Do("wait 14");
		// At 14 s the camera is at statusMove 1, and the player's jumpForce and leftMove have
		// risen from 6 and 2.
		Assert.Equal(1, Camera.statusMove);
		Assert.Equal(7.5f, Player.jumpForce);
		Assert.Equal(4f, Player.leftMove);
		// Six laps take about 252 s: speeds 10, 11, 13, 16, 20 and 25.
		Program.Do("wait 246");
		// At 260 s in all the camera is at level 5 and speed 30, with six level sounds, rightMove
		// up from 3 to 8, and the first four achievements unlocked.
		Assert.Equal(5, Camera.level);
		Assert.Equal(30f, Camera.cameraSpeed);
		Assert.Equal(6, Count("sound: blo_level"));
		Assert.Equal(8f, Player.rightMove);
		for (int i = 1; i <= 4; i++) {
			Assert.True(Printed("Play Games: achievement YOUR_ACHIEVEMENT_ID_" + i + " unlocked"));
		}
	}

	[Fact]
	public void Job07_SpawnsAndDropsObstacles () {
		StartGame();
		// Right after the first hop there is exactly one live obstacle, a rock, 10 ahead of the
		// camera to one decimal.
		GameObject rock = Engine.objects.Single(go => go.tag == "Hinder");
		Assert.NotNull(rock.GetComponent<RockBHandler>());
		Assert.Equal(Camera.transform.position.x + 10, rock.transform.position.x, 1);
		Program.Do("wait 2.2");
		// After 2.2 s that rock is gone; after 13 s more a wood obstacle stands above the camera.
		Assert.DoesNotContain(rock, Engine.objects);
		Program.Do("wait 13");
		Assert.Contains(Engine.objects, go => go.GetComponent<WoodHandler>() != null && go.transform.position.y > Camera.transform.position.y);

		Start();
		Program.Do("click Play");
		// With level 5 set before the first tap, four obstacles are live after 1.9 s.
		Camera.level = 5;
		Program.Do("click Right");
		Program.Do("wait 1.9");
		Assert.Equal(4, Engine.objects.Count(go => go.tag == "Hinder"));
	}

	[Fact]
	public void Job08_ScrollsScenery () {
		StartGame();
		// Exact positions at 2, 20 and 30 s pin the scrolling, while Waves only have to stay
		// within 12 of the camera.
		Program.Do("wait 2");
		Assert.Equal(40f, GameObject.Find("Ground").transform.position.x);
		Assert.Equal(34f, GameObject.Find("BackB").transform.position.x);
		Vector3 waves = GameObject.Find("Waves").transform.position;
		Assert.InRange(waves.x - Camera.transform.position.x, -12f, 12f);
		Program.Do("wait 18");
		Assert.Equal(new Vector3(0, 4.8f, 0), GameObject.Find("Ground").transform.position);
		Assert.Equal(new Vector3(136, 0, 0), GameObject.Find("BackCorner").transform.position);
		Assert.Equal(Camera.transform.position, GameObject.Find("Water").transform.position);
		Assert.Equal(Camera.transform.position.y - 4.7f, GameObject.Find("Waves").transform.position.y, 3);
		Program.Do("wait 10");
		Assert.Equal(153f, GameObject.Find("Water").transform.position.y);
		Assert.Equal(new Vector3(136, 155, 0), GameObject.Find("BackCorner").transform.position);
	}

	[Fact]
	public void Job09_Scores () {
		StartGame();
		string rock = Engine.objects.Single(go => go.tag == "Hinder").name;
		// A pass without a name takes the nearest obstacle whose collider is on.
		Program.Do("pass");
		Assert.Equal(1, Player.score);
		Assert.Equal(1, Player.scoreBest);
		Assert.Equal("1", Get<Text>("ScoreText").text);
		Assert.Equal(1, Count("sound: blo_score"));
		// Passing the same rock again adds nothing.
		Program.Do("pass " + rock);
		Assert.Equal(1, Player.score);

		// From 500 the next pass gives 501, which unlocks achievement 5 exactly once.
		Player.score = 500;
		Program.Do("wait 2.1");
		Program.Do("pass");
		Assert.Equal(501, Player.score);
		Assert.Equal(1, Count("Play Games: achievement YOUR_ACHIEVEMENT_ID_5 unlocked"));
	}

	/// <summary>
	/// Crash sequence: the hit plays blo_hit and stops the player's sound; Flash is gone within
	/// 0.06 s while the score stays shown; 0.7 s later the board replaces the score, time stops,
	/// the texts are filled, and the best is saved and posted.
	/// </summary>
	[Fact]
	public void Job10_CrashesAndShowsResults () {
		StartGame();
		Program.Do("pass");
		Program.Do("hit");
		Assert.Equal(1, Count("sound: blo_hit"));
		Assert.Equal(1, Count("sound: Player stops"));
		Assert.NotNull(GameObject.Find("Flash"));
		Program.Do("wait 0.06");
		Assert.Null(GameObject.Find("Flash"));
		Assert.NotNull(GameObject.Find("ScoreCanvas"));
		Assert.Null(GameObject.Find("TextScore"));
		Program.Do("wait 0.7");
		Assert.Null(GameObject.Find("ScoreCanvas"));
		Assert.Equal(1, Count("sound: blo_board"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("Score: 1", Get<Text>("TextScore").text);
		Assert.Equal("Hi-Score: 1", Get<Text>("TextBest").text);
		// With level 0 reached, the star stays at y -500.
		Assert.Equal(-500f, Get<RectTransform>("Star").localPosition.y);
		Assert.Equal(1, PlayerPrefs.GetInt("BestScore", 0));
		Assert.Equal(1, Count("Play Games: score 1 posted to YOUR_LEADERBOARD_ID"));
	}

	[Fact]
	public void Job11_PlaysAgain () {
		StartGame();
		Program.Do("pass");
		Program.Do("hit");
		Program.Do("wait 0.8");
		// After the board, a tap right restarts inside the same Game scene: score and ScoreText go
		// back to 0 and the best is kept.
		Program.Do("click Right");
		Assert.Equal("Game", Engine.scene);
		Assert.Equal(0, Player.score);
		Assert.Equal("0", Get<Text>("ScoreText").text);
		Assert.Equal(1, Player.scoreBest);

		PlayerHandler before = Player;
		Program.Do("click Right");
		// Hitting the ground also ends the run; Restart then reloads the scene, so a new
		// PlayerHandler takes the old one's place.
		Program.Do("hit Ground");
		Program.Do("wait 0.8");
		Program.Do("click Restart");
		Assert.NotSame(before, Player);
		Assert.Equal(0, Player.score);
		Assert.Equal(1, Player.scoreBest);
	}

	[Fact]
	public void Job12_GoesBackToMenu () {
		StartGame();
		Program.Do("click Back");
		// One button sound comes from Play and one from Back.
		Assert.Equal(2, Count("sound: blo_button"));
		Assert.Equal(1, Count("ad: banner hidden"));
		Assert.Equal("Menu", Engine.scene);
	}

	[Fact]
	public void Job13_ShowsInterstitial () {
		Start();
		// The interstitial shows at once because requesting it raises InterstitialLoaded straight
		// away.
		GameObject.FindGameObjectWithTag("admob").GetComponent<AdMobHandler>().CallADInterstitial();
		Assert.Equal(1, Count("ad: interstitial requested"));
		Assert.Equal(1, Count("ad: interstitial shown"));
	}

	[Fact]
	public void Job14_ShowsAchievementsAndLeaderboard () {
		// The run scores nothing, yet the leaderboard shows 9999, the best taken from PlayerPrefs;
		// achievement 3 is unlocked through GoPlayAchieve while signed in.
		Start(best: 9999);
		Get<GoPlayAchieve>("GooglePlay").UnlockAchieve(3);
		Program.Do("click Play");
		Program.Do("click Right");
		Program.Do("hit Ground");
		Program.Do("wait 0.8");
		Program.Do("click Back");
		Program.Do("click Achievements");
		Assert.Matches("Play Games achievements: .*YOUR_ACHIEVEMENT_ID_3", output.ToString());
		Program.Do("click Leaderboard");
		Assert.Equal(1, Count("Play Games leaderboard YOUR_LEADERBOARD_ID: best 9999"));
	}

	[Fact]
	public void Job15_UnsupportedAppStateClientRefuses () {
		// Both calls throw NotImplementedException carrying the message given, and a null message
		// fails in the constructor.
		UnsupportedAppStateClient client = new UnsupportedAppStateClient("no app state here");
		Assert.Equal("no app state here", Assert.Throws<NotImplementedException>(() => client.LoadState(0, null)).Message);
		Assert.Equal("no app state here", Assert.Throws<NotImplementedException>(() => client.UpdateState(0, new byte[0], null)).Message);
		Assert.Throws<ArgumentNullException>(() => new UnsupportedAppStateClient(null));
	}

	[Fact]
	public void TapAfterCrashBeforeBoardDoesNothing () {
		StartGame();
		PlayerHandler player = Player;
		// Between the crash and the board a tap does not flap again, and Restart, still under the
		// hidden canvas, is not found, so the single usage line comes from that click.
		Program.Do("hit Ground");
		Program.Do("click Right");
		Program.Do("click Restart");
		Assert.Same(player, Player);
		Assert.Equal(1, Count("sound: blo_flap"));
		Assert.Equal(1, Count("usage: click NAME | wait SECONDS | hit [NAME] | pass [NAME]"));
	}

	[Fact]
	public void TouchingButtonDoesNotEndRun () {
		StartGame();
		// Right has a collider but is not an obstacle, so hitting it leaves the player alive.
		Program.Do("hit Right");
		Program.Do("wait 1");
		Assert.False(Player.dead);
		Assert.Equal(0, Count("sound: blo_hit"));
	}

	[Fact]
	public void OnlyHinderScoresAndOnlyAlive () {
		StartGame();
		// Passing a button scores nothing, and after a crash passing an obstacle scores nothing
		// either.
		Program.Do("pass Right");
		Assert.Equal(0, Player.score);
		Program.Do("hit Ground");
		Program.Do("pass");
		Assert.Equal(0, Player.score);
		Assert.Equal(0, Count("sound: blo_score"));
	}

	[Fact]
	public void SoundOffPlaysNoEffect () {
		// With Sound at 0 no sound plays, though the player's AudioSource may still be stopped.
		Start(sound: 0);
		Program.Do("click PlaySprite");
		Assert.Null(GameObject.Find("BGSound"));
		Program.Do("click Right");
		Program.Do("hit Ground");
		Assert.DoesNotContain(output.ToString().Split('\n'), line => line.StartsWith("sound:") && !line.EndsWith("stops"));
	}

	[Fact]
	public void StarShowsLevelReached () {
		StartGame();
		// The level at the crash decides the star: level 2 brings it to the origin with sprite
		// star2.
		Camera.level = 2;
		Program.Do("hit Ground");
		Program.Do("wait 0.8");
		Assert.Equal(Vector3.zero, Get<RectTransform>("Star").localPosition);
		Assert.Equal("star2", Get<Image>("imgStar").sprite.name);
	}
}
