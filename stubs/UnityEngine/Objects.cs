// Stand-in of the game engine (its 4.x API), which is not rebuilt here: the objects, components and
// transforms that the scripts use. Engine.Frame runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// A copy of the object with copies of its components, placed there, entering the scene.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copia = new GameObject (original.name);
			copia.components.Clear ();
			foreach (Component c in ((GameObject)original).components) {
				Component nuevo = (Component)c.MemberwiseClone ();
				nuevo.gameObject = copia;
				nuevo.started = false;
				copia.components.Add (nuevo);
			}
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			return copia;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		/// <summary>
		/// Calls the component's own method of that name, private too, with the value if it takes one.
		/// </summary>
		internal void Call (string methodName, object value = null) {
			MethodInfo metodo = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (metodo != null)
				metodo.Invoke (this, metodo.GetParameters ().Length == 0 ? null : new object[] { value });
		}
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume (routine);
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform { get { return GetComponent<Transform> (); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type) {
			foreach (RequireComponent requerido in type.GetCustomAttributes (typeof(RequireComponent), true))
				if (GetComponent (requerido.type) == null)
					AddComponent (requerido.type);
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return (T)GetComponent (typeof(T));
		}

		public Component GetComponent (Type type) {
			return components.Find (type.IsInstanceOfType);
		}

		public void SendMessage (string methodName, object value) {
			foreach (Component c in components.ToArray ())
				c.Call (methodName, value);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Vector3 right { get { return rotation * new Vector3 (1, 0, 0); } }
		public Vector3 up { get { return rotation * new Vector3 (0, 1, 0); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate (Vector3 translation) {
			position = position + rotation * translation;
		}

		/// <summary>
		/// Turns by these Euler angles, in degrees, about the object's own axes.
		/// </summary>
		public void Rotate (Vector3 eulerAngles) {
			rotation = rotation * Quaternion.Euler (eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}
	}
}
