/*
 * Collects a coin when an object named Ball1 or Ball2 enters its trigger: it asks the object named
 * Score to schedule a respawn, adds one to the stored coin total, and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Coin2 : MonoBehaviour {
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		
	}

	/// <summary>
	/// Same as coin, but the respawn goes through Coin2's position rule.
	/// </summary>
	public virtual void OnTriggerEnter2D (Collider2D collider) {
		// The match is by exact name, so any other collider is ignored.
		if (collider.gameObject.name == "Ball1" ) {
			GameObject.Find ("Score").GetComponent<Scores> ().Coin2 ();
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 1);
			Destroy (this.gameObject);
		}
		if (collider.gameObject.name == "Ball2" ) {
			GameObject.Find ("Score").GetComponent<Scores> ().Coin2 ();
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 1);
			Destroy (this.gameObject);
		}
	}
}
