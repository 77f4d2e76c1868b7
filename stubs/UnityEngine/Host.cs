// Stand-in for Unity's own part as host: it holds the loaded scene's objects, runs a frame and
// carries out Application.LoadLevel. The program that hosts the game sets BuildScene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Host {

		public static List<GameObject> Objects = new List<GameObject> ();
		public static Action<string> BuildScene;
		public static bool QuitAsked;
		internal static string _Loading;

		/// <summary>
		/// Start once on each active behaviour that has not started, also on those that a Start
		/// shows, then FixedUpdate (not while time is stopped), then Update; a level asked for is
		/// loaded after the frame.
		/// </summary>
		public static void Frame(){
			for (List<MonoBehaviour> starting = Live (false); starting.Count > 0; starting = Live (false)) {
				foreach (MonoBehaviour b in starting) {
					b._Started = true;
					Call (b, "Start", null);
				}
			}
			List<MonoBehaviour> started = Live (true);
			if (Time.timeScale != 0) {
				foreach (MonoBehaviour b in started) {
					Call (b, "FixedUpdate", null);
				}
			}
			foreach (MonoBehaviour b in started) {
				Call (b, "Update", null);
			}
			LoadAsked ();
		}

		/// <summary>
		/// Loads the level that Application.LoadLevel asked for, if any: calls OnDestroy on the started
		/// behaviours, clears the scene, builds the new one and runs its first frame.
		/// </summary>
		public static void LoadAsked(){
			string level = _Loading;
			if (level == null) {
				return;
			}
			_Loading = null;
			foreach (MonoBehaviour b in Live (true)) {
				Call (b, "OnDestroy", null);
			}
			Objects.Clear ();
			Application.loadedLevelName = level;
			BuildScene (level);
			Frame ();
		}

		internal static void Call(MonoBehaviour b, string method, object value){
			MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) {
				m.Invoke (b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : new object[] { value }, null);
			}
		}

		static List<MonoBehaviour> Live(bool started){
			List<MonoBehaviour> live = new List<MonoBehaviour> ();
			foreach (GameObject o in Objects) {
				foreach (Component c in o._Components) {
					if (c is MonoBehaviour b && b.enabled && o.activeInHierarchy && b._Started == started) {
						live.Add (b);
					}
				}
			}
			return live;
		}
	}
}
