/*
 * Shows the stored coin count every frame, followed by a space.
 */
using UnityEngine;

[System.Serializable]
public class balance : MonoBehaviour {
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		(GetComponent(typeof(TextMesh)) as TextMesh).text = PlayerPrefs.GetInt("coins") + " ";
	}
}
