/*
 * Toggles the stored sound setting, where 0 means on, and shows the white circle while sound is
 * off.
 */
using UnityEngine;

[System.Serializable]
public class SoundButton : MonoBehaviour {
	public GameObject whiteCircle;
	public int numberOfTouch;
	private float cooldown = 1;

	public virtual void Start () {
		// If the stored value is neither 0 nor 1, neither branch runs and numberOfTouch keeps its
		// inspector value.
		if (PlayerPrefs.GetInt("SoundBoolean") == 0){
			numberOfTouch = 0;
			(whiteCircle.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = false;
		}
		if (PlayerPrefs.GetInt("SoundBoolean") == 1){
			numberOfTouch = 1;
			(whiteCircle.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = true;
		}
	}
	public virtual void OnMouseDown () {
		// It starts at 1, each toggle sets it back to 1, and it drops by 0.1 per frame, so presses
		// count only after about ten frames.
		if (cooldown <= 0) {
			if (numberOfTouch == 0) {
				cooldown = 1;	
				numberOfTouch = 1;
				(whiteCircle.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = true;
				PlayerPrefs.SetInt ("SoundBoolean", 1);
				PlayerPrefs.Save();
			}
			else if (numberOfTouch == 1) {
				cooldown = 1;
				numberOfTouch = 0;
				gameObject.GetComponent<AudioSource> ().Play ();
				(whiteCircle.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = false;
				PlayerPrefs.SetInt ("SoundBoolean", 0);
				PlayerPrefs.Save();
			}
		}
	}
	public virtual void Update () {
		if (cooldown >= 0) {
			cooldown -= 0.1f;
		}
	}
}
