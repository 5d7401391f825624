using UnityEngine;

[System.Serializable]
public class ColorMatching : MonoBehaviour {
	public GameObject emptyCircle;
	/// <summary>
	/// Copies the colour every frame, so the basket always matches the target circle.
	/// </summary>
	//color basket
	public virtual void Update () {
		(gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = (emptyCircle.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
	}
}
