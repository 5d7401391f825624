/*
 * Forces a 5:3 aspect ratio on Awake, and quits when Escape is held.
 */
using UnityEngine;

[System.Serializable]
public class camera : MonoBehaviour {
	public virtual void Awake () {
		GetComponent<Camera>().aspect = 1.6666666f;
	}
	public virtual void Update () {
		if(Input.GetKey(KeyCode.Escape)) {
			Application.Quit ();
		}
	}
}
