using UnityEngine;

[System.Serializable]
public class p : MonoBehaviour {
	public GameObject landscapeFog;
	public GameObject whiteCircle;

	public virtual void Awake() {
	}

	/// <summary>
	/// Button action is chosen by this object's name, so renaming "PlayButton" or "Menu" silently
	/// disables it; a SoundBoolean of 0, also the default when unset, means sound on.
	/// </summary>
	public virtual void OnMouseDown() {
		//Присоединяем звук к кнопкам
		if (PlayerPrefs.GetInt ("SoundBoolean")==0) { gameObject.GetComponent<AudioSource>().Play (); }
		//делаем конкретные действия при определенных кнопках
		whiteCircle.SetActive (true); //меняем управление анимации объекта белого круга
		//открытие начала полигона
		if (transform.name=="PlayButton") { landscapeFog.GetComponent<Animation>().Play ("LandscapeFogOpen"); }
		if (transform.name=="Menu") { Application.LoadLevel ("Menu"); }
	}

	public virtual void Update() {
		// The active circle marks that a button was pressed; the scene loads only once the fog's
		// alpha reaches 1.
		if (whiteCircle.activeSelf) { //меняем цвет спрайта тумана, и как только он ставновится непрозрачным, запускаем сцену
			if (landscapeFog.GetComponent<SpriteRenderer>().color.a >= 1) {
				Application.LoadLevel ("GameScene");
			}
		}
	}
}
