/*
 * One press handler shared by several menu buttons, which picks its action from the object's name.
 * Each press plays the click sound when sound is on and shows the highlight circle. The play
 * button only starts the fog; Update then loads the game scene once the fog is opaque.
 */
using UnityEngine;

[System.Serializable]
public class PlayButton : MonoBehaviour {
	public static string Link = "https://play.google.com/store/apps/details?id=com.SyvoTor.Basket_Balls";
	public static string ImageLink = "http://i.imgur.com/O1ErfjD.png";
	public static string Name = "Basket Balls";
	public static string Caption = " ";
	/// <summary>
	/// Static, so the score is read once, when the class is first initialised.
	/// </summary>
	public static string Description = "Hey i have scored " + Scores.score + " in Basket Balls.Click here to play it.";
	public GameObject landscapeFog;
	public GameObject whiteCircle;
	public GameObject bestScore;
	public string shareUrl;
	public virtual void Awake () {
		// Built on Awake, so it carries the score as it stood when the scene loaded.
		shareUrl = "https://twitter.com/intent/tweet?text=Hey i have scored " + Scores.score + " in Basket Balls! . Click here to play it.&url=" + Link;
	}
	public string AppId = "YOUR_FACEBOOK_APP_ID";
	public string shareUrlf = "https://www.facebook.com/dialog/feed?_path=feed&app_id=YOUR_FACEBOOK_APP_ID&link="+Link+ "&picture="+ImageLink+"&name=" + Name + "&caption=" + Caption + "&description=" + Description+"&redirect_uri=https%3A%2F%2Fwww.facebook.com";

	public virtual void OnMouseDown () {		
		if (PlayerPrefs.GetInt ("SoundBoolean") == 0) {
			gameObject.GetComponent<AudioSource> ().Play ();
		}
		
		whiteCircle.SetActive (true);
		if (transform.name == "PlayButton") {
			bestScore.SetActive(false);
			landscapeFog.GetComponent<Animation>().Play ("LandscapeFogOpen");

		}
		if (transform.name == "Rate") {
			Application.OpenURL(Link);
		}
		if (transform.name == "Facebook") {
			// Rebuilt on each press so the shared text uses the current score instead of the one
			// from class initialisation.
			Description = "Hey i have scored " + Scores.score + " in Basket Balls.Click here to get it on your andoid.";
			shareUrlf = "https://www.facebook.com/dialog/feed?_path=feed&app_id=YOUR_FACEBOOK_APP_ID&link="+Link+ "&picture="+ImageLink+"&name=" + Name + "&caption=" + Caption + "&description=" + Description+"&redirect_uri=https%3A%2F%2Fwww.facebook.com";
			shareUrlf.Replace(" ", "%20%");
			Application.OpenURL(shareUrlf);
		}
		if (transform.name == "Twitter") {
			Application.OpenURL(shareUrl);
		}
		if (transform.name == "Menu") {
			Application.LoadLevel ("Menu");
		}
		if (transform.name == "Store") {
			Application.LoadLevel ("Menu1");
		}
		if (transform.name == "Exit") {
			Application.Quit ();
		}
	}
	public virtual void Update () {
		// This check does not look at the button name: any of these buttons whose circle is
		// showing loads the game scene once the fog is opaque.
		if (whiteCircle.activeSelf) {
			if (landscapeFog.GetComponent<SpriteRenderer>().color.a >= 1) {
				Application.LoadLevel ("GameScene");
			}
		}
	}
}
