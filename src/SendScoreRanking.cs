/*
 * When the scene starts, sends the current score through an Android Java plugin twice: once as a
 * score and once as a history entry, passing the current Unity activity.
 */
using UnityEngine;

public class SendScoreRanking : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		AndroidJavaClass gogame = new AndroidJavaClass("com.gogame.gamefeatscoreboardplugin.ScoreBoardAppPlugin");
		AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity");
		gogame.CallStatic("sendScore",activity,"YOUR_APP_PACKAGE_ID",Score.score.ToString());
		gogame.CallStatic("sendHistoryScore",activity,"YOUR_APP_PACKAGE_ID",Score.score.ToString());
		// Releases the Java references in reverse order of creation.
		activity.Dispose();
		player.Dispose();
		gogame.Dispose();
		
	}
}
