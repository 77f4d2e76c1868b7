using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the game on a console: loads the scene "Menu", then takes one command a
/// line (click, touch, step, show) until the input ends or the game quits.
/// </summary>
public static class Program {

	public static void Main(){
		Host.BuildScene = Scenes.Build;
		Application.LoadLevel ("Menu");
		Host.LoadAsked ();
		string line;
		while (!Host.QuitAsked && (line = Console.ReadLine ()) != null) {
			Command (line);
		}
	}

	public static void Command(string line){
		string[] words = line.Split (' ');
		string argument = words.Length > 2 ? words[2] : null;
		switch (words[0]) {
		case "click":
			Shown ("Controller").SendMessage (words[1], argument);
			break;
		case "touch":
			Shown (words[1])?.SendMessage ("OnCollisionEnter", new Collision { gameObject = GameObject.FindWithTag ("Player") });
			break;
		case "step":
			for (int i = int.Parse (words[1]); i > 0; i--) {
				Host.Frame ();
			}
			break;
		case "show":
			Console.WriteLine (Application.loadedLevelName + ", timeScale " + Time.timeScale);
			Show (null, "");
			break;
		default:
			Console.WriteLine ("Unknown command: " + line);
			break;
		}
		Host.LoadAsked ();
	}

	/// <summary>
	/// The active object of that name, or null.
	/// </summary>
	public static GameObject Shown(string name){
		return Host.Objects.Find (o => o.name == name && o.activeInHierarchy);
	}

	static void Show(Transform parent, string indent){
		foreach (GameObject o in Host.Objects) {
			if (o.transform.parent != parent || !o.activeSelf) {
				continue;
			}
			string line = indent + o.name;
			if (o.GetComponent<Text> () != null) {
				line += " \"" + o.GetComponent<Text> ().text + "\"";
			}
			if (o.GetComponent<Button> () != null) {
				line += o.GetComponent<Button> ().interactable ? " (enabled)" : " (disabled)";
			}
			if (o.GetComponent<SimpleMouseRotator> () != null) {
				line += " rotationSpeed " + o.GetComponent<SimpleMouseRotator> ().rotationSpeed;
			}
			Vector3 p = o.transform.position;
			if (p.x != 0 || p.y != 0 || p.z != 0) {
				line += " at (" + p.x + ", " + p.y + ", " + p.z + ")";
			}
			Console.WriteLine (line);
			Show (o.transform, indent + "  ");
		}
	}
}
