// The host's part, which Unity plays in the game: it builds in code the objects of the three scenes
// that the scripts load by name (art is a blank placeholder), loads Menu, then runs the commands
// read from standard input, one a line, until the input ends or the game quits.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Holds the scene builders that Engine.Load calls by name and the one-line command reader, which
/// Main and the tests both drive.
/// </summary>
public static class Program {
	/// <summary>
	/// Set by Every at the start of each scene build, so the scripts wired later in the same
	/// builder point at this scene's fog and camera, not at a previous scene's.
	/// </summary>
	static GameObject fog;
	static Camera view;

	/// <summary>
	/// Scenes must be registered before Load, which looks the name up in Engine.scenes. The loop
	/// tests Engine.quit before reading, so a Quit printed during one command ends the run without
	/// waiting for more input.
	/// </summary>
	public static void Main () {
		Scenes();
		Engine.Load("Menu");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			Command(line);
		}
	}

	/// <summary>
	/// Each key is a name the scripts pass to Application.LoadLevel, so Menu1 builds the store.
	/// Every load runs the builder again and rebuilds the scene from nothing.
	/// </summary>
	public static void Scenes () {
		Engine.scenes["Menu"] = Menu;
		Engine.scenes["Menu1"] = Shop;
		Engine.scenes["GameScene"] = Game;
	}

	/// <summary>
	/// The first word picks the action and the rest, rejoined with single spaces, is its argument,
	/// so "show Main Camera" looks up the object named Main Camera.
	/// </summary>
	public static void Command (string line) {
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		string rest = string.Join(" ", words.Skip(1));
		// Only click and show use this lookup; Find gives null for a name that is missing or
		// inactive in the hierarchy.
		GameObject o = GameObject.Find(rest);
		KeyCode key;
		if (words[0] == "frames") {
			// A count of zero or less runs no frame; a count that is not a number makes int.Parse
			// throw.
			for (int i = int.Parse(rest); i > 0; i--) {
				Engine.Frame();
			}
		} else if (words[0] == "key" && Enum.TryParse(rest, out key)) {
			Engine.Key(key);
		} else if (words[0] == "touch") {
			Engine.Touch(float.Parse(rest));
		} else if (words[0] == "gui") {
			// For one frame, GUI.Button returns true only for the button whose text equals this
			// label exactly.
			Engine.Press(rest);
		} else if (words[0] == "prefs") {
			Console.WriteLine(string.Join(" ", PlayerPrefs.All().Select(pair => pair.Key + "=" + pair.Value)));
		} else if (words[0] == "enter" && words.Length == 3) {
			GameObject trigger = GameObject.Find(words[1]), other = GameObject.Find(words[2]);
			if (trigger == null || other == null) {
				Console.WriteLine("No object " + (trigger == null ? words[1] : words[2]));
			} else {
				Engine.Enter(trigger, other);
			}
		} else if ((words[0] == "click" || words[0] == "show") && o == null) {
			Console.WriteLine("No object " + rest);
		} else if (words[0] == "click") {
			Engine.Click(o);
		} else if (words[0] == "show") {
			Show(o);
		} else {
			Console.WriteLine("Unknown command " + line);
		}
	}

	/// <summary>
	/// Prints each component's type and its public instance fields. An engine object prints as its
	/// name and an array as its length, so a field holding a GameObject shows that object's name. A
	/// null field prints nothing after the equals sign.
	/// </summary>
	static void Show (GameObject o) {
		Console.WriteLine(o.name + " active=" + o.activeSelf);
		foreach (Component c in o.GetComponents<Component>()) {
			string line = "  " + c.GetType().Name;
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				object value = f.GetValue(c);
				line += " " + f.Name + "=" + (value is UnityEngine.Object ? (value as UnityEngine.Object).name : value is Array ? (value as Array).Length + " items" : value);
			}
			Console.WriteLine(line);
		}
	}

	/// <summary>
	/// The GameObject constructor also adds the object to Engine.objects. An inactive parent hides
	/// its children from Find and from the frame's scripts through activeInHierarchy.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject o = new GameObject(name);
		o.transform.parent = parent == null ? null : parent.transform;
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// Every scene starts with this camera and fog. The fog starts fully transparent. Its clips
	/// take alpha from 0 to 1 and from 1 to 0 over one second, and because LandscapeFogOpen is
	/// added first, it is what a bare Play() runs.
	/// </summary>
	static void Every () {
		GameObject camera = Make("Main Camera");
		view = camera.AddComponent<Camera>();
		view.pixelWidth = 800;
		camera.AddComponent<camera>();
		fog = Make("LandscapeFog");
		fog.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		Animation fade = fog.AddComponent<Animation>();
		fade.AddClip("LandscapeFogOpen", 0, 1);
		fade.AddClip("LandscapeFogClosure", 1, 0);
	}

	/// <summary>
	/// The same PlayButton script serves each name passed in, and its WhiteCircle child starts
	/// inactive. The store passes null because its scene has no BestScore object.
	/// </summary>
	static void Button (string name, GameObject bestScore) {
		GameObject o = Make(name);
		o.AddComponent<AudioSource>();
		PlayButton b = o.AddComponent<PlayButton>();
		b.landscapeFog = fog;
		b.whiteCircle = Make("WhiteCircle", o, false);
		b.bestScore = bestScore;
	}

	/// <summary>
	/// Engine.Load sends Awake to these objects in the order they are made, once this builder
	/// returns.
	/// </summary>
	static void Menu () {
		Every();
		GameObject best = Make("BestScore");
		best.AddComponent<TextMesh>();
		best.AddComponent<BestScore>();
		foreach (string name in new[] { "PlayButton", "Rate", "Facebook", "Twitter", "Store", "Exit" }) {
			Button(name, best);
		}
		GameObject sound = Make("SoundButton");
		sound.AddComponent<AudioSource>();
		// Unlike the other buttons' circles, this one stays active and carries a SpriteRenderer;
		// the tests read that renderer's enabled flag.
		GameObject soundCircle = Make("WhiteCircle", sound);
		soundCircle.AddComponent<SpriteRenderer>();
		sound.AddComponent<SoundButton>().whiteCircle = soundCircle;
		GameObject noAds = Make("NoAds");
		noAds.AddComponent<AudioSource>();
		NoADSButton n = noAds.AddComponent<NoADSButton>();
		n.whiteCircle = Make("WhiteCircle", noAds, false);
		// A clip with no alpha values only runs out its one second.
		n.TEXT = Make("Text", noAds).AddComponent<Animation>();
		n.TEXT.AddClip("Text");
		GameObject board = Make("Leaderboard");
		Leaderboard l = board.AddComponent<Leaderboard>();
		l.landscapeFog = fog;
		l.whiteCircle = Make("WhiteCircle", board, false);
		l.bestScore = best;
		GameObject controller = Make("_Controller");
		// Starts disabled; the leaderboard test expects a click on Leaderboard to enable it.
		controller.AddComponent<PlayServiceExample>().enabled = false;
		controller.AddComponent<JSUseExample>();
	}

	static void Shop () {
		Every();
		GameObject balanceText = Make("Balance");
		balanceText.AddComponent<TextMesh>();
		balanceText.AddComponent<balance>();
		// Item i's price text is 50 × i coins. For example, item 2 reads "100 coins", so 140 coins
		// can buy item 2 but not item 3 at 150.
		for (int i = 1; i <= 16; i++) {
			GameObject item = Make("" + i);
			item.AddComponent<Store>();
			GameObject price = Make("Price" + i, item);
			price.AddComponent<TextMesh>().text = 50 * i + " coins";
			price.AddComponent<MeshRenderer>();
			GameObject button = Make("Button", item);
			button.AddComponent<TextMesh>().text = "Buy";
			button.tag = "BUY";
		}
		Button("Menu", null);
	}

	/// <summary>
	/// Two wheels, the second starting inactive, are built with the same parts. The balls, coins
	/// and centre baskets that follow are all wired to the one Scores script.
	/// </summary>
	static void Game () {
		Every();
		GameObject score = Make("Score");
		Scores s = score.AddComponent<Scores>();
		score.AddComponent<GUIText>();
		score.AddComponent<AudioSource>();
		s.landscapeFog = fog;
		GameObject fall = Make("TriggerFallBall");
		FallBall f = fall.AddComponent<FallBall>();
		fall.AddComponent<AudioSource>();
		f.landscapeFog = fog;
		f.score = score;
		for (int w = 1; w <= 2; w++) {
			GameObject wheel = Make("Wheel" + w, null, w == 1);
			GameObject empty = Make("EmptyCircle" + w, wheel);
			CircleRotation r = empty.AddComponent<CircleRotation>();
			r.rotationalSpeed = 1;
			r.arrows = empty.AddComponent<Animation>();
			r.arrows.AddClip("Arrows");
			r.triggerFallBall = fall;
			GameObject color = Make("ColorCircle" + w, wheel);
			color.AddComponent<SpriteRenderer>();
			GameObject trigger = Make("TriggerSemicircle" + w, wheel);
			colorchange c = trigger.AddComponent<colorchange>();
			c.scoreObject = score;
			c.emptyCircle = color;
			// b runs from 1 to 2 for the first wheel and from 3 to 4 for the second, so basket
			// names stay unique.
			for (int b = 2 * w - 1; b <= 2 * w; b++) {
				GameObject basket = Make("Basket" + b, wheel);
				basket.tag = "Basket";
				basket.AddComponent<Collider2D>();
				basket.AddComponent<SpriteRenderer>();
				basket.AddComponent<BasketColor>();
			}
			GameObject match = Make("MatchBasket" + w, wheel);
			match.AddComponent<SpriteRenderer>();
			match.AddComponent<ColorMatching>().emptyCircle = color;
			// Scores keeps only the first wheel's empty circle, while FallBall gets both wheels'
			// circles.
			if (w == 1) {
				s.wheel1 = wheel;
				s.emptyCircle = empty;
				s.triggerSemicircle1 = trigger;
				f.emptyCircle1 = empty;
			} else {
				s.wheel2 = wheel;
				s.triggerSemicircle2 = trigger;
				f.emptyCircle2 = empty;
			}
		}
		foreach (string name in new[] { "Ball1", "Ball2" }) {
			GameObject o = Make(name);
			o.AddComponent<SpriteRenderer>();
			o.AddComponent<Rigidbody2D>();
			o.AddComponent<Collider2D>();
			o.AddComponent<BallsController>().cam = view;
			// One sprite for each of the 16 store items, named Skin1 to Skin16.
			o.AddComponent<ball>().Ball = Enumerable.Range(1, 16).Select(i => new Sprite { name = "Skin" + i }).ToArray();
		}
		s.coinss = Coin<coin>("Coin", new Vector3(0, 1.47f, 0));
		s.coinss2 = Coin<Coin2>("Coin2", new Vector3(0, -1.45f, 0));
		s.coinss3 = Coin<Coin3>("Coin3", new Vector3(3.5f, -1.45f, 0));
		s.basketCenter1 = Make("BasketCenter1").AddComponent<Animation>();
		s.basketCenter1.AddClip("BasketCenter");
		s.basketCenter2 = Make("BasketCenter2", null, false);
		s.basketCenter3 = Make("BasketCenter3").AddComponent<Animation>();
		s.basketCenter3.AddClip("BasketCenter");
		s.basketCenter4 = Make("BasketCenter4", null, false);
	}

	/// <summary>
	/// One coin in the scene, and its copy kept out of it for Scores to instantiate.
	/// </summary>
	static GameObject Coin<T> (string name, Vector3 position) where T : MonoBehaviour, new() {
		// Two identical objects are made. The first stays in the scene. The second is returned
		// after it is taken out of Engine.objects, so Find, Frame and Load's Awake never reach it,
		// and it remains a template for copies.
		GameObject o = null;
		for (int i = 0; i < 2; i++) {
			o = Make(name);
			o.AddComponent<T>();
			o.transform.position = position;
		}
		Engine.objects.Remove(o);
		return o;
	}
}
