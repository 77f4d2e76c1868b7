/*
 * Sets this object's Text to the saved language's string for _Traduction followed by _Extra,
 * building the table first through Create.
 */
using UnityEngine;
using UnityEngine.UI;

public class Translate : MonoBehaviour {

	public string _Traduction;
	public string _Extra;

	// Use this for initialization
	void Start () {

		Language.Create ();

		Traduct ();

	}
	
	public void Traduct(){
		Text TextTranslate = this.transform.GetComponent<Text> ();
		
		string LanguageCode = PlayerPrefs.GetString ("Language");

		// _Traduction includes its underscore, so "_pause" with "EN" reads "EN_pause"; a missing
		// key throws KeyNotFoundException.
		string Traduction = Language.Words[LanguageCode + _Traduction];

		TextTranslate.text = Traduction+_Extra;
	}

}
