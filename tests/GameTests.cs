/*
 * Plays each part of the game through Program.Command, Engine and direct messages, then checks
 * printed output, object state and PlayerPrefs. Engine, PlayerPrefs and Scores hold static state,
 * so the constructor, which runs before each test, clears the saved prefs, the score and the quit
 * flag and reloads Menu. The same shared state is why the assembly attribute turns parallel runs
 * off. Run points Console at a fresh StringWriter, so each call returns only what its own commands
 * printed.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job of the game, played through the example's scenes and commands.
/// </summary>
public class GameTests {
	public GameTests () {
		// Only the in-memory prefs are emptied. They are read from the file just once, so an
		// earlier test's saved file does not come back.
		PlayerPrefs.DeleteAll();
		Scores.score = 0;
		Engine.quit = false;
		Program.Scenes();
		Engine.Load("Menu");
	}

	static string Run (params string[] commands) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach (string command in commands) {
			Program.Command(command);
		}
		return output.ToString();
	}

	/// <summary>
	/// Throws if no active object has the name.
	/// </summary>
	static T Get<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>
	/// The text of the item's Button child: Buy, Use or Using.
	/// </summary>
	static string Label (string item) {
		return GameObject.Find(item).transform.FindChild("Button").GetComponent<TextMesh>().text;
	}

	[Fact]
	public void PlayFadesTheFogInThenLoadsTheGame () {
		// At the stub's 0.02 s step, 40 frames are 0.8 s, still inside the one-second fade, so
		// alpha is under 1. The load comes within the next 20 frames, by 1.2 s.
		Run("click PlayButton", "frames 40");
		Assert.True(Get<SpriteRenderer>("LandscapeFog").color.a < 1);
		Assert.Null(GameObject.Find("BestScore"));
		Assert.Contains("LoadLevel GameScene", Run("frames 20"));
		Assert.NotNull(GameObject.Find("Score"));
	}

	[Fact]
	public void MenuButtonsOpenTheirLinksWithTheScoreLoadTheStoreAndQuit () {
		// The share links carry the static score that is set before Menu is rebuilt.
		Scores.score = 300;
		Engine.Load("Menu");
		string[] lines = Run("click Rate", "click Facebook", "click Twitter").Split('\n');
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.SyvoTor.Basket_Balls", lines);
		Assert.Contains(lines, l => l.StartsWith("OpenURL https://www.facebook.com/dialog/feed?") && l.Contains("scored 300"));
		Assert.Contains(lines, l => l.StartsWith("OpenURL https://twitter.com/intent/tweet?text=Hey i have scored 300"));
		Assert.Equal(1.6666666f, Get<Camera>("Main Camera").aspect);
		Assert.Contains("LoadLevel Menu1", Run("click Store"));
		// The newline keeps "LoadLevel Menu1" from matching.
		Assert.Contains("LoadLevel Menu\n", Run("click Menu"));
		Assert.Contains("Quit", Run("click Exit"));
		Engine.quit = false;
		Assert.Contains("Quit", Run("key Escape"));
	}

	[Fact]
	public void SoundTurnsOffAndOnOnlyAfterItsCooldownAndTheButtonsAreSilentWhileOff () {
		SpriteRenderer circle = GameObject.Find("SoundButton").transform.FindChild("WhiteCircle").GetComponent<SpriteRenderer>();
		Run("click SoundButton");
		Assert.False(circle.enabled);
		// Ten frames, 0.2 s, pass before each later click; the test title names this wait as the
		// cooldown.
		Assert.DoesNotContain("Play SoundButton", Run("frames 10", "click SoundButton"));
		Assert.True(circle.enabled);
		// Reading the file shows that the script called PlayerPrefs.Save, not only SetInt.
		Assert.Contains("SoundBoolean=1", File.ReadAllText("PlayerPrefs.txt"));
		Assert.DoesNotContain("Play Rate", Run("click Rate"));
		Assert.Contains("Play SoundButton", Run("frames 10", "click SoundButton"));
		Assert.False(circle.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("SoundBoolean"));
		Assert.Contains("Play Rate", Run("click Rate"));
	}

	[Fact]
	public void NoAdsShowsItsCircleWhileHeldAndPlaysItsText () {
		GameObject noAds = GameObject.Find("NoAds");
		GameObject circle = noAds.transform.FindChild("WhiteCircle").gameObject;
		// The frame and OnMouseUp are sent by hand instead of through Click, so the circle can be
		// checked while the button is held.
		Engine.Frame(() => noAds.SendMessage("OnMouseDown"));
		Assert.True(circle.activeSelf);
		noAds.SendMessage("OnMouseUp");
		Assert.False(circle.activeSelf);
		Assert.Equal("Text", noAds.transform.FindChild("Text").GetComponent<Animation>().playing);
	}

	[Fact]
	public void LeaderboardSubmitsTheBestScoreAndConnectIsAnswered () {
		PlayerPrefs.SetInt("BestScore", 700);
		Assert.Contains("Submitted score 700", Run("click Leaderboard"));
		Assert.True(Get<PlayServiceExample>("_Controller").enabled);
		// Presses the GUI button labelled Connect for one frame. Only enabled scripts get OnGUI,
		// so this reaches the script only because the Leaderboard click enabled it.
		Assert.Contains("Player Connected Event received", Run("gui Connect"));
	}

	[Fact]
	public void StoreBuysWhatTheCoinsCoverThenUsesIt () {
		// With 140 coins, item 3 at 150 stays Buy. Item 2 at 100 is bought and leaves 40.
		PlayerPrefs.SetInt("coins", 140);
		Run("click Store", "click 3");
		Assert.Equal("Using", Label("1"));
		Assert.Equal("Buy", Label("3"));
		Assert.Equal(140, PlayerPrefs.GetInt("coins"));
		Run("click 2");
		Assert.Equal(40, PlayerPrefs.GetInt("coins"));
		// The balance text ends with a space.
		Assert.Equal("40 ", Get<TextMesh>("Balance").text);
		Assert.False(GameObject.Find("Price2").GetComponent<MeshRenderer>().enabled);
		Assert.Equal("Use", Label("2"));
		Run("click 2");
		Assert.Equal(2, PlayerPrefs.GetInt("use"));
		Assert.Equal(new[] { "Use", "Using", "Buy" }, new[] { "1", "2", "3" }.Select(Label));
	}

	[Fact]
	public void BallsWearTheSkinInUse () {
		PlayerPrefs.SetInt("use", 5);
		Engine.Load("GameScene");
		Run("frames 1");
		Assert.Equal("Skin5", Get<SpriteRenderer>("Ball1").sprite.name);
		Assert.Equal("Skin5", Get<SpriteRenderer>("Ball2").sprite.name);
	}

	[Fact]
	public void ArrowsAndTouchesOnEachHalfPushBothBalls () {
		Engine.Load("GameScene");
		// The stub has no physics, so a velocity keeps whatever the scripts set or add until they
		// change it again.
		Run("key RightArrow");
		Assert.Equal(5, Get<Rigidbody2D>("Ball1").velocity.x);
		Run("touch 100", "touch 100");
		Assert.Equal(-5, Get<Rigidbody2D>("Ball2").velocity.x);
		Run("key LeftArrow", "touch 600", "touch 400");
		Assert.Equal(-5, Get<Rigidbody2D>("Ball1").velocity.x);
		Assert.Equal(-5, Get<Rigidbody2D>("Ball2").velocity.x);
	}

	[Fact]
	public void ABasketScoresAndPicksATargetColourAndTheBestScoreIsKept () {
		Color[] palette = {
			new Color(0.29f, 0.38f, 0.42f), new Color(0.79f, 0.56f, 0.32f), new Color(0.38f, 0.44f, 0.75f), new Color(0.5f, 0.66f, 0.16f),
			new Color(0.37f, 0.65f, 0.75f), new Color(0.67f, 0.49f, 0.73f), new Color(0.52f, 0.76f, 0.63f)
		};
		Engine.Load("GameScene");
		Run("enter TriggerSemicircle1 Basket1", "frames 1");
		Assert.Equal("100", Get<GUIText>("Score").text);
		Assert.Equal(100, PlayerPrefs.GetInt("BestScore"));
		colorchange trigger = Get<colorchange>("TriggerSemicircle1");
		// colorNumber stays 0 until a colour is picked at random, so scoring repeats, at most 30
		// times, until it changes.
		for (int i = 0; i < 30 && trigger.colorNumber == 0; i++) {
			Run("enter TriggerSemicircle1 Basket1");
		}
		Run("frames 1");
		Assert.Equal(palette[trigger.colorNumber - 1], Get<SpriteRenderer>("ColorCircle1").color);
		Assert.Equal(palette[trigger.colorNumber - 1], Get<SpriteRenderer>("MatchBasket1").color);
		PlayerPrefs.SetInt("coins", 5);
		// The test expects the D key to take the coins to 0.
		Run("key D");
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Engine.Load("Menu");
		Run("frames 1");
		Assert.Equal("Best: " + Scores.score, Get<TextMesh>("BestScore").text);
	}

	[Fact]
	public void ATakenCoinIsCountedAndComesBackThreeSecondsLater () {
		Engine.Load("GameScene");
		Run("enter Coin Ball1", "enter Coin2 Ball2", "enter Coin3 Ball1");
		Assert.Equal(3, PlayerPrefs.GetInt("coins"));
		Assert.Null(GameObject.Find("Coin"));
		// 145 frames are 2.9 s and 150 frames are 3 s. The coins come back as copies of the
		// templates that Program.Coin took out of the scene, at the same positions as the
		// originals.
		Run("frames 145");
		Assert.Null(GameObject.Find("Coin(Clone)"));
		Run("frames 5");
		Assert.Equal(new Vector3(0, 1.47f, 0), GameObject.Find("Coin(Clone)").transform.position);
		Assert.Equal(new Vector3(0, -1.45f, 0), GameObject.Find("Coin2(Clone)").transform.position);
		Assert.Equal(new Vector3(3.5f, -1.45f, 0), GameObject.Find("Coin3(Clone)").transform.position);
	}

	[Fact]
	public void TheWheelTurnsAfterTwoSecondsSpeedsUpAndStopsAfterNineBallsWithOneSound () {
		Engine.Load("GameScene");
		CircleRotation wheel = Get<CircleRotation>("EmptyCircle1");
		// 95 frames are 1.9 s with no turn; by 105 frames, 2.1 s, the wheel has turned.
		Run("frames 95");
		Assert.Equal(0, wheel.transform.rotation.eulerAngles.z);
		Run("frames 10");
		Assert.True(wheel.transform.rotation.eulerAngles.z > 0);
		for (int i = 0; i < 5; i++) {
			Run("enter TriggerSemicircle1 Basket1");
		}
		// Five baskets take the speed from 1 to 1.05, compared to three decimals.
		Assert.Equal(1.05, wheel.rotationalSpeed, 3);
		Assert.Equal("Arrows", wheel.arrows.playing);
		string output = "";
		for (int i = 0; i < 9; i++) {
			output += Run("enter TriggerFallBall Ball1");
		}
		output += Run("frames 110");
		Assert.True(wheel.rotationalSpeed <= 0);
		// Exactly one output line is "Play TriggerFallBall", however many balls fell.
		Assert.Single(output.Split('\n'), "Play TriggerFallBall");
	}

	[Fact]
	public void TheFogHidesTheMoveToTwoWheelsAtAThousandAndTheCentreBasketsComeAtFourThousand () {
		Engine.Load("GameScene");
		Run("frames 100");
		// Each basket scores 100, so ten baskets reach 1000.
		for (int i = 0; i < 10; i++) {
			Run("enter TriggerSemicircle1 Basket1");
		}
		Run("frames 20");
		Assert.Equal(0, GameObject.Find("Wheel1").transform.position.x);
		Assert.Null(GameObject.Find("Wheel2"));
		Run("frames 40");
		Assert.Equal(-3.5f, GameObject.Find("Wheel1").transform.position.x);
		Assert.True(GameObject.Find("Wheel2").transform.rotation.eulerAngles.z > 0);
		Assert.Equal("LandscapeFogClosure", Get<Animation>("LandscapeFog").playing);
		Assert.Null(GameObject.Find("BasketCenter2"));
		// Thirty more baskets bring the score to 4000.
		for (int i = 0; i < 30; i++) {
			Run("enter TriggerSemicircle1 Basket1");
		}
		Assert.NotNull(GameObject.Find("BasketCenter2"));
		Assert.NotNull(GameObject.Find("BasketCenter4"));
		Assert.Equal("BasketCenter", Get<Animation>("BasketCenter1").playing);
	}

	[Fact]
	public void NineBallsAndAStoppedWheelEndTheGame () {
		Engine.Load("GameScene");
		Run("enter TriggerSemicircle1 Basket1");
		for (int i = 0; i < 9; i++) {
			Run("enter TriggerFallBall Ball1");
		}
		// At 50 frames, 1 s, the scene still stands. By 110 frames Score is gone and the fog is
		// fading in, and the Menu load follows within 60 more frames.
		Run("frames 50");
		Assert.NotNull(GameObject.Find("Score"));
		Run("frames 60");
		Assert.Null(GameObject.Find("Score"));
		Assert.Equal("LandscapeFogOpen", Get<Animation>("LandscapeFog").playing);
		Assert.Contains("LoadLevel Menu", Run("frames 60"));
		// The single basket's 100 points are saved as the best score.
		Assert.Contains("BestScore=100", File.ReadAllText("PlayerPrefs.txt"));
	}
}
