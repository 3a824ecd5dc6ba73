/*
 * Wraps Unity's Social API and the Google Play Games plugin. Achievements 1 to 5 are reported as
 * fully complete, and scores go to one leaderboard. Sign-in, sign-out and authentication checks go
 * through PlayGamesPlatform.Instance. Each report's result is ignored by an empty callback.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class GoPlayAchieve : MonoBehaviour {
	const string achieve1 = "YOUR_ACHIEVEMENT_ID_1";
	const string achieve2 = "YOUR_ACHIEVEMENT_ID_2";
	const string achieve3 = "YOUR_ACHIEVEMENT_ID_3";
	const string achieve4 = "YOUR_ACHIEVEMENT_ID_4";
	const string achieve5 = "YOUR_ACHIEVEMENT_ID_5";
	const string leaderB = "YOUR_LEADERBOARD_ID";

	public void UnlockAchieve(int number)
	{
		// Numbers outside 1 to 5 report nothing; CameraHandler passes 1 to 4.
		switch (number)
		{
		case 1: Social.ReportProgress (achieve1, 100.0f, (bool success) => { }); break;
		case 2: Social.ReportProgress (achieve2, 100.0f, (bool success) => { }); break;
		case 3: Social.ReportProgress (achieve3, 100.0f, (bool success) => { }); break;
		case 4: Social.ReportProgress (achieve4, 100.0f, (bool success) => { }); break;
		case 5: Social.ReportProgress (achieve5, 100.0f, (bool success) => { }); break;
		}
	}

	public void PostOnLeaderBoard(long number)
	{
		Social.ReportScore (number, leaderB, (bool success) => { });
	}

	public void ShowAchieve()
		{Social.ShowAchievementsUI ();}

	public void ShowLeaderBoard()
		{((PlayGamesPlatform)Social.Active).ShowLeaderboardUI (leaderB);}

	public void Active()
		{PlayGamesPlatform.Activate ();}

	public void SignIn() {
		if (!PlayGamesPlatform.Instance.localUser.authenticated)
		{
			// The login sound plays whether or not sign-in succeeds.
			PlayGamesPlatform.Instance.localUser.Authenticate((bool success) => {
				if (success) {
					Debug.Log("We're signed in! Welcom "+ PlayGamesPlatform.Instance.localUser.userName);
					Sound.SoundLogin();
				}
				else {
					Debug.Log("We're not signed in.");
					Sound.SoundLogin ();
				}
			});
		}
		else
		{
			Debug.Log("You're already signed in.");
		}
	}

	public void SignOut() {
        PlayGamesPlatform.Instance.SignOut();
    }

	public bool IsAuthenticated() {
        return PlayGamesPlatform.Instance.localUser.authenticated;
	}
}
