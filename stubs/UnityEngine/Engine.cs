// Stand-in of the game engine (its 4.x API), which is not rebuilt here: time, input, the application
// and the frame loop. A host builds its objects, registers its levels in Engine.levels and calls
// Engine.Frame once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public enum KeyCode { A, D, R, S, W, Space, Escape }

	public static class Time {
		/// <summary>
		/// The frame's time times timeScale.
		/// </summary>
		public static float deltaTime;
		public static float timeScale = 1;
		/// <summary>
		/// Scaled time since the host started.
		/// </summary>
		public static float time;
		/// <summary>
		/// Unscaled time since the host started.
		/// </summary>
		public static float realtimeSinceStartup;
	}

	public static class Input {
		internal static HashSet<KeyCode> pulsadas = new HashSet<KeyCode> ();
		internal static HashSet<KeyCode> anteriores = new HashSet<KeyCode> ();
		public static int touchCount;
		internal static int toquesAnteriores;

		public static bool GetKey (KeyCode key) {
			return pulsadas.Contains (key);
		}

		public static bool GetKeyDown (KeyCode key) {
			return pulsadas.Contains (key) && !anteriores.Contains (key);
		}

		public static bool GetKeyUp (KeyCode key) {
			return anteriores.Contains (key) && !pulsadas.Contains (key);
		}

		/// <summary>
		/// A touch began in this frame when none was held in the one before.
		/// </summary>
		public static Touch GetTouch (int index) {
			return new Touch { phase = toquesAnteriores == 0 ? TouchPhase.Began : TouchPhase.Stationary };
		}
	}

	public enum TouchPhase { Began, Stationary }

	public struct Touch {
		public TouchPhase phase;
	}

	public static class Application {
		/// <summary>
		/// Set once Quit has been called; the host ends then.
		/// </summary>
		public static bool quitCalled;
		public static string persistentDataPath = Directory.CreateDirectory (Path.Combine (
			Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "Assembly-CSharp")).FullName;

		public static void Quit () {
			quitCalled = true;
		}

		/// <summary>
		/// At the end of the frame every object goes and the level's loader builds it again.
		/// </summary>
		public static void LoadLevel (string name) {
			Engine.nivelPendiente = name;
		}
	}

	public static class Screen {
		public static int width = 1920;
		public static int height = 1080;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Engine {
		/// <summary>
		/// The scene. An object that the host takes out stays as a prefab to instantiate.
		/// </summary>
		public static List<GameObject> objects = new List<GameObject> ();
		/// <summary>
		/// The host's loader of each level, for Application.LoadLevel.
		/// </summary>
		public static Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		internal static string nivelPendiente;
		static List<KeyValuePair<float, IEnumerator>> corrutinas = new List<KeyValuePair<float, IEnumerator>> ();

		/// <summary>
		/// Runs one frame of that many seconds, with these keys held, in the engine's order.
		/// </summary>
		public static void Frame (float seconds, params KeyCode[] held) {
			Input.anteriores = Input.pulsadas;
			Input.pulsadas = new HashSet<KeyCode> (held);
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += seconds;
			foreach (Component c in Componentes ()) {
				if (!c.started) {
					c.started = true;
					c.Call ("Start");
				}
			}
			if (Time.timeScale > 0) {
				foreach (Component c in Componentes ())
					c.Call ("FixedUpdate");
				Fisica (Time.deltaTime);
			}
			foreach (Component c in Componentes ())
				c.Call ("Update");
			foreach (KeyValuePair<float, IEnumerator> espera in corrutinas.ToArray ()) {
				if (Time.time >= espera.Key) {
					corrutinas.Remove (espera);
					Resume (espera.Value);
				}
			}
			if (nivelPendiente != null) {
				string nivel = nivelPendiente;
				Vaciar ();
				levels [nivel] ();
			}
			Input.toquesAnteriores = Input.touchCount;
		}

		/// <summary>
		/// Empties the scene and sets time, input and the application back as they start.
		/// </summary>
		public static void Reset () {
			Vaciar ();
			levels.Clear ();
			Input.pulsadas.Clear ();
			Input.touchCount = Input.toquesAnteriores = 0;
			Time.timeScale = 1;
			Application.quitCalled = false;
		}

		static void Vaciar () {
			objects.Clear ();
			corrutinas.Clear ();
			nivelPendiente = null;
		}

		/// <summary>
		/// Runs the coroutine up to its next yield; a WaitForSeconds holds it that long in scaled time.
		/// </summary>
		internal static void Resume (IEnumerator routine) {
			if (routine.MoveNext ()) {
				WaitForSeconds espera = routine.Current as WaitForSeconds;
				corrutinas.Add (new KeyValuePair<float, IEnumerator> (Time.time + (espera == null ? 0 : espera.seconds), routine));
			}
		}

		static List<Component> Componentes () {
			List<Component> lista = new List<Component> ();
			foreach (GameObject o in objects.ToArray ())
				lista.AddRange (o.components);
			return lista;
		}

		static void Fisica (float dt) {
			foreach (GameObject o in objects) {
				Rigidbody2D cuerpo2D = o.rigidbody2D;
				if (cuerpo2D != null) {
					cuerpo2D.velocity.y -= 9.81f * cuerpo2D.gravityScale * dt;
					o.transform.position = o.transform.position + new Vector3 (cuerpo2D.velocity.x, cuerpo2D.velocity.y, 0) * dt;
				}
				Rigidbody cuerpo = o.rigidbody;
				if (cuerpo != null) {
					cuerpo.velocity = cuerpo.velocity + cuerpo.fuerza * (dt / cuerpo.mass) + new Vector3 (0, cuerpo.useGravity ? -9.81f : 0, 0) * dt;
					cuerpo.fuerza = new Vector3 ();
					cuerpo.position = cuerpo.position + cuerpo.velocity * dt;
				}
			}
		}
	}
}
