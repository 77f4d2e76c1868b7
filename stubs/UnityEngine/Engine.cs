// Stand-in for the Unity engine's static services: time, saved preferences, level loading and the log.
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {

		public static float timeScale = 1f;

		/// <summary>
		/// 50 frames a second, scaled by timeScale.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	/// <summary>
	/// Keeps its values in memory for the run.
	/// </summary>
	public static class PlayerPrefs {

		private static Dictionary<string, object> _Values = new Dictionary<string, object> ();

		public static bool HasKey(string key){
			return _Values.ContainsKey (key);
		}

		public static string GetString(string key){
			return _Values.ContainsKey (key) ? (string)_Values[key] : "";
		}

		public static void SetString(string key, string value){
			_Values[key] = value;
		}

		public static int GetInt(string key){
			return _Values.ContainsKey (key) ? (int)_Values[key] : 0;
		}

		public static void SetInt(string key, int value){
			_Values[key] = value;
		}

		public static void DeleteAll(){
			_Values.Clear ();
		}
	}

	public static class Application {

		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Takes effect after the frame or command that asked for it; see Host.
		/// </summary>
		public static void LoadLevel(string name){
			Host._Loading = name;
		}

		public static void Quit(){
			Host.QuitAsked = true;
		}
	}

	public static class Debug {

		public static void Log(object message){
			System.Console.WriteLine (message);
		}
	}
}
