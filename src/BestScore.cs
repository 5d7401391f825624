/*
 * Loads the stored best score once, then writes it as "Best: N" every frame.
 */
using UnityEngine;

[System.Serializable]
public class BestScore : MonoBehaviour {
	public int bestScore = 0;
	public virtual void Start () {
		// A missing key reads as 0.
		bestScore = PlayerPrefs.GetInt ("BestScore");
	}
	public virtual void Update () {
		(gameObject.GetComponent(typeof(TextMesh)) as TextMesh).text = "Best: " + bestScore;
	}
}
