/*
 * Holds in-level state that other scripts reach through statics: the chosen level name, the star
 * count and the UI panels found by tag in Start. Start activates the chosen maze under the
 * "Laberintos" object, hides every panel, and then either shows the control selector or applies
 * the saved control scheme. The pause, end, tutorial and control menus freeze play by setting
 * Time.timeScale to 0 and release it with 1. LevelCompleted keeps the best star count per level
 * and a running total in PlayerPrefs, then returns to the menu.
 */
using UnityEngine;
using Facebook;
using UnityEngine.UI;

public class Game : MonoBehaviour {

	public static string Language;

	/// <summary>
	/// Set by Menu before the level scene loads; names the child of "Laberintos" to activate and
	/// prefixes the per-level PlayerPrefs key.
	/// </summary>
	public static string SelectedLevel;

	/// <summary>
	/// Reset to 0 in Start and raised by both GetStar and ShowEndScreen, so reaching the elevator
	/// also counts as one star.
	/// </summary>
	public static int Stars;

	private static GameObject _PanelPausa;
	private static GameObject _TutorialPuntuacion;
	private static GameObject _EndScreen;
	private static GameObject _UIStar;
	private static GameObject _ControlesPantalla;
	private static GameObject _ControlesJoysticks;
	private static GameObject _PanelControles;

	void Start(){
		GameObject.FindWithTag ("Laberintos").transform.FindChild (SelectedLevel).gameObject.SetActive(true);

		Stars = 0;

		_TutorialPuntuacion = GameObject.FindWithTag ("TutorialPuntuacion");
		_EndScreen = GameObject.FindWithTag ("EndScreen");
		_PanelPausa = GameObject.FindWithTag ("PanelPausa");
		_PanelControles = GameObject.FindWithTag ("PanelControles");
		_ControlesPantalla = GameObject.FindWithTag ("ControlesPantalla");
		_ControlesJoysticks = GameObject.FindWithTag ("ControlesJoysticks");
		_UIStar = GameObject.FindWithTag ("UIStar");

		_UIStar.SetActive (false);

		_TutorialPuntuacion.SetActive (false);
		_EndScreen.SetActive (false);
		_PanelPausa.SetActive (false);
		_PanelControles.SetActive (false);
		_ControlesPantalla.SetActive (false);
		_ControlesJoysticks.SetActive (false);

		// A run with no saved choice, or any tutorial run, asks for a scheme; a saved value other
		// than SCREEN or JOYSTICKS enables neither.
		if (!PlayerPrefs.HasKey ("CONTROL") || SelectedLevel == "Tutorial") {
			ShowControlSelector();
		}
		else{
			if(PlayerPrefs.GetString("CONTROL") == "SCREEN"){
				EnableScreenControl();
			}
			if(PlayerPrefs.GetString("CONTROL") == "JOYSTICKS"){
				EnableJoysticksControl();
			}
		}
	}

	public static void PauseSound(){
		// Pauses every AudioSource in the scene; ResumeSound unpauses them all the same way.
		Object[] soundArray = GameObject.FindObjectsOfType(typeof(AudioSource));
		foreach ( AudioSource sound in soundArray ){
			sound.Pause();
		}
	}

	public static void ResumeSound(){
		Object[] soundArray = GameObject.FindObjectsOfType(typeof(AudioSource));
		foreach ( AudioSource sound in soundArray ){
			sound.UnPause();
		}
	}

	public void PauseGame(){
		PauseSound ();
		Time.timeScale = 0f;
		_PanelPausa.SetActive(true);
	}

	public void ResumeGame(){
		ResumeSound ();
		Time.timeScale = 1f;
		_PanelPausa.SetActive(false);
	}

	public void RetryGame(){
		Time.timeScale = 1f;
		Application.LoadLevel(Application.loadedLevelName);
	}

	public void ExitGame(){
		Time.timeScale = 1f;
		Application.LoadLevel("Menu");
	}

	public void ShowControlSelector(){
		// Time stays frozen until UseControlesPantalla or UseControlesJoysticks sets it back to 1.
		Time.timeScale = 0f;
		_PanelPausa.SetActive (false);
		_PanelControles.SetActive (true);
	}

	public void UseControlesPantalla(){
		EnableScreenControl ();
		_ControlesPantalla.SetActive (false);
		Time.timeScale = 1f;
		ResumeSound ();
		PlayerPrefs.SetString("CONTROL", "SCREEN");
	}

