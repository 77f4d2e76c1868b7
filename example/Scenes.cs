/*
 * Builds the objects of a loaded level when the host calls its BuildScene callback. "Menu" gets
 * the splash, intro, language and level-pager panels with a Controller holding Menu. Any other
 * level name gets the same map: three hidden mazes, the player, the touch controls and the overlay
 * panels, with a Controller holding Game. Every object goes through Make, and a new GameObject
 * appends itself to Host.Objects. Host.Frame visits behaviours in that list order, so the
 * Controller's Start runs after the Starts of everything built before it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects, with the tags, names, components and inspector values that the
/// game's code looks up, the controller last.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Only the exact name "Menu" gives the menu, so the tests' "MediumMap" and "LittleMap" both
	/// build this same map.
	/// </summary>
	public static void Build(string level){
		if (level == "Menu") {
			BuildMenu ();
		} else {
			BuildMap ();
		}
	}

	static void BuildMenu(){
		// The first page sits at x 1750. The pager test sees 1050 after one slide right and -1750
		// on the last page.
		Make ("LevelSlider", null, "LevelSlider").transform.localPosition = new Vector3 (1750, -55, 0);
		GameObject menu = Make ("PanelMenu", null, "PanelMenu");
		Make ("ArrowLeft", menu).AddComponent<Button> ();
		Make ("ArrowRight", menu).AddComponent<Button> ();
		Make ("PlayerPoints", menu).AddComponent<Text> ();
		// The language test expects this label to read "Level 1" and "Nivel 1".
		Text ("_level", menu)._Extra = " 1";
		Text ("_easy", menu);
		Text ("_labyrinth", Make ("PanelIdioma", null, "PanelIdioma"));
		Text ("_touch", Make ("PanelIntro", null, "PanelIntro"));
		Make ("PanelSplash", null, "PanelSplash");
		Make ("Controller").AddComponent<Menu> ();
	}

	static void BuildMap(){
		GameObject mazes = Make ("Laberintos", null, "Laberintos");
		foreach (string name in new[] { "Tutorial", "1", "2" }) {
			GameObject maze = Make (name, mazes);
			// With activeSelf false, activeInHierarchy is false for the maze and every child under
			// it, so Shown, FindWithTag and Host.Frame all skip it until it is activated.
			maze.SetActive (false);
			Lift ("StartLift", maze, Ascensor.Type.Start);
			// Touching this Detector is what ends a level in the tests.
			Make ("Detector", Lift ("ExitLift", maze, Ascensor.Type.End)).AddComponent<AscensorDetector> ();
			Make ("Star", maze).AddComponent<Star> ().Sound = new AudioClip ();
			// AddComponent returns the new component, and its gameObject puts the Animation on the
			// same Spikes object.
			Make ("Spikes", maze).AddComponent<PlacaPinchos> ().gameObject.AddComponent<Animation> ();
			Make ("SpinningLog", maze).AddComponent<TroncoCollider> ();
			GameObject log = Make ("MovingLog", maze);
			TroncoPinchos moving = log.AddComponent<TroncoPinchos> ();
			// The ends lie one unit either side of the log, and the moving-log test expects
			// Tronco's x to swing between about -1 and 1.
			moving.Inicio = Make ("Inicio", log).transform;
			moving.Inicio.localPosition = new Vector3 (1, 0, 0);
			moving.Fin = Make ("Fin", log).transform;
			moving.Fin.localPosition = new Vector3 (-1, 0, 0);
			moving.Tronco = Make ("Tronco", log);
			moving.Tronco.AddComponent<Rigidbody> ();
			moving._Eje = TroncoPinchos.Eje.X;
		}
		// Program's touch command uses FindWithTag("Player") as the collision's gameObject, so
		// this tag must stay on the player.
		GameObject player = Make ("Player", null, "Player");
		player.AddComponent<AudioSource> ();
		player.AddComponent<SimpleMouseRotator> ();
		player.AddComponent<Death> ();
		// The camera lies two levels under the player, and its rotator is the one whose settings
		// the control tests check.
		Make ("First Person Camera", Make ("Head Joint", player)).AddComponent<SimpleMouseRotator> ();
		GameObject controls = Make ("MobileControls", null, "MobileControls");
		Make ("Dual Stick", controls);
		Make ("Half Screen", controls);
		Text ("_starfound", Make ("TutorialPuntuacion", null, "TutorialPuntuacion"));
		GameObject end = Make ("EndScreen", null, "EndScreen");
		Make ("Extra", end);
		Text ("_completed", end);
		Text ("_pause", Make ("PanelPausa", null, "PanelPausa"));
		// Each of these objects is tagged with its own name.
		foreach (string tag in new[] { "PanelControles", "ControlesPantalla", "ControlesJoysticks", "UIStar" }) {
			Make (tag, null, tag);
		}
		Make ("Controller").AddComponent<Game> ();
	}

	/// <summary>
	/// A lift whose car, the child that Ascensor looks up by name, stands below the height 1.315.
	/// </summary>
	static GameObject Lift(string name, GameObject maze, Ascensor.Type type){
		GameObject lift = Make (name, maze);
		lift.AddComponent<Animation> ();
		lift.AddComponent<AudioSource> ();
		Ascensor ascensor = lift.AddComponent<Ascensor> ();
		ascensor._Type = type;
		ascensor._OpenDoor = new AudioClip ();
		ascensor._CloseDoor = new AudioClip ();
		ascensor._Running = new AudioClip ();
		// The car's world y is what the lift tests read.
		Make ("____________ ______", lift).AddComponent<Rigidbody> ();
		return lift;
	}

	/// <summary>
	/// The key serves as both the object's name and the translation key, so tests find a text by
	/// its key.
	/// </summary>
	static Translate Text(string key, GameObject parent){
		GameObject text = Make (key, parent);
		text.AddComponent<Text> ();
		Translate translate = text.AddComponent<Translate> ();
		translate._Traduction = key;
		return translate;
	}

	/// <summary>
	/// Because construction registers the object in Host.Objects, the order of Make calls fixes the
	/// order in which Host and the lookups visit objects. A position set after parenting is
	/// relative to the parent.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged"){
		GameObject made = new GameObject (name);
		made.tag = tag;
		if (parent != null) {
			made.transform.parent = parent.transform;
		}
		return made;
	}
}
