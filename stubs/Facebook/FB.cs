// Stand-in for the Facebook SDK's sign-in: no network. Login logs in as the user id in the
// environment variable FB_USER_ID, or stays logged out where none is set.
using System;

namespace Facebook {

	public class FBResult {
	}

	public static class FB {

		private static Action<bool> _OnHideUnity;

		public static string UserId { get; private set; }

		public static bool IsLoggedIn { get { return !string.IsNullOrEmpty (UserId); } }

		public static void Init(Action onInitComplete, Action<bool> onHideUnity){
			_OnHideUnity = onHideUnity;
			onInitComplete ();
		}

		/// <summary>
		/// Hides the game behind the login overlay and shows it again, then answers the callback.
		/// </summary>
		public static void Login(string scope, Action<FBResult> callback){
			_OnHideUnity (false);
			_OnHideUnity (true);
			UserId = Environment.GetEnvironmentVariable ("FB_USER_ID");
			callback (new FBResult ());
		}
	}
}
