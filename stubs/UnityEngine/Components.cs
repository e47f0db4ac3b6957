// Stand-in for the Unity engine: sound, animation, lights and renderers. Art and sound are blank
// placeholders; a sound writes its clip's name to standard output.
using System.Collections.Generic;

namespace UnityEngine {

	public class AudioClip : Object {
		public AudioClip(string name) {
			this.name = name;
		}
	}

	public class AudioSource : Behaviour {
		public float volume = 1;

		public void PlayOneShot(AudioClip clip) {
			if(clip != null) {
				System.Console.WriteLine("sound: " + clip.name);
			}
		}
	}

	public class Animator : Behaviour {
		private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetFloat(string name, float value) {
			floats[name] = value;
		}

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}

		public float GetFloat(string name) {
			return floats.GetValueOrDefault(name);
		}

		public bool GetBool(string name) {
			return bools.GetValueOrDefault(name);
		}
	}

	public class Light : Behaviour {
		public float intensity = 1;
	}

	public class Renderer : Component {
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer {
		public Color color = new Color(1, 1, 1);
	}

	public class MeshRenderer : Renderer {
	}

	public class Canvas : Behaviour {
	}
}
