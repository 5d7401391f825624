/*
 * While pressed, shows the highlight circle and plays the text animation; the click sound plays
 * only when sound is on.
 */
using UnityEngine;

[System.Serializable]
public class NoADSButton : MonoBehaviour {
	public GameObject whiteCircle;
	public Animation TEXT;
	public virtual void OnMouseDown () {
		if (PlayerPrefs.GetInt ("SoundBoolean") == 0) {
			gameObject.GetComponent<AudioSource> ().Play ();
		}
		
		whiteCircle.SetActive (true);
		TEXT.Play ();
	}
	public virtual void OnMouseUp () {
		whiteCircle.SetActive (false);
	}
}
