// Drives the game as the start does: its own scenes and typed lines, one engine at a time.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play {

	//A fresh engine on this scene, as a new run of the start; nothing has run yet.
	public static void Start(string scene) {
		GameController.setLives(3);
		MenuController.MC = null;
		Scenes.Start(scene);
	}

	//Types a line into the start and returns what it printed meanwhile (logs and sounds).
	public static string Type(string line) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			Program.Type(line);
		} finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}

	//Puts the player on an object (or far from all when null) for one frame.
	public static string Visit(string name) {
		Get("PlayerNatalie").transform.position = name == null ? new Vector3(-10, 10, 0) : Get(name).transform.position;
		return Type("wait 1");
	}

	public static List<Vector3> Track(string name, int frames) {
		List<Vector3> positions = new List<Vector3>();
		for(int i = 0; i < frames; i++) {
			Type("wait 1");
			positions.Add(Get(name).transform.position);
		}
		return positions;
	}

	public static GameObject Get(string name) {
		return GameObject.Find(name);
	}

	public static T Get<T>(string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	public static string Text(string name) {
		return Get<Text>(name).text;
	}

	public static string Scene { get { return SceneManager.GetActiveScene().name; } }
	public static LightSwitch Lamp { get { return Get<LightSwitch>("Lamp"); } }
	public static GameController Controller { get { return Get<GameController>("GameController"); } }
}
