// A stand-in for the game engine, written for this project: the objects and components the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// The base of every engine object.
	/// </summary>
	public class Object {

		/// <summary>
		/// Makes a new object in the scene with copies of the original's components, placed at the
		/// given position and rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.active = source.active;
			copy.components.Clear();
			foreach(Component component in source.components) {
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	/// <summary>
	/// A named object in the scene that holds components.
	/// </summary>
	public class GameObject : Object {

		public string name;
		public bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach(Component component in components) {
				if(component is T found) {
					return found;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// A part of a GameObject.
	/// </summary>
	public class Component : Object {

		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public override string ToString() {
			return gameObject.name;
		}
	}

	/// <summary>
	/// A script; the engine calls its Awake, Start and Update by name.
	/// </summary>
	public class MonoBehaviour : Component {

		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Position and rotation of a GameObject in the world.
	/// </summary>
	public class Transform : Component {

		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.FromEuler(value); }
		}

		/// <summary>
		/// World up turned by the rotation.
		/// </summary>
		public Vector3 up { get { return rotation.Up(); } }
	}

	/// <summary>
	/// A box of the given size centred on its object, aligned with the world axes.
	/// </summary>
	public class Collider : Component {

		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Contains(Vector3 point) {
			for(int axis = 0; axis < 3; axis++) {
				if(Math.Abs(point[axis] - transform.position[axis]) > size[axis] / 2) {
					return false;
				}
			}
			return true;
		}
	}

	/// <summary>
	/// How a force is applied.
	/// </summary>
	public enum ForceMode {
		Impulse
	}

	/// <summary>
	/// A body that the engine moves by its velocity each frame.
	/// </summary>
	public class Rigidbody : Component {

		public Vector3 velocity;
		public float mass = 1;

		/// <summary>
		/// An impulse changes the velocity by force / mass.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode) {
			velocity = new Vector3(velocity.x + force.x / mass, velocity.y + force.y / mass, velocity.z + force.z / mass);
		}
	}

	/// <summary>
	/// Walks its object straight toward a destination at its speed.
	/// </summary>
	public class NavMeshAgent : Component {

		public float speed = 3.5f;
		internal Vector3 destination;
		internal bool walking;
		internal bool stopped;

		public void SetDestination(Vector3 target) {
			destination = target;
			walking = true;
		}

		/// <summary>
		/// Holds the agent still until Resume; a new destination does not move it.
		/// </summary>
		public void Stop() {
			stopped = true;
		}

		public void Resume() {
			stopped = false;
		}
	}

	/// <summary>
	/// Holds the animation parameters that scripts set.
	/// </summary>
	public class Animator : Component {

		private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) {
			floats[name] = value;
		}

		public float GetFloat(string name) {
			return floats.TryGetValue(name, out float value) ? value : 0;
		}
	}
}
