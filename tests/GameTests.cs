/*
 * Drives the example's scenes as a player would. Levels load through Application.LoadLevel
 * followed by Host.LoadAsked, and input goes in as Program.Command strings. Checks go through
 * Program.Shown, which sees only active objects, so a null result means the object is hidden or
 * gone. The constructor resets the static state before each test. Helpers such as Play and
 * FinishTutorial chain the menu clicks that lead into a maze.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes through the commands a player types.
/// </summary>
public class GameTests {

	/// <summary>
	/// xUnit creates a new instance for each test, so this reset runs before every one of them.
	/// </summary>
	public GameTests(){
		PlayerPrefs.DeleteAll ();
		// Restoring this flag makes each test's first menu load show the splash and intro again,
		// as the first test expects.
		Menu._FirstExe = true;
		Language._Created = false;
		Language.Words.Clear ();
		Time.timeScale = 1f;
		// LoadAsked calls BuildScene, so the callback has to be set before any load.
		Host.BuildScene = Scenes.Build;
	}

	/// <summary>
	/// Carries out the load at once, building the scene and running its first frame, instead of
	/// waiting for a frame to end.
	/// </summary>
	static void Load(string level){
		Application.LoadLevel (level);
		Host.LoadAsked ();
	}

	static void Run(params string[] commands){
		foreach (string command in commands) {
			Program.Command (command);
		}
	}

	static GameObject Shown(string name){
		return Program.Shown (name);
	}

	static string Text(string name){
		return Shown (name).GetComponent<Text> ().text;
	}

	static float Y(string lift){
		return Shown (lift).transform.FindChild ("____________ ______").position.y;
	}

	/// <summary>
	/// A null control leaves CONTROL as it is, which after the constructor means unset.
	/// </summary>
	static void Play(string level, string control = "SCREEN"){
		if (control != null) {
			PlayerPrefs.SetString ("CONTROL", control);
		}
		Load ("Menu");
		Run ("click StartEasyGame " + level);
	}

	[Fact]
	public void SplashAndIntroLeadToTheMainMenuWithTheStarTotal(){
		PlayerPrefs.SetInt ("Stars", 3);
		Load ("Menu");
		Assert.NotNull (Shown ("PanelSplash"));
		Assert.Null (Shown ("PanelMenu"));
		// The splash outlasts 100 frames but is gone by 130, so it lasts between 2 and 2.6 seconds
		// at 0.02 s a frame.
		Run ("step 100");
		Assert.NotNull (Shown ("PanelSplash"));
		Run ("step 30");
		Assert.Null (Shown ("PanelSplash"));
		Assert.NotNull (Shown ("PanelIntro"));
		Run ("click StartButton");
		Assert.Null (Shown ("PanelIntro"));
		Assert.Equal ("3", Text ("PlayerPoints"));
		// On the second load the menu is shown directly, with no splash or intro.
		Load ("Menu");
		Assert.NotNull (Shown ("PanelMenu"));
		Assert.Null (Shown ("PanelIntro"));
		Assert.Null (Shown ("PanelSplash"));
		Run ("click CloseButton");
		Assert.True (Host.QuitAsked);
	}

	[Fact]
	public void ChosenLanguageTranslatesTheTexts(){
		Load ("Menu");
		// Before any choice the texts are in Spanish.
		Assert.Equal ("Toca la pantalla para continuar", Text ("_touch"));
		Run ("click LanguageSelect");
		Assert.Null (Shown ("PanelMenu"));
		Assert.NotNull (Shown ("PanelIdioma"));
		Run ("click English");
		Assert.Equal ("Level 1", Text ("_level"));
		Assert.Equal ("Easy", Text ("_easy"));
		Run ("click Spanish");
		Assert.Equal ("Nivel 1", Text ("_level"));
	}

	[Fact]
	public void PagerSlidesBetweenTheFirstAndLastPage(){
		Load ("Menu");
		// One slide moves 700, from 1750 to 1050, and 300 frames let SmoothDamp settle.
		Run ("click StartButton", "click SlideRightPanel", "step 300");
		Assert.Equal (1050, Shown ("LevelSlider").transform.localPosition.x);
		Assert.True (Shown ("ArrowLeft").GetComponent<Button> ().interactable);
		// Pages run 1750, 1050, 350, -350, -1050, -1750, so five more slides reach the last page
		// and would overshoot without the clamp.
		for (int i = 0; i < 5; i++) {
			Run ("click SlideRightPanel");
		}
		Run ("step 300");
		Assert.Equal (-1750, Shown ("LevelSlider").transform.localPosition.x);
		Assert.False (Shown ("ArrowRight").GetComponent<Button> ().interactable);
		// Six slides left from -1750 are one more than needed, and the pager stops at 1750.
		for (int i = 0; i < 6; i++) {
			Run ("click SlideLeftPanel");
		}
		Run ("step 300");
		Assert.Equal (1750, Shown ("LevelSlider").transform.localPosition.x);
		Assert.False (Shown ("ArrowLeft").GetComponent<Button> ().interactable);
		Assert.True (Shown ("ArrowRight").GetComponent<Button> ().interactable);
	}

	[Fact]
	public void MenuLoadsTheBannerAndLogsInOnce(){
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		try {
			Load ("Menu");
			Assert.Contains ("Ad banner YOUR_AD_UNIT_ID, 320x50, Top, test devices: TEST_DEVICE_ID_1, TEST_DEVICE_ID_2", log.ToString ());
			Assert.DoesNotContain ("Logged in", log.ToString ());
			Assert.Equal (1f, Time.timeScale);
			// The FB stub reads this variable when Login is called, so the second load logs in and
			// the third finds the user already logged in.
			Environment.SetEnvironmentVariable ("FB_USER_ID", "1234");
			Load ("Menu");
			Assert.Contains ("Logged in. ID: 1234", log.ToString ());
			Assert.Contains ("Ad banner YOUR_AD_UNIT_ID destroyed", log.ToString ());
			Assert.DoesNotContain ("Already logged in", log.ToString ());
			Load ("Menu");
			Assert.Contains ("Already logged in", log.ToString ());
		} finally {
			Environment.SetEnvironmentVariable ("FB_USER_ID", null);
			Console.SetOut (console);
		}
	}

	[Fact]
	public void StartingALevelShowsItsMazeWithTheSavedControls(){
		PlayerPrefs.SetString ("CONTROL", "JOYSTICKS");
		Load ("Menu");
		// The medium button loads "MediumMap" and shows only the maze whose name it is given.
		Run ("click StartMediumGame 1");
		Assert.Equal ("MediumMap", Application.loadedLevelName);
		Assert.NotNull (Shown ("1"));
		Assert.Null (Shown ("Tutorial"));
		Assert.Null (Shown ("PanelControles"));
		Assert.Equal (1f, Time.timeScale);
		// JOYSTICKS gives a rotation speed of 4 and auto-zeroing. The tutorial test shows that
		// SCREEN gives 12 and no auto-zeroing.
		Assert.Equal (4, Shown ("Player").GetComponent<SimpleMouseRotator> ().rotationSpeed);
		Assert.True (Shown ("First Person Camera").GetComponent<SimpleMouseRotator> ().autoZeroVerticalOnMobile);
		Assert.NotNull (Shown ("Dual Stick"));
		Assert.Null (Shown ("Half Screen"));
	}

	[Fact]
	public void TutorialAsksForControlsAndSavesTheChoice(){
		Play ("Tutorial", "JOYSTICKS");
		Assert.NotNull (Shown ("PanelControles"));
		// Time stays stopped until the player picks a control.
		Assert.Equal (0f, Time.timeScale);
		Run ("click ShowControlesJoysticks", "click BackToControlSelector", "click ShowControlesPantalla");
		Assert.Null (Shown ("PanelControles"));
		Run ("click UseControlesPantalla");
		Assert.Null (Shown ("ControlesPantalla"));
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal ("SCREEN", PlayerPrefs.GetString ("CONTROL"));
		Assert.Equal (12, Shown ("First Person Camera").GetComponent<SimpleMouseRotator> ().rotationSpeed);
		Assert.False (Shown ("First Person Camera").GetComponent<SimpleMouseRotator> ().autoZeroVerticalOnMobile);
		Assert.NotNull (Shown ("Half Screen"));
		Assert.Null (Shown ("Dual Stick"));
	}

	[Fact]
	public void PauseResumeRetryAndExit(){
		Play ("1");
		Run ("step 5", "click PauseGame");
		AudioSource lift = Shown ("StartLift").audio;
		float y = Y ("StartLift");
		Assert.Equal (0f, Time.timeScale);
		Assert.NotNull (Shown ("PanelPausa"));
		Assert.False (lift.isPlaying);
		// With timeScale 0 FixedUpdate is skipped and deltaTime is 0, so the car must not move.
		Run ("step 10");
		Assert.Equal (y, Y ("StartLift"));
		Run ("click ResumeGame");
		Assert.Equal (1f, Time.timeScale);
		Assert.Null (Shown ("PanelPausa"));
		Assert.True (lift.isPlaying);
		GameObject player = Shown ("Player");
		Run ("click PauseGame", "click RetryGame");
		// Retry reloads the level, which builds a new Player.
		Assert.NotSame (player, Shown ("Player"));
		Assert.NotNull (Shown ("1"));
		Assert.Equal (1f, Time.timeScale);
		Run ("click PauseGame", "click ExitGame");
		Assert.Equal ("Menu", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void PickingUpTheStarScoresIt(){
		Play ("Tutorial", null);
		// Sends OnCollisionEnter to the Star with the Player-tagged object.
		Run ("touch Star");
		Assert.Null (Shown ("Star"));
		Assert.NotNull (Shown ("UIStar"));
		Assert.NotNull (Shown ("TutorialPuntuacion"));
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (1, Game.Stars);
		Run ("click CloseTutorialPuntuacion");
		Assert.Null (Shown ("TutorialPuntuacion"));
		Assert.Equal (1f, Time.timeScale);
		Play ("2");
		Run ("touch Star");
		// Outside the tutorial no score panel appears and time keeps running.
		Assert.Null (Shown ("TutorialPuntuacion"));
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (1, Game.Stars);
	}

	/// <summary>
	/// Needs the menu to be loaded already. It ends by checking that the exit lift returns to the
	/// menu.
	/// </summary>
	static void FinishTutorial(bool star){
		Run ("click StartEasyGame Tutorial", "click ShowControlesPantalla", "click UseControlesPantalla");
		if (star) {
			Run ("touch Star", "click CloseTutorialPuntuacion");
		}
		Run ("touch Detector");
		Assert.NotNull (Shown ("EndScreen"));
		Assert.Equal (star, Shown ("Extra") != null);
		Assert.Equal (0f, Time.timeScale);
		// After 100 frames the exit lift is closing and its car is at height 0. It takes up to 500
		// more frames to get back to the menu.
		Run ("click CloseEndScreen", "step 100");
		Assert.True (Shown ("ExitLift").animation["Close"].enabled);
		Assert.Equal (0f, Y ("ExitLift"));
		Run ("step 500");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ExitLiftSavesOnlyAnImprovedScore(){
		Load ("Menu");
		FinishTutorial (false);
		// Finishing without the star still scores 1, and the star adds 1 more.
		Assert.Equal ("1", Text ("PlayerPoints"));
		FinishTutorial (true);
		Assert.Equal (2, PlayerPrefs.GetInt ("Tutorial-Stars"));
		Assert.Equal ("2", Text ("PlayerPoints"));
		// A lower result leaves the saved 2 in place.
		FinishTutorial (false);
		Assert.Equal (2, PlayerPrefs.GetInt ("Tutorial-Stars"));
		Assert.Equal ("2", Text ("PlayerPoints"));
	}

	[Fact]
	public void StartLiftRisesThenOpens(){
		Play ("1");
		Run ("step 30");
		// After 30 frames, that is 0.6 s, the car is rising but still below 1.315, and the doors
		// are shut.
		Assert.InRange (Y ("StartLift"), 0.1f, 1.315f);
		Assert.False (Shown ("StartLift").animation["Open"].enabled);
		Run ("step 50");
		float top = Y ("StartLift");
		Assert.True (top > 1.315f);
		Assert.True (Shown ("StartLift").animation["Open"].enabled);
		// Above 1.315 the doors open at speed 0.3, and 50 frames later the car has not moved.
		Assert.Equal (0.3f, Shown ("StartLift").animation["Open"].speed);
		Run ("step 50");
		Assert.Equal (top, Y ("StartLift"));
	}

	[Fact]
	public void HazardsRestartTheLevel(){
		Play ("1");
		Run ("touch Star");
		GameObject player = Shown ("Player");
		Run ("touch Spikes");
		Assert.NotSame (player, Shown ("Player"));
		// Play("1") started through the easy button, which loads "LittleMap". The restart brings
		// back the same maze and the star, and resets the score.
		Assert.Equal ("LittleMap", Application.loadedLevelName);
		Assert.NotNull (Shown ("1"));
		Assert.NotNull (Shown ("Star"));
		Assert.Equal (0, Game.Stars);
		player = Shown ("Player");
		Run ("touch SpinningLog");
		Assert.NotSame (player, Shown ("Player"));
	}

	[Fact]
	public void MovingLogTurnsAtItsEnds(){
		Play ("1");
		float min = 0, max = 0;
		// 250 frames, that is 5 s, must reach both ends, and the log must turn within 0.05 of each
		// end.
		for (int i = 0; i < 250; i++) {
			Run ("step 1");
			float x = Shown ("Tronco").transform.position.x;
			min = Math.Min (min, x);
			max = Math.Max (max, x);
		}
		Assert.InRange (max, 1f, 1.05f);
		Assert.InRange (min, -1.05f, -1f);
	}
}