	public void UseControlesJoysticks(){
		EnableJoysticksControl ();
		_ControlesJoysticks.SetActive (false);
		Time.timeScale = 1f;
		ResumeSound ();
		PlayerPrefs.SetString("CONTROL", "JOYSTICKS");
	}

	public void ShowControlesPantalla(){
		_ControlesPantalla.SetActive (true);
		_PanelControles.SetActive (false);
	}

	public void ShowControlesJoysticks(){
		_ControlesJoysticks.SetActive (true);
		_PanelControles.SetActive (false);
	}

	public void BackToControlSelector(){
		_PanelControles.SetActive (true);
		_ControlesPantalla.SetActive (false);
		_ControlesJoysticks.SetActive (false);
	}

	public void CloseTutorialPuntuacion(){
		Time.timeScale = 1f;
		_TutorialPuntuacion.SetActive (false);
	}

	public static void ShowEndScreen(){
		Stars++;

		// Since this call adds one star for the elevator, a count of 1 means no star was picked
		// up, and the "Extra" child is hidden.
		if (Stars == 1) {
			_EndScreen.transform.FindChild("Extra").gameObject.SetActive(false);
		}

		Time.timeScale = 0f;
		PauseSound ();
		_EndScreen.SetActive (true);
	}

	public void CloseEndScreen(){
		Time.timeScale = 1f;
		ResumeSound ();
		_EndScreen.SetActive (false);
	}

	/// <summary>
	/// Screen mode uses rotation speed 12 on both the player and its camera, turns off automatic
	/// vertical reset, and shows "Half Screen" instead of "Dual Stick"; the joystick method mirrors
	/// this with speed 4.
	/// </summary>
	private void EnableScreenControl(){
		GameObject.FindWithTag ("Player").GetComponent<SimpleMouseRotator> ().rotationSpeed = 12;
		GameObject.FindWithTag ("Player").transform.FindChild ("Head Joint").
			FindChild ("First Person Camera").GetComponent<SimpleMouseRotator> ().rotationSpeed = 12;
		GameObject.FindWithTag ("Player").transform.FindChild ("Head Joint").
			FindChild ("First Person Camera").GetComponent<SimpleMouseRotator> ().autoZeroVerticalOnMobile = false;

		GameObject.FindWithTag ("MobileControls").transform.FindChild ("Dual Stick").gameObject.SetActive(false);
		GameObject.FindWithTag ("MobileControls").transform.FindChild ("Half Screen").gameObject.SetActive(true);
	}
	
	private void EnableJoysticksControl(){
		GameObject.FindWithTag ("Player").GetComponent<SimpleMouseRotator> ().rotationSpeed = 4;
		GameObject.FindWithTag ("Player").transform.FindChild ("Head Joint").
			FindChild ("First Person Camera").GetComponent<SimpleMouseRotator> ().rotationSpeed = 4;
		GameObject.FindWithTag ("Player").transform.FindChild ("Head Joint").
			FindChild ("First Person Camera").GetComponent<SimpleMouseRotator> ().autoZeroVerticalOnMobile = true;

		GameObject.FindWithTag ("MobileControls").transform.FindChild ("Half Screen").gameObject.SetActive(false);
		GameObject.FindWithTag ("MobileControls").transform.FindChild ("Dual Stick").gameObject.SetActive(true);
	}

	public static void GetStar () {

		// In the tutorial the first star freezes time and shows the explanation panel until
		// CloseTutorialPuntuacion resumes.
		if (SelectedLevel == "Tutorial") {
			_TutorialPuntuacion.SetActive(true);
			Time.timeScale = 0f;
		}

		_UIStar.SetActive (true);

		Stars++;
	}

	public static void LevelCompleted(){

		int Points = Stars;
		// GetInt gives 0 for a level never saved. With old 1 and new 2, the level key becomes 2
		// and the total rises by 1; an equal or lower count changes nothing.
		int OldPoints = PlayerPrefs.GetInt(SelectedLevel + "-Stars");
		if(Points > OldPoints){
			int StarsTotal = PlayerPrefs.GetInt("Stars");
			int NewPoints = Points - OldPoints;
			
			PlayerPrefs.SetInt(SelectedLevel + "-Stars", Points);
			PlayerPrefs.SetInt("Stars", StarsTotal + NewPoints);
		}

		Application.LoadLevel ("Menu");
	}

}
