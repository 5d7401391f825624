// A stand-in for the Play games services plug-in (sign-in and leaderboards), not the plug-in
// itself: it submits the saved best score by printing it, and answers a connect request at once.
using UnityEngine;

public class PlayServiceExample : MonoBehaviour {
	public static void submitScore () {
		Debug.Log("Submitted score " + PlayerPrefs.GetInt("BestScore"));
	}

	public virtual void ConnectToPlaySertivce () {
		gameObject.SendMessage("PlayerConnectd");
	}
}
