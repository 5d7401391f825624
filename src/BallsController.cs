/*
 * Pushes this object's Rigidbody2D sideways each frame from touch and arrow-key input. Every touch
 * and every held key adds its own force, so two touches on the right give +10 on x in one frame,
 * and the total depends on frame rate.
 */
using UnityEngine;

[System.Serializable]
public class BallsController : MonoBehaviour {
	public Camera cam;
	public virtual void Update () {
		// handle multitouch
		Touch[] touches = Input.touches;
		foreach (Touch touch in touches) {
			// right touch
			if (touch.position.x > cam.pixelWidth / 2) {
				(gameObject.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D).AddForce (new Vector2 (5,0));
			}
			// left touch
			if (touch.position.x < cam.pixelWidth / 2) {
				(gameObject.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D).AddForce (new Vector2 (-5,0));
			}
		}

// handle key presses
		if(Input.GetKey(KeyCode.RightArrow) ){
			(gameObject.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D).AddForce (new Vector2 (5,0));
		}
		if(Input.GetKey(KeyCode.LeftArrow) ){
			(gameObject.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D).AddForce (new Vector2 (-5,0));
		}
	}
}
