/*
 * Gives a sprite a random tint once, at start: one draw picks one of eight outcomes, and seven of
 * them set a fixed colour on its SpriteRenderer.
 */
using UnityEngine;

[System.Serializable]
public class BasketColor : MonoBehaviour {
	/// <summary>
	/// Only Start assigns this, so the tint chosen there lasts for the object's lifetime.
	/// </summary>
	private int colorNumber;
	public virtual void Start () {
		// 0 to 7; a 0 keeps the sprite's own colour.
		colorNumber = Random.Range (0, 8);

		// Same palette as colorchange, so a basket can match a target.
		if (colorNumber == 1) {
			(gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color (0.29f, 0.38f, 0.42f);
		}//circle
		// Every branch tests the same drawn value, so at most one colour is applied, and the
		// three-argument Color constructor leaves alpha at 1.
		if (colorNumber == 2) {
			(gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color (0.79f, 0.56f, 0.32f);
		}
		if (colorNumber == 3) {
			(gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color (0.38f, 0.44f, 0.75f);
		}
		if (colorNumber == 4) {
			(gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color (0.5f,0.66f,0.16f);
		}
		if (colorNumber == 5) {
			(gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color (0.37f,0.65f,0.75f);
		}
		if (colorNumber == 6) {
			(gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color (0.67f,0.49f,0.73f);
		}
		if (colorNumber == 7) {
			(gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color (0.52f,0.76f,0.63f);
		}
	}
}
