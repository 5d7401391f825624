/*
 * Counts the two balls by name as they enter the trigger and ends the round for a side once its
 * count is nine and that side's basket has stopped. The round ends by opening the fog, hiding the
 * score, and, once the fog is fully opaque, saving preferences and loading the menu scene.
 */
using UnityEngine;

[System.Serializable]
public class FallBall : MonoBehaviour {

	public int numberOfBalls1;
	public int numberOfBalls2;
	public GameObject emptyCircle1;
	public GameObject emptyCircle2;
	public GameObject landscapeFog;
	public GameObject score;

	public virtual void OnTriggerEnter2D (Collider2D collider) {
		if (collider.gameObject.name == "Ball1") {
			numberOfBalls1++;
		}
		if (collider.gameObject.name == "Ball2") {
			numberOfBalls2++;
		}
	}

	public virtual void Update () {
		// The equality test holds only while the count is exactly nine.
		if (numberOfBalls1 == 9 && (emptyCircle1.GetComponent(typeof(CircleRotation)) as CircleRotation).rotationalSpeed <= 0) {
			landscapeFog.GetComponent<Animation>().Play ("LandscapeFogOpen");
			score.SetActive(false);
			// The animation is started again every frame; only the fog reaching full alpha moves
			// on to the menu.
			if(landscapeFog.GetComponent<SpriteRenderer> ().color.a >= 1){
				PlayerPrefs.Save ();
				Application.LoadLevel ("Menu");
			}
		}
		if (numberOfBalls2 == 9 && (emptyCircle2.GetComponent(typeof(CircleRotation)) as CircleRotation).rotationalSpeed <= 0) {

			landscapeFog.GetComponent<Animation>().Play ("LandscapeFogOpen");
			score.SetActive(false);
			if(landscapeFog.GetComponent<SpriteRenderer> ().color.a >= 1){
				PlayerPrefs.Save ();
				Application.LoadLevel ("Menu");
			}
		}
	}
}
