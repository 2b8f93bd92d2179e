// A stand-in for the game engine, written for this project: the scene, its frames, input and physics queries.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// The engine's own part: every GameObject made, and the frame that runs them.
	/// </summary>
	public static class Engine {

		public const float FrameTime = 0.02f;
		public static readonly List<GameObject> Objects = new List<GameObject>();
		private static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>();
		private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		public static void Clear() {
			Objects.Clear();
			awoken.Clear();
			started.Clear();
			Input.Clear();
		}

		/// <summary>
		/// Awake, then Start, on each behaviour that has not had it; Update on the behaviours of active
		/// objects; then moves rigidbodies and walking agents, and clears the frame's input.
		/// </summary>
		public static void Frame() {
			List<MonoBehaviour> behaviours = Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach(MonoBehaviour behaviour in behaviours.Where(awoken.Add).ToList()) {
				Call(behaviour, "Awake");
			}
			foreach(MonoBehaviour behaviour in behaviours.Where(started.Add).ToList()) {
				Call(behaviour, "Start");
			}
			foreach(MonoBehaviour behaviour in behaviours.Where(b => b.gameObject.active)) {
				Call(behaviour, "Update");
			}
			foreach(GameObject o in Objects.Where(o => o.active)) {
				Transform transform = o.transform;
				Rigidbody body = o.rigidbody;
				if(body != null) {
					Vector3 p = transform.position;
					transform.position = new Vector3(p.x + body.velocity.x * FrameTime, p.y + body.velocity.y * FrameTime, p.z + body.velocity.z * FrameTime);
				}
				NavMeshAgent agent = o.GetComponent<NavMeshAgent>();
				if(agent != null && agent.walking && !agent.stopped) {
					Vector3 p = transform.position;
					float dx = agent.destination.x - p.x, dy = agent.destination.y - p.y, dz = agent.destination.z - p.z;
					float distance = Vector3.Distance(p, agent.destination);
					if(distance > 0) {
						float step = Math.Min(1, agent.speed * FrameTime / distance);
						transform.position = new Vector3(p.x + dx * step, p.y + dy * step, p.z + dz * step);
						transform.eulerAngles = new Vector3(0, (float)(Math.Atan2(dx, dz) * 180 / Math.PI), 0);
					}
				}
			}
			Input.EndFrame();
		}

		private static void Call(MonoBehaviour behaviour, string name) {
			MethodInfo method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	/// <summary>
	/// The mouse buttons; the host presses and releases them before a frame.
	/// </summary>
	public static class Input {

		private static readonly bool[] held = new bool[3];
		private static readonly bool[] down = new bool[3];
		private static readonly bool[] up = new bool[3];

		public static void SetMouseButton(int button, bool pressed) {
			if(held[button] != pressed) {
				held[button] = pressed;
				(pressed ? down : up)[button] = true;
			}
		}

		public static bool GetMouseButtonDown(int button) {
			return down[button];
		}

		public static bool GetMouseButtonUp(int button) {
			return up[button];
		}

		internal static void EndFrame() {
			Array.Clear(down);
			Array.Clear(up);
		}

		internal static void Clear() {
			EndFrame();
			Array.Clear(held);
		}
	}

	/// <summary>
	/// What a ray or segment struck.
	/// </summary>
	public struct RaycastHit {

		public Collider collider;
	}

	/// <summary>
	/// Ray and segment queries against the colliders of active objects.
	/// </summary>
	public static class Physics {

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			return Cast(origin, direction, float.PositiveInfinity, out hitInfo);
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo) {
			return Cast(start, new Vector3(end.x - start.x, end.y - start.y, end.z - start.z), 1, out hitInfo);
		}

		/// <summary>
		/// Finds the nearest collider along origin + t * direction for t up to maxT; a collider that
		/// holds the origin is not hit.
		/// </summary>
		private static bool Cast(Vector3 origin, Vector3 direction, float maxT, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach(GameObject o in Engine.Objects.Where(o => o.active)) {
				Collider box = o.collider;
				if(box == null || box.Contains(origin)) {
					continue;
				}
				float enter = 0, leave = float.PositiveInfinity;
				for(int axis = 0; axis < 3; axis++) {
					float low = box.transform.position[axis] - box.size[axis] / 2 - origin[axis];
					float high = low + box.size[axis];
					if(direction[axis] == 0) {
						if(low > 0 || high < 0) {
							leave = -1;
						}
						continue;
					}
					float t1 = low / direction[axis], t2 = high / direction[axis];
					enter = Math.Max(enter, Math.Min(t1, t2));
					leave = Math.Min(leave, Math.Max(t1, t2));
				}
				if(enter <= leave && enter <= maxT && enter < nearest) {
					nearest = enter;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
