// Stand-in of the game engine (its 4.x API), which is not rebuilt here: the components the scripts
// use, with no drawing, sound or collision detection.
using System;

namespace UnityEngine {

	/// <summary>
	/// Moved by Engine.Frame under the 2D gravity (0, -9.81) times gravityScale.
	/// </summary>
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float gravityScale = 1;
	}

	/// <summary>
	/// Moved by Engine.Frame: gravity if useGravity, and the forces added since the last step.
	/// </summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1;
		public bool useGravity = true;
		internal Vector3 fuerza;

		public Vector3 position {
			get { return transform.position; }
			set { transform.position = value; }
		}

		public void AddForce (Vector3 force) {
			fuerza = fuerza + force;
		}
	}

	public class Renderer : Component {
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class MeshRenderer : Renderer {
		public Material material = new Material ();
	}

	public class Material {
		public Color color;
	}

	public class Sprite : Object {
	}

	public class GUIText : Component {
		public string text;
		public Vector2 pixelOffset;
		public int fontSize;
		public Color color;
	}

	public class GUITexture : Component {
		public Rect pixelInset;
	}

	public class AudioSource : Component {
		/// <summary>
		/// Nothing is heard: a clip lasts half a second of the host's frames from its last Play.
		/// </summary>
		float inicio = float.NegativeInfinity;

		public float time { get { return Time.realtimeSinceStartup - inicio; } }
		public bool isPlaying { get { return time < 0.5f; } }

		public void Play () {
			inicio = Time.realtimeSinceStartup;
		}
	}

	public class Animation : Component {
		/// <summary>
		/// The clip played last.
		/// </summary>
		public string playing;

		public void Play (string animation) {
			playing = animation;
		}
	}

	public class Collider2D : Component {
	}

	public class Collision2D {
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class RequireComponent : Attribute {
		public Type type;

		public RequireComponent (Type requiredComponent) {
			type = requiredComponent;
		}
	}

	public enum WrapMode { Once, Clamp, Loop, PingPong }
}
