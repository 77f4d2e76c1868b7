// Stand-in for the Unity engine's Vector3, with only the members that the game and its stand-ins use.
namespace UnityEngine {

	public struct Vector3 {

		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b){
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b){
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d){
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		/// <summary>
		/// Moves toward target over about smoothTime seconds, one Time.deltaTime at a time, and settles on it.
		/// </summary>
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime){
			currentVelocity = (target - current) * (1 / smoothTime);
			Vector3 next = current + currentVelocity * Time.deltaTime;
			Vector3 rest = target - next;
			if (rest.x * rest.x + rest.y * rest.y + rest.z * rest.z < 0.0001f) {
				currentVelocity = zero;
				return target;
			}
			return next;
		}
	}
}
