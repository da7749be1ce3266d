// Stand-in for the Unity engine's physics, rendering, sound and animation parts. None of them is
// simulated: each holds what the scripts set or read, so the host and the tests can see it.
using System.Collections.Generic;

namespace UnityEngine {

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public bool isKinematic;
		// The sum of the forces added, kept instead of moving the body.
		public Vector2 force;

		public void AddForce (Vector2 force) {
			this.force += force;
		}
	}

	public class Collider2D : Behaviour {
		public Bounds bounds {
			get {
				BoxCollider2D box = this as BoxCollider2D;
				return new Bounds (transform.position, box ? (Vector3)box.size : Vector3.zero);
			}
		}
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1f, 1f);
	}

	public class Collision2D {
		public GameObject gameObject;
		public Collider2D collider;
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public class SpriteRenderer : Renderer {
	}

	public class Material : Object {
		Dictionary<string, Color> colors = new Dictionary<string, Color> ();

		public void SetColor (string name, Color value) {
			colors [name] = value;
		}

		public Color GetColor (string name) {
			Color value;
			return colors.TryGetValue (name, out value) ? value : Color.white;
		}
	}

	public class Sprite : Object {
	}

	public class Camera : Behaviour {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool mute, loop;
		// The clips played once, in order.
		public List<AudioClip> one_shots = new List<AudioClip> ();
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip, float volumeScale = 1f) {
			one_shots.Add (clip);
		}
	}

	public class RuntimeAnimatorController : Object {
	}

	public class Animator : Behaviour {
		public RuntimeAnimatorController runtimeAnimatorController;
		// The parameters as set; a trigger stays set.
		public Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			bools [name] = value;
		}

		public bool GetBool (string name) {
			bool value;
			return bools.TryGetValue (name, out value) && value;
		}

		public void SetTrigger (string name) {
			bools [name] = true;
		}
	}
}
