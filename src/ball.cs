/*
 * Every frame, sets a ball's sprite to the skin whose number is stored under the "use" preference,
 * so a choice made elsewhere shows without a scene reload.
 */
using UnityEngine;

[System.Serializable]
public class ball : MonoBehaviour {
	/// <summary>
	/// Needs at least as many entries as the highest skin number; for example, a stored 16 reads
	/// Ball[15], so a shorter array throws at runtime.
	/// </summary>
	public Sprite[] Ball;
	public virtual void Start () {
		
	}
	
	/// <summary>
	/// The preference is read again for each comparison, which is up to sixteen reads per frame;
	/// each value n selects Ball[n-1], so 7 gives Ball[6].
	/// </summary>
	public virtual void Update () {
		// Skins are stored from 1 to 16 and map to array indices 0 to 15; any other value keeps
		// the current sprite.
		if (PlayerPrefs.GetInt("use") == 1) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[0];
		}
		if (PlayerPrefs.GetInt("use") == 2) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[1];
		}
		if (PlayerPrefs.GetInt("use") == 3) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[2];
		}
		if (PlayerPrefs.GetInt("use") == 4) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[3];
		}
		if (PlayerPrefs.GetInt("use") == 5) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[4];
		}
		if (PlayerPrefs.GetInt("use") == 6) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[5];
		}
		if (PlayerPrefs.GetInt("use") == 7) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[6];
		}
		if (PlayerPrefs.GetInt("use") == 8) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[7];
		}
		if (PlayerPrefs.GetInt("use") == 9) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[8];
		}
		if (PlayerPrefs.GetInt("use") == 10) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[9];
		}
		if (PlayerPrefs.GetInt("use") == 11) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[10];
		}
		if (PlayerPrefs.GetInt("use") == 12) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[11];
		}
		if (PlayerPrefs.GetInt("use") == 13) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[12];
		}
		if (PlayerPrefs.GetInt("use") == 14) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[13];
		}
		if (PlayerPrefs.GetInt("use") == 15) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[14];
		}
		// This is the highest value handled; the checks are separate ifs, but only one can match
		// any stored value.
		if (PlayerPrefs.GetInt("use") == 16) {
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Ball[15];
		}
	}
}
