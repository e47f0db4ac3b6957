// Stand-in for the Unity engine: scenes, loaded by name at the end of the frame.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement {

	public enum LoadSceneMode { Single }

	public struct Scene {
		internal int handle; //0 for a scene that is not loaded.

		public string name { get; internal set; }
		public int buildIndex { get; internal set; }

		public static bool operator ==(Scene a, Scene b) {
			return a.handle == b.handle;
		}

		public static bool operator !=(Scene a, Scene b) {
			return a.handle != b.handle;
		}

		public override bool Equals(object other) {
			return other is Scene scene && scene == this;
		}

		public override int GetHashCode() {
			return handle;
		}
	}

	public static class SceneManager {
		internal static Scene active;
		internal static string pending;
		public static UnityAction<Scene, LoadSceneMode> sceneLoaded; //Called once a loaded scene's objects are awake.

		public static void LoadScene(string sceneName) {
			pending = sceneName;
		}

		public static Scene GetActiveScene() {
			return active;
		}

		public static Scene GetSceneByName(string name) {
			return name == active.name ? active : default(Scene);
		}
	}
}
