/*
 * Same pickup as Coin2, except that Scores.Coin3 brings the replacement back at one fixed spot
 * three seconds later.
 */
using UnityEngine;

[System.Serializable]
public class Coin3 : MonoBehaviour {
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		
	}
	
	/// <summary>
	/// Same as coin, but the respawn goes through Coin3's fixed position.
	/// </summary>
	public virtual void OnTriggerEnter2D (Collider2D collider) {
		if (collider.gameObject.name == "Ball1" ) {
			GameObject.Find ("Score").GetComponent<Scores> ().Coin3 ();
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 1);
			// The destroy can come last because the delayed respawn is invoked on the Score
			// object, not on this coin.
			Destroy (this.gameObject);
		}
		if (collider.gameObject.name == "Ball2" ) {
			GameObject.Find ("Score").GetComponent<Scores> ().Coin3 ();
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 1);
			Destroy (this.gameObject);
		}
	}
}
