/*
 * Adds 100 to this trigger's score whenever a Basket-tagged object enters it, then picks a new
 * target colour. Update repaints the target circle to match, and ColorMatching copies that colour
 * onto the basket.
 */
using UnityEngine;

[System.Serializable]
public class colorchange : MonoBehaviour {
	public GameObject emptyCircle;
	public int colorNumber;
	public GameObject scoreObject;
	public int score;

	//sinhro basket trigger
	public virtual void OnTriggerEnter2D (Collider2D collider) {
		if (collider.gameObject.tag == "Basket") {
			if (PlayerPrefs.GetInt ("SoundBoolean") == 0) {
				scoreObject.GetComponent<AudioSource> ().Play ();
			}
			score += 100;
			// The upper bound is exclusive, so this gives 0 to 7. A 0 matches no branch in Update,
			// so the circle keeps its previous colour.
			colorNumber = Random.Range (0, 8);
		}
	}
	public virtual void Update () {
		//color bakset
		if (colorNumber == 1) {
			(emptyCircle.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color (0.29f, 0.38f, 0.42f);
		}
		if (colorNumber == 2) {
			(emptyCircle.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color (0.79f, 0.56f, 0.32f);
		}
		if (colorNumber == 3) {
			(emptyCircle.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color (0.38f, 0.44f, 0.75f);
		}
		if (colorNumber == 4) {
			(emptyCircle.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color (0.5f,0.66f,0.16f);
		}
		if (colorNumber == 5) {
			(emptyCircle.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color (0.37f,0.65f,0.75f);
		}
		if (colorNumber == 6) {
			(emptyCircle.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color (0.67f,0.49f,0.73f);
		}
		if (colorNumber == 7) {
			(emptyCircle.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color (0.52f,0.76f,0.63f);
		}
	}
}
