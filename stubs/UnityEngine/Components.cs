// Stand-in for the Unity engine's sound, animation and physics components. It plays no sound and
// draws nothing: it keeps the state that the game sets and reads.
using System.Collections.Generic;

namespace UnityEngine {

	public class AudioClip : Object {
	}

	public class AudioSource : Component {

		public AudioClip clip;
		public bool isPlaying { get; private set; }
		private bool _Paused;

		public void Play(){
			isPlaying = true;
			_Paused = false;
		}

		public void Pause(){
			_Paused |= isPlaying;
			isPlaying = false;
		}

		/// <summary>
		/// Plays on only a source that Pause stopped.
		/// </summary>
		public void UnPause(){
			isPlaying |= _Paused;
			_Paused = false;
		}

		public void PlayOneShot(AudioClip clip){
		}
	}

	public class Animation : Component {

		private Dictionary<string, AnimationState> _States = new Dictionary<string, AnimationState> ();

		public AnimationState this[string name] {
			get {
				if (!_States.ContainsKey (name)) {
					_States[name] = new AnimationState ();
				}
				return _States[name];
			}
		}
	}

	public class AnimationState {

		public float speed = 1f;
		public float weight = 1f;
		public bool enabled;
	}

	public class Rigidbody : Component {

		public void MovePosition(Vector3 position){
			transform.position = position;
		}
	}

	public class Collision {

		public GameObject gameObject;
	}
}
