/*
 * Builds the static table of UI strings that Translate reads, keyed by a two-letter language code,
 * an underscore and a text id, so "EN_level" maps to "Level". Create fills the Spanish and English
 * sets once per process behind the _Created guard, and stores "ES" as the language when none is
 * saved yet. The same thirty text ids exist in both sets, so changing the saved "Language" between
 * ES and EN switches which entries Translate reads without rebuilding the table.
 */
using UnityEngine;
using System.Collections.Generic;

public class Language : MonoBehaviour {

	/// <summary>
	/// Static, so it lives across scene loads; Dictionary.Add throws on a duplicate key, which is
	/// why the body must run only once.
	/// </summary>
	public static Dictionary<string,string> Words = new Dictionary<string, string>();
	/// <summary>
	/// Becomes true only after every Add has succeeded.
	/// </summary>
	public static bool _Created = false;

	public static void Create(){

		// Every Translate calls Create in its Start, so all calls after the first return here.
		if (_Created)
			return;

		// The default language is stored before any Translate reads the "Language" key.
		if (!PlayerPrefs.HasKey ("Language")) {
			PlayerPrefs.SetString("Language","ES");
		}

		//Menu - Intro
		Words.Add ("ES_labyrinth","Laberinto 3D");
		Words.Add ("ES_development","Actualmente en desarrollo");
		Words.Add ("ES_touch", "Toca la pantalla para continuar");
		
		//Menu - Main
		Words.Add ("ES_level","Nivel");
		Words.Add ("ES_pause","Pausa");
		Words.Add ("ES_controls","Controles");
		Words.Add ("ES_continue","Continuar");
		Words.Add ("ES_completed","Nivel completado");
		Words.Add ("ES_completelabyrinth","Completar el laberinto");
		Words.Add ("ES_easy","Facil");
		Words.Add ("ES_medium","Medio");
		Words.Add ("ES_hard","Dificil");
		Words.Add ("ES_easyadvanced","Facil Avanzado");
		Words.Add ("ES_mediumadvanced","Medio Avanzado");
		Words.Add ("ES_hardadvanced","Dificil Avanzado");

		//Menu - Controls
		Words.Add ("ES_playermovement","Movimiento \n Jugador");
		Words.Add ("ES_cameramovement","Movimiento \n Camara");
		Words.Add ("ES_leftscreen","Mitad izquierda de la pantalla");
		Words.Add ("ES_rightscreen","Mitad derecha de la pantalla");
		Words.Add ("ES_leftjoystick","Joystick izquierdo");
		Words.Add ("ES_rightjoystick","Joystick derecho");
		Words.Add ("ES_joysticks","Joysticks");
		Words.Add ("ES_fullscreen", "Pantalla completa");
		Words.Add ("ES_controlsnote","Puedes cambiar esta configuracion en el menu de pausa");

		//Menu - Controls Tutorial
		Words.Add ("ES_movementtutorial","Toca, mueve y manten como un joystick para mover al personaje en cualquier direccion");
		Words.Add ("ES_cameratutorial","Toca la pantalla y mueve la camara al mismo tiempo como si fuera un raton");
		Words.Add ("ES_movementtutorialjoystick","Usa el joystick izquierdo para mover el jugador");
		Words.Add ("ES_cameratutorialjoystick","Usa el joystick dereco para mover la camara");

		//In game - Tutorial Punt
		Words.Add ("ES_starfound", "Estrella encontrada");
		Words.Add ("ES_starexplain", "Puedes encontrar una estrella en cada nivel, es recomendable cogerlas todas para desbloquear futuros niveles");




		//Menu - Intro
		Words.Add ("EN_labyrinth","3D Labyrinth");
		Words.Add ("EN_development","Game under development");
		Words.Add ("EN_touch", "Touch the screen to continue");
		
		//Menu - Main
		Words.Add ("EN_level","Level");
		Words.Add ("EN_pause","Pause");
		Words.Add ("EN_controls","Controls");
		Words.Add ("EN_continue","Continue");
		Words.Add ("EN_completed","Level completed");
		Words.Add ("EN_completelabyrinth","Complete the labyrinth");
		Words.Add ("EN_easy","Easy");
		Words.Add ("EN_medium","Medium");
		Words.Add ("EN_hard","Hard");
		Words.Add ("EN_easyadvanced","Advanced Easy");
		Words.Add ("EN_mediumadvanced","Advanced Medium");
		Words.Add ("EN_hardadvanced","Advanced Hard");
		
		//Menu - Controls
		Words.Add ("EN_playermovement","Player \n Movement");
		Words.Add ("EN_cameramovement","Camera \n Movement");
		Words.Add ("EN_leftscreen","Left half screen");
		Words.Add ("EN_rightscreen","Right half screen");
		Words.Add ("EN_leftjoystick","Left joystick");
		Words.Add ("EN_rightjoystick","Right joystick");
		Words.Add ("EN_joysticks","Joysticks");
		Words.Add ("EN_fullscreen", "Full screen");
		Words.Add ("EN_controlsnote","You can change this setting in the pause menu");

		//Menu - Controls Tutorial
		Words.Add ("EN_movementtutorial","Touch, move and hold like a joystick to move the player in any direction");
		Words.Add ("EN_cameratutorial","Touch the screen and move the camera at same time like a mouse");
		Words.Add ("EN_movementtutorialjoystick","Use left joystick to move the player");
		Words.Add ("EN_cameratutorialjoystick","Use right joystick to move the camera");

		//In game - Tutorial Punt
		Words.Add ("EN_starfound", "Star found");
		Words.Add ("EN_starexplain", "You can find one star for each level, it is recommended to take this star to unlock future levels");

		// Set last, so an exception partway through leaves the guard open.
		_Created = true;
	}

}
