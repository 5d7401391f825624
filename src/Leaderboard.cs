/*
 * On click, shows the white circle, enables PlayServiceExample on the object named _Controller,
 * then calls its static submitScore.
 */
using UnityEngine;

public class Leaderboard : MonoBehaviour
{
    public GameObject landscapeFog;
    public GameObject whiteCircle;
    public GameObject bestScore;

	void Start ()
    {     
	}
	
	void OnMouseDown()
    {
        whiteCircle.SetActive(true);
        GameObject.Find("_Controller").GetComponent<PlayServiceExample>().enabled = true;   
        PlayServiceExample.submitScore();

	}
}
