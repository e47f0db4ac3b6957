// The start: the engine host's part. It loads TitleScene, turns typed lines into held keys, frames
// and button clicks, and prints the screen after each line.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {

	public static int Main() {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Start("TitleScene");
		Run(1);
		Console.Write(Screen());
		string line;
		while(!EngineHost.quit && (line = Console.ReadLine()) != null) {
			Type(line);
			if(!EngineHost.quit) {
				Console.Write(Screen());
			}
		}
		return 0;
	}

	//One typed line: "KEY [KEY...] [N]", "wait N" or "click NAME".
	public static void Type(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0) {
			return;
		}
		if(words[0] == "wait") {
			EngineHost.Hold();
			Run(int.Parse(words[1]));
		} else if(words[0] == "click") {
			Click(words[1]);
		} else {
			int frames;
			bool counted = int.TryParse(words[words.Length - 1], out frames);
			EngineHost.Hold(words.Take(counted ? words.Length - 1 : words.Length).Select(w => Enum.Parse<KeyCode>(w)).ToArray());
			Run(counted ? frames : 1);
		}
	}

	static void Run(int frames) {
		for(int i = 0; i < frames && !EngineHost.quit; i++) {
			EngineHost.Frame();
		}
	}

	//The named button takes the click if it is pressable; the screen is printed a frame later, when a scene it loads has started.
	static void Click(string name) {
		GameObject target = GameObject.Find(name);
		Button button = target == null ? null : target.GetComponent<Button>();
		EngineHost.Hold();
		if(Pressable(button)) {
			button.onClick.Invoke();
		}
		Run(2);
	}

	public static string Screen() {
		StringBuilder screen = new StringBuilder("[" + SceneManager.GetActiveScene().name + "]\n");
		foreach(Text text in EngineHost.All<Text>().Where(t => t.enabled && t.text != string.Empty && Shown(t.gameObject))) {
			screen.Append(text.gameObject.name + ": " + text.text + "\n");
		}
		GameObject bar = GameObject.Find("LightBar");
		if(bar != null) {
			screen.Append("LightBar: " + (Shown(bar) ? bar.GetComponent<Slider>().value.ToString() : "hidden") + "\n");
		}
		foreach(GameObject image in new[] { "KeyImage", "RelicImage" }.Select(GameObject.Find).Where(o => o != null)) {
			Image picture = image.GetComponent<Image>();
			screen.Append(image.name + ": " + (picture.enabled && Shown(image) ? ColorName(picture.color) : "hidden") + "\n");
		}
		string[] buttons = EngineHost.All<Button>().Where(Pressable).Select(b => b.gameObject.name).ToArray();
		if(buttons.Length > 0) {
			screen.Append("Buttons: " + string.Join(", ", buttons) + "\n");
		}
		return screen.Append("Objects: " + string.Join(", ", EngineHost.objects.Where(o => CanvasOf(o) == null).Select(Describe)) + "\n").ToString();
	}

	static string Describe(GameObject o) {
		SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
		string colour = sprite == null ? "white" : ColorName(sprite.color);
		return o.name + " (" + o.transform.position.x.ToString("0.##") + ", " + o.transform.position.y.ToString("0.##") + ")" + (colour == "white" ? "" : " " + colour);
	}

	static string ColorName(Color c) {
		if(c.r >= 1 && c.g >= 1 && c.b >= 1) {
			return "white";
		}
		if(c.r == 0 && c.g == 0 && c.b == 0) {
			return "black";
		}
		return c.r >= 1 && c.g == 0 && c.b == 0 ? "red" : "(" + c.r + ", " + c.g + ", " + c.b + ")";
	}

	static Canvas CanvasOf(GameObject o) {
		Canvas canvas = null;
		for(Transform t = o.transform; t != null && canvas == null; t = t.parent) {
			canvas = t.GetComponent<Canvas>();
		}
		return canvas;
	}

	//A button takes a click when it is enabled and shown.
	static bool Pressable(Button button) {
		return button != null && button.enabled && Shown(button.gameObject);
	}

	static bool Shown(GameObject o) {
		Canvas canvas = CanvasOf(o);
		return canvas == null || canvas.enabled;
	}
}
