using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The darts scene, built as the engine's inspector would have wired it, and the player's actions on it.
/// </summary>
public class DartsScene {

	public const string Actions = "actions: aim X Y, right, release, left, off, on";
	public readonly GameObject player;
	public readonly GameObject aimingDart;
	public readonly GameObject prefab;

	public DartsScene() {
		Engine.Clear();
		player = new GameObject("player");
		aimingDart = new GameObject("theDart");
		prefab = new GameObject("throwdart");
		player.transform.position = new Vector3(0, 1, 0);
		dart1 darts = player.AddComponent<dart1>();
		GameObject line = new GameObject("thethrowline");
		line.AddComponent<Collider>().size = new Vector3(1, 0.1f, 1);
		darts.thethrowline = line;
		darts.theDart = aimingDart;
		darts.throwdart = prefab;
		prefab.AddComponent<Rigidbody>();
		// Straight ahead: the dart's up points back at the player, so it flies along +Z.
		aimingDart.transform.eulerAngles = new Vector3(270, 0, 0);
		// Board segments stand at Z = 2, 1.5 units beyond the dart's reach of one unit from Z = 0.
		AddSegment(darts, "outerbull", 0, 1);
		AddSegment(darts, "doublebull", 0, 2);
		for(int n = 1; n <= 20; n++) {
			AddSegment(darts, "normal" + n, n, 1);
			AddSegment(darts, "triple" + n, n, 2);
			AddSegment(darts, "double" + n, n, 3);
		}
	}

	private static void AddSegment(dart1 darts, string field, float x, float y) {
		GameObject segment = new GameObject(field);
		segment.AddComponent<Collider>();
		segment.transform.position = new Vector3(x, y, 2);
		typeof(dart1).GetField(field).SetValue(darts, segment);
	}

	public int Thrown { get { return Engine.Objects.Count(o => o.rigidbody != null && o != prefab); } }

	public string Screen { get { return "aiming dart " + (aimingDart.active ? "shown" : "hidden") + ", darts thrown: " + Thrown; } }

	/// <summary>
	/// Plays one action, then a second of frames; false for a line that is no action.
	/// </summary>
	public bool Act(string action) {
		string[] words = action.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x = 0, y = 0;
		switch(words.FirstOrDefault()) {
			case "aim" when words.Length == 3 && float.TryParse(words[1], out x) && float.TryParse(words[2], out y):
				aimingDart.transform.position = new Vector3(x, y + 0.19f, 0);
				break;
			case "right":
			case "release":
				Input.SetMouseButton(1, words[0] == "right");
				break;
			case "left":
				Input.SetMouseButton(0, true);
				Engine.Frame();
				Input.SetMouseButton(0, false);
				return Run(49);
			case "off":
			case "on":
				player.transform.position = new Vector3(0, 1, words[0] == "on" ? 0 : -3);
				break;
			default:
				return false;
		}
		return Run(50);
	}

	private static bool Run(int frames) {
		for(int i = 0; i < frames; i++) {
			Engine.Frame();
		}
		return true;
	}
}
