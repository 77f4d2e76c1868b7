/*
 * Runs the main menu scene: it initialises the Facebook SDK and logs in, requests a top banner ad,
 * and switches between the splash, intro, language and level panels found by tag. A static flag
 * shows the intro only the first time the scene loads in a process; later loads go straight to the
 * level menu. Each frame the level slider eases toward _NextPosition, and the arrow buttons move
 * that target 700 units per page across six pages. Level buttons store the chosen maze in
 * Game.SelectedLevel before loading the map scene for that difficulty.
 */
using UnityEngine;
using Facebook;
using GoogleMobileAds.Api;
using UnityEngine.UI;
using NativeDialogModes;

public class Menu : MonoBehaviour {

	private GameObject _PanelMenu;
	private GameObject _PanelIntro;
	private GameObject _PanelLanguage;
	private GameObject _PanelSplash;
	private GameObject _Slider;
	private BannerView _Banner;

	private bool _InMainMenu;
	private int _SplashCount;

	/// <summary>
	/// Target for page 1; the first slide right moves x from 1750 to 1050, and page 6 sits at
	/// -1750.
	/// </summary>
	private Vector3 _NextPosition = new Vector3 (1750, -55, 0f);
	private Vector3 _Velocity= Vector3.zero;
	private float _SmoothTime = 0.3f;
	/// <summary>
	/// Counts from 1 and stays between 1 and _MaxPages because both slide methods return at the
	/// ends.
	/// </summary>
	private short _ActualPage = 1;
	private short _MaxPages = 6;

	/// <summary>
	/// Static, so it outlives scene reloads; Start clears it after the first run.
	/// </summary>
	public static bool _FirstExe = true;
	
	private bool _SplashImage = true;

	void SetInit() {
		Debug.Log ("SetInit");
		enabled = true; // "enabled" is a property inherited from MonoBehaviour
		// Logged into Facebook?
		if (FB.IsLoggedIn) {
			Debug.Log ("Already logged in");
			OnLoggedIn();
		}
		
		if (!FB.IsLoggedIn) {
			// Asks for email and publish_actions permissions; LoginCallback checks IsLoggedIn
			// again because the login may be cancelled or fail.
			FB.Login ("email,publish_actions", LoginCallback);
		}

	}
	
	/// <summary>
	/// The SDK calls this when its own UI hides or shows the game, and time is frozen while the
	/// game is hidden.
	/// </summary>
	void OnHideUnity(bool isGameShown)	{

		Debug.Log ("OnHideUnity");

		if ( ! isGameShown)	{
			// pause the game - we will need to hide
			Time.timeScale = 0;
		} else {
			// start the game back up - we're getting focus again
			Time.timeScale = 1;
		}
		
	}
	
	
	void LoginCallback(FBResult result) {
		Debug.Log ("LoginCallback");
		if (FB.IsLoggedIn) {
			OnLoggedIn();
		}
	}

	void OnLoggedIn() {
		Debug.Log ("Logged in. ID: " + FB.UserId);
	}

	void Start(){
		FB.Init (SetInit, OnHideUnity);
		_Banner = new BannerView(
			"YOUR_AD_UNIT_ID",
			AdSize.Banner,
			AdPosition.Top);
		AdRequest request = new AdRequest.Builder().AddTestDevice("TEST_DEVICE_ID_1").AddTestDevice("TEST_DEVICE_ID_2").Build();

		// Load the banner with the request.
		_Banner.LoadAd(request);

		_Slider = GameObject.FindWithTag ("LevelSlider");
		_PanelMenu = GameObject.FindWithTag ("PanelMenu");
		_PanelLanguage = GameObject.FindWithTag ("PanelIdioma");
		_PanelIntro = GameObject.FindWithTag ("PanelIntro");
		_PanelSplash = GameObject.FindWithTag ("PanelSplash");

		// The slider starts on page 1, so going left is disabled.
		_PanelMenu.transform.FindChild ("ArrowLeft").GetComponent<Button>().interactable = false;
		_PanelMenu.transform.FindChild ("PlayerPoints").GetComponent<Text> ().text = PlayerPrefs.GetInt ("Stars").ToString ();

		_PanelLanguage.SetActive (false);
	
		if (_FirstExe) {
			_PanelMenu.SetActive(false);
			_FirstExe=false;
		} else {

			_PanelSplash.SetActive(false);
			_PanelIntro.SetActive (false);
			_InMainMenu=true;
		}

	}
	
	/// <summary>
	/// Each load of the scene creates a new banner in Start, so this one is released when the menu
	/// object goes away.
	/// </summary>
	void OnDestroy(){
		_Banner.Destroy ();
	}

	void Update(){
		// Post-increment means the splash hides on the 122nd frame; the count is per frame, so its
		// duration depends on frame rate.
		if (_SplashImage && _SplashCount++ > 120) {
			_PanelSplash.SetActive (false);
			_SplashImage = false;
		}
		if (_InMainMenu) {
			// SmoothDamp eases the slider toward the target over about 0.3 s, keeping its speed in
			// _Velocity between frames.
			_Slider.transform.localPosition = Vector3.SmoothDamp (_Slider.transform.localPosition, _NextPosition, ref _Velocity, _SmoothTime);
		}
	}

	public void StartButton(){
		_PanelMenu.SetActive (true);
		
		_PanelIntro.SetActive (false);
		
		_InMainMenu = true;
	}

	public void LanguageSelect(){
		_PanelMenu.SetActive (false);
		_PanelLanguage.SetActive (true);
	}
	
	/// <summary>
	/// Reloading the menu reruns every Translate, which reads the new language.
	/// </summary>
	public void Spanish(){
		PlayerPrefs.SetString ("Language", "ES");
		Application.LoadLevel ("Menu");
	}
	
	public void English(){
		PlayerPrefs.SetString ("Language", "EN");
		Application.LoadLevel ("Menu");
	}

	/// <summary>
	/// The three start methods differ only in scene: LittleMap, MediumMap or BigMap.
	/// </summary>
	public void StartEasyGame(string Laberynth){
		Game.SelectedLevel = Laberynth;
		Application.LoadLevel ("LittleMap");
	}

	public void StartMediumGame(string Laberynth){
		Game.SelectedLevel = Laberynth;
		Application.LoadLevel ("MediumMap");
	}		
	
	public void StartHardGame(string Laberynth){
		Game.SelectedLevel = Laberynth;
		Application.LoadLevel ("BigMap");
	}

	public void CloseButton(){
		Application.Quit();
	}

	public void SlideRightPanel(){

		// At the last page nothing moves, so the target cannot go past page 6.
		if (_ActualPage == _MaxPages) {
			return;
		}

		_PanelMenu.transform.FindChild ("ArrowLeft").GetComponent<Button>().interactable = true;

		_ActualPage++;

		_NextPosition = new Vector3(_NextPosition.x-700,-50,0);

		if (_ActualPage == _MaxPages) {
			_PanelMenu.transform.FindChild ("ArrowRight").GetComponent<Button>().interactable = false;
		}
	}

	public void SlideLeftPanel(){
		
		if (_ActualPage == 1) {
			return;
		}

		_PanelMenu.transform.FindChild ("ArrowRight").GetComponent<Button>().interactable = true;

		_ActualPage--;

		// Mirrors SlideRightPanel: x grows by 700 and the right arrow is enabled again.
		_NextPosition = new Vector3(_NextPosition.x+700,-50,0);

		if (_ActualPage == 1) {
			_PanelMenu.transform.FindChild ("ArrowLeft").GetComponent<Button>().interactable = false;
		}
	}
}
