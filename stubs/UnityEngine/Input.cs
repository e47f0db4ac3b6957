// Stand-in for the Unity engine: keys, time, the log, quitting and the ambient light.
using System.Collections.Generic;

namespace UnityEngine {

	public enum KeyCode { E, V, W, A, S, D, UpArrow, DownArrow, LeftArrow, RightArrow, Escape }

	//The host says which keys are held in each frame (EngineHost.Hold).
	public static class Input {
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> up = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) {
			return down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key) {
			return up.Contains(key);
		}

		public static float GetAxis(string axisName) {
			if(axisName == "Horizontal") {
				return Axis(KeyCode.D, KeyCode.RightArrow) - Axis(KeyCode.A, KeyCode.LeftArrow);
			}
			return Axis(KeyCode.W, KeyCode.UpArrow) - Axis(KeyCode.S, KeyCode.DownArrow);
		}

		private static float Axis(KeyCode key, KeyCode arrow) {
			return held.Contains(key) || held.Contains(arrow) ? 1 : 0;
		}
	}

	public static class Time {
		public static float timeScale { get; set; } = 1;
		public static float deltaTime { get { return EngineHost.frameTime * timeScale; } }
	}

	public static class Debug {
		public static void Log(object message) {
			System.Console.WriteLine(message);
		}
	}

	public static class Application {
		public static void Quit() {
			EngineHost.quit = true;
		}
	}

	public static class RenderSettings {
		public static Color ambientLight { get; set; }
	}
}
