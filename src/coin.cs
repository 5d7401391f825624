/*
 * When either ball touches it, the coin asks Scores to spawn the next coin after a delay, adds one
 * to the stored coin count, and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class coin : MonoBehaviour {

	public virtual void Start () {

	}

	public virtual void Update () {

	}

	public virtual void OnTriggerEnter2D (Collider2D collider) {
		if (collider.gameObject.name == "Ball1" ) {
			// Looks up the object by the name "Score", so that object must exist in the scene.
			GameObject.Find ("Score").GetComponent<Scores> ().Coin ();
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 1);
			Destroy (this.gameObject);
		}
		if (collider.gameObject.name == "Ball2" ) {
			GameObject.Find ("Score").GetComponent<Scores> ().Coin ();
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 1);
			Destroy (this.gameObject);
		}
	}
}
