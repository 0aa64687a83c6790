// Stand-in for the Unity engine's physics, animation, audio and text components: each keeps what the
// scripts hand it, for the host to read, and does nothing more.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Collider2D : Component { }

	public class BoxCollider2D : Collider2D {
		public Vector2 size;
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
	}

	public class Animator : Component {
		public List<string> triggers = new List<string>();
		// A new list each time, so a copy made by Instantiate keeps its own.
		public void SetTrigger(string name) => triggers = triggers.Append(name).ToList();
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class TextMesh : Component {
		public string text;
	}
}
