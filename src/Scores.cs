/*
 * Keeps the running score as the sum of both colorchange triggers, shows it, saves a new best, and
 * spawns coins on a delay. It also plays score milestones. milestoneArmed is set while the score
 * is between 0 and 200 or between 1000 and 1300. At 1000 the fog hides a layout change that moves
 * the first wheel aside and brings in the second. At 4000 the basket-center animations play.
 */
using UnityEngine;

[System.Serializable]
public class Scores : MonoBehaviour {
	bool milestoneArmed;
	public int bestScore = 0;
	/// <summary>
	/// Static, so PlayButton and CircleRotation read it directly.
	/// </summary>
	public static int score = 0;
	public Animation basketCenter1;
	public GameObject basketCenter2;
	public Animation basketCenter3;
	public GameObject basketCenter4;
	public GameObject triggerSemicircle1;
	public GameObject triggerSemicircle2;
	public GameObject emptyCircle;
	public GameObject landscapeFog;
	public GameObject wheel1;
	public GameObject wheel2;
	public static int col = 0;

	public GameObject coinss;
	public GameObject coinss2;
	public GameObject coinss3;

	public virtual void Start () {
		col = 0;
		bestScore = PlayerPrefs.GetInt ("BestScore");
	}

	/// <summary>
	/// The coin script calls this when a ball takes a coin, so the next coin appears three seconds
	/// later.
	/// </summary>
	public virtual void Coin () {
		Invoke ("CoinIns",3);
		print ("call");
	}
	public virtual void Coin2 () {
		Invoke ("CoinIns2",3);
		print ("call");
	}
	public virtual void Coin3 () {
		Invoke ("CoinIns3",3);
		print ("call");
	}
	public virtual void CoinIns () {
		Instantiate (coinss, new Vector3(0.0f, 1.47f, 0.0f), Quaternion.identity);
	}
	public virtual void CoinIns2 () {
		// Past 1000 the spawn point shifts left, following wheel1, which the 1000 milestone moves
		// to x = -3.5.
		if (score <= 1000) {
			Instantiate (coinss2, new Vector3(0.0f, -1.45f, 0.0f), Quaternion.identity);
		} else {
			Instantiate (coinss2, new Vector3(-3.64f, -1.45f, 0.0f), Quaternion.identity);
		}
	}
	public virtual void CoinIns3 () {
		Instantiate (coinss3, new Vector3(3.5f, -1.45f, 0.0f), Quaternion.identity);
	}

	public virtual void Update () {
		if (col == 1) {
			Coin ();
		}

		if (Input.GetKeyDown (KeyCode.D)) {
			PlayerPrefs.DeleteAll();
		}

		// This runs before the score is recomputed, so it compares the previous frame's total. The
		// bestScore field is not updated here, so each frame above it writes again.
		if (score > bestScore) {
			PlayerPrefs.SetInt ("BestScore", score);
		}
		// Each trigger adds 100 per basket, so the total moves in steps of 100, for example 1100
		// and 1200.
		score = (triggerSemicircle1.GetComponent(typeof(colorchange)) as colorchange).score + (triggerSemicircle2.GetComponent(typeof(colorchange)) as colorchange).score;
		(gameObject.GetComponent(typeof(GUIText)) as GUIText).text = score.ToString ();
			
		if (milestoneArmed) {
			if (score == 1000) {
				landscapeFog.GetComponent<Animation>().Play ("LandscapeFogOpen");
			}
			// Runs on any armed frame where the fog alpha is exactly 1; it then disarms, so the
			// layout change happens once for each arming.
			if ((landscapeFog.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color.a == 1) {
				Vector3 temp = wheel1.transform.position;
				temp.x = -3.5f;
				wheel1.transform.position = temp;
				wheel2.SetActive (true);
				wheel2.transform.rotation = emptyCircle.transform.rotation;
				landscapeFog.GetComponent<Animation>().Play ("LandscapeFogClosure");
				milestoneArmed = false;
			}
		}
		if (score > 0 && score < 200) { 
			milestoneArmed = true;
		}
		if ((score > 1000) && (score < 1300)) { 
			milestoneArmed = true;
		}

		if (milestoneArmed) {
			// Reached only while still armed; after the 1000 change, arming again at 1100 or 1200
			// keeps it set until 4000.
			if (score == 4000) {
				basketCenter1.Play ();
				basketCenter2.SetActive (true);
				basketCenter3.Play ();
				basketCenter4.SetActive (true);
				milestoneArmed = false;
			}
		}
	}
}
