/*
 * Static sound helpers: each Sound method plays one preloaded clip at the world origin, but only
 * while the shared soundEffect flag is true. The flag starts false, so every call is silent until
 * something sets it. Because the fields are static, all scenes and callers share the same clips
 * and the same flag.
 */
using UnityEngine;

public class Sound {
	/************************************************************************/
	
	public static bool soundEffect;
	
	/************************************************************************/
	
	//LOAD AUDIO CLIPS
	// Clips load once, on the first use of this class, from a Resources/Sound folder.
	private	static	 AudioClip Flap = Resources.Load<AudioClip>("Sound/blo_flap");
	private static AudioClip Hit = Resources.Load<AudioClip>("Sound/blo_hit");
	private static AudioClip Score = Resources.Load<AudioClip>("Sound/blo_score");
	private static AudioClip Level = Resources.Load<AudioClip>("Sound/blo_level");
	private static AudioClip Board = Resources.Load<AudioClip>("Sound/blo_board");
	private static AudioClip Button = Resources.Load<AudioClip>("Sound/blo_button");
	private static AudioClip Login = Resources.Load<AudioClip>("Sound/blo_login");
	
	/// <summary>
	/// PlayClipAtPoint creates a temporary audio source for each call, so overlapping calls each
	/// play in full.
	/// </summary>
	public static void SoundFlap()
	{
		if(soundEffect)
			AudioSource.PlayClipAtPoint(Flap, Vector3.zero);
	}
	public static void SoundHit()
	{
		if(soundEffect)
			AudioSource.PlayClipAtPoint(Hit, Vector3.zero);
	}
	public static void SoundScore()
	{
		if(soundEffect)
			AudioSource.PlayClipAtPoint(Score, Vector3.zero);
	}
	public static void SoundLevel()
	{
		if(soundEffect)
			AudioSource.PlayClipAtPoint(Level, Vector3.zero);
	}
	public static void SoundBoard()
	{
		if(soundEffect)
			AudioSource.PlayClipAtPoint(Board, Vector3.zero);
	}
	public static void SoundButton()
	{
		if(soundEffect)
			AudioSource.PlayClipAtPoint(Button, Vector3.zero);
	}
	/// <summary>
	/// Login is the only clip played below full volume.
	/// </summary>
	public static void SoundLogin()
	{
		if(soundEffect)
			AudioSource.PlayClipAtPoint(Login, Vector3.zero,0.6f); //0.6f is volume
	}
}
