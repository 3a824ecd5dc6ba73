/*
 * Survives scene loads through DontDestroyOnLoad. In Start it creates the Java plugin object with
 * Unity's current Android activity, then calls its start and showAd methods with that activity.
 */
using UnityEngine;

public class IklanHandler : MonoBehaviour {

	private const string CLASS_NAME = "com.appszoom.appszoomsdk.AppsZoom";
	private AndroidJavaObject plugin;

	void Awake(){
		DontDestroyOnLoad(this);
	} 

	void Start () {
		plugin = new AndroidJavaObject(CLASS_NAME, new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity"));
		if (plugin != null) {plugin.Call("start", new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity"));}
		if (plugin != null) {plugin.Call("showAd" , new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity"));}
	}
}
