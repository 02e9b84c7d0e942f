// A plain stand-in for the Unity engine, which is not in this repository. It holds only the members
// that the scripts use, plus what a host needs to play Unity's part (new GameObject, AddComponent,
// SendMessage). It draws nothing and plays no sound.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		public string tag;
		public Transform transform = new Transform();
		private List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component component in components) {
				if (component is T found)
					return found;
			}
			return null;
		}

		/// <summary>
		/// Calls the parameterless method of that name, public or private, on each script that has it.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
				if (method != null)
					method.Invoke(component, null);
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class Transform {
		public Vector3 position;

		public void Translate(Vector3 translation) {
			position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up {
			get { return new Vector3(0, 1, 0); }
		}
		public static Vector3 right {
			get { return new Vector3(1, 0, 0); }
		}
		public static Vector3 left {
			get { return new Vector3(-1, 0, 0); }
		}

		public static Vector3 operator *(Vector3 v, float d) {
			return new Vector3(v.x * d, v.y * d, v.z * d);
		}

		/// <summary>
		/// Moves current in a straight line toward target by at most maxDistanceDelta, never past it.
		/// </summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float distance = (float)System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			float step = maxDistanceDelta / distance;
			return new Vector3(current.x + dx * step, current.y + dy * step, current.z + dz * step);
		}
	}

	/// <summary>
	/// Blank placeholder art: only a name, so a host can show which one is up.
	/// </summary>
	public class Sprite {
		public string name;
	}

	/// <summary>
	/// A tint; only its alpha is used here.
	/// </summary>
	public struct Color {
		public float a;
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		// White and opaque, as a new renderer starts.
		public Color color = new Color { a = 1 };
	}

	/// <summary>
	/// Set by the host before each frame.
	/// </summary>
	public static class Time {
		public static float time;
		public static float deltaTime;
	}

	public static class Random {
		private static System.Random random = new System.Random();

		/// <summary>
		/// A whole number from min up to max, max excluded.
		/// </summary>
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			System.Console.Error.WriteLine(message);
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class Collision2D {
		public GameObject gameObject;
	}
}
