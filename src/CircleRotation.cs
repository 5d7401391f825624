/*
 * Spins the basket after a start delay and speeds it up at each 500-point step. When the linked
 * FallBall counts nine of either ball, it slows the spin to zero; FallBall waits for that zero to
 * end the round.
 */
using UnityEngine;

[System.Serializable]
public class CircleRotation : MonoBehaviour {
	public GameObject triggerFallBall;
	public Animation arrows;
	public float rotationalSpeed;
	public float time = 2;
	public GameObject score;
	public int boost = 500;
	private bool stopSoundPending = true;

	//rotati basket
	public virtual void Update () {
		// The countdown keeps going below zero, so the check after it stays true from then on.
		time -= Time.deltaTime;
		if (time <= 0) {
			// Degrees per frame, so the spin rate depends on frame rate.
			transform.Rotate (0, 0,rotationalSpeed);
		}
		// With boost starting at 500, the steps come at 500, 1000, 1500 and so on; each raises the
		// speed by 0.05.
		if (Scores.score >= boost) {
			rotationalSpeed += 0.05f;
			arrows.Play();
			boost += 500;
		}
		// Both counts are checked, so when both are at nine the speed drops by 0.02 per frame.
		if ((triggerFallBall.GetComponent(typeof(FallBall)) as FallBall)
            .numberOfBalls1 == 9 && rotationalSpeed > 0){

			// The flag lets the stop sound play only once per scene.
			if(stopSoundPending)
			{
				// A stored value of 0 means sound is on.
				if (PlayerPrefs.GetInt("SoundBoolean") == 0){
					triggerFallBall.GetComponent<AudioSource> ().Play ();
				}
				stopSoundPending = false;
			}

			rotationalSpeed -= 0.01f;
		}
		if ((triggerFallBall.GetComponent(typeof(FallBall)) as FallBall)
            .numberOfBalls2 == 9 && rotationalSpeed > 0){
			if(stopSoundPending)
			{
				if (PlayerPrefs.GetInt("SoundBoolean") == 0){
					triggerFallBall.GetComponent<AudioSource> ().Play ();
				}
				stopSoundPending = false;
			}
			rotationalSpeed -= 0.01f;
		}
	}
}
