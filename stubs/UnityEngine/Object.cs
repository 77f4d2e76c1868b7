// Stand-in for the Unity engine: objects, components and the scene graph, with only the members
// that the game and its example call.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {

		public string name;

		/// <summary>
		/// Removes the object and everything under it at once, and the cast makes a component
		/// argument throw. Unity instead destroys after the current update loop and also accepts
		/// components.
		/// </summary>
		public static void Destroy(Object obj){
			Transform gone = ((GameObject)obj).transform;
			Host.Objects.RemoveAll (o => o.transform.IsChildOf (gone));
		}

		public static Object[] FindObjectsOfType(Type type){
			List<Object> found = new List<Object> ();
			foreach (GameObject o in Host.Objects) {
				if (o.activeInHierarchy) {
					found.AddRange (o._Components.FindAll (type.IsInstanceOfType));
				}
			}
			return found.ToArray ();
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {

		public bool enabled = true;
		internal bool _Started;
	}

	public class GameObject : Object {

		public string tag = "Untagged";
		internal List<Component> _Components = new List<Component> ();

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.Objects.Add (this);
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; } = true;
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		/// <summary>
		/// An object under an inactive parent is not active.
		/// </summary>
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value){
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component {
			return (T)_Components.Find (c => c is T);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			_Components.Add (component);
			return component;
		}

		/// <summary>
		/// Finds only active objects.
		/// </summary>
		public static GameObject FindWithTag(string tag){
			return Host.Objects.Find (o => o.tag == tag && o.activeInHierarchy);
		}

		/// <summary>
		/// Calls the named method, private ones too, on each MonoBehaviour of this object.
		/// </summary>
		public void SendMessage(string methodName, object value = null){
			// A method that no behaviour has is skipped silently, whereas Unity by default logs an
			// error when nothing receives the message.
			foreach (Component c in _Components.ToArray ()) {
				if (c is MonoBehaviour b) {
					Host.Call (b, methodName, value);
				}
			}
		}
	}

	public class Transform : Component {

		/// <summary>
		/// This is a plain field, so setting it keeps localPosition and the world position shifts.
		/// Unity's parent setter keeps the world position instead.
		/// </summary>
		public Transform parent;
		public Vector3 localPosition;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>
		/// A direct child by name, inactive ones too.
		/// </summary>
		public Transform FindChild(string name){
			GameObject child = Host.Objects.Find (o => o.transform.parent == this && o.name == name);
			return child == null ? null : child.transform;
		}

		public void Translate(float x, float y, float z){
			localPosition = localPosition + new Vector3 (x, y, z);
		}

		/// <summary>
		/// Turns the object by angle degrees about the unit axis through point.
		/// </summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle){
			double radians = angle * Math.PI / 180;
			float cos = (float)Math.Cos (radians), sin = (float)Math.Sin (radians);
			Vector3 v = position - point;
			float dot = axis.x * v.x + axis.y * v.y + axis.z * v.z;
			Vector3 cross = new Vector3 (axis.y * v.z - axis.z * v.y, axis.z * v.x - axis.x * v.z, axis.x * v.y - axis.y * v.x);
			position = point + v * cos + cross * sin + axis * (dot * (1 - cos));
		}

		public bool IsChildOf(Transform ancestor){
			return this == ancestor || (parent != null && parent.IsChildOf (ancestor));
		}
	}
}
