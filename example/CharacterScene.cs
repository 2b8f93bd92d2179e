using System.IO;
using UnityEngine;

/// <summary>
/// A character scene: the character at home (0, 0, 0), heading 0, with its script, a NavMeshAgent
/// and an Animator, run frame by frame.
/// </summary>
public class CharacterScene {

	public const int MaxFrames = 1500;
	public readonly GameObject character;
	public readonly GameObject sparkles;
	public readonly Animator animator;
	public int frame;

	private CharacterScene(bool second) {
		Engine.Clear();
		character = new GameObject("character");
		character.AddComponent<NavMeshAgent>();
		animator = character.AddComponent<Animator>();
		if(second) {
			sparkles = new GameObject("sparkles");
			character.AddComponent<playeridlewalking2>().sparkles = sparkles;
		} else {
			character.AddComponent<playeridlewalking1>();
		}
	}

	/// <summary>
	/// playeridlewalking1's character, pushed to (x, 0, z) with the given heading after its first frame.
	/// </summary>
	public static CharacterScene Npc1(float x, float z, float heading) {
		CharacterScene scene = new CharacterScene(false);
		scene.Frame(TextWriter.Null);
		scene.character.transform.position = new Vector3(x, 0, z);
		scene.character.transform.eulerAngles = new Vector3(0, heading, 0);
		return scene;
	}

	/// <summary>
	/// playeridlewalking2's character, with its sparkles at (x, 0, z).
	/// </summary>
	public static CharacterScene Npc2(float x, float z) {
		CharacterScene scene = new CharacterScene(true);
		scene.sparkles.transform.position = new Vector3(x, 0, z);
		return scene;
	}

	public float Speed { get { return animator.GetFloat("Speed"); } }
	public float Turn { get { return animator.GetFloat("Turn"); } }
	public float Heading { get { return character.transform.eulerAngles.y; } }

	private string Look {
		get {
			Vector3 p = character.transform.position;
			return $"x {p.x:0.00} z {p.z:0.00} heading {Heading:0.0} Speed {Speed} Turn {Turn}";
		}
	}

	public string State { get { return "frame " + frame + ": " + Look; } }

	/// <summary>
	/// Runs one frame and writes what changed on screen; false once a frame changes nothing or the
	/// last frame has run.
	/// </summary>
	public bool Frame(TextWriter screen) {
		string before = Look;
		float speed = Speed, turn = Turn;
		bool shown = sparkles != null && sparkles.active;
		Engine.Frame();
		frame++;
		if(shown && !sparkles.active) {
			screen.WriteLine("frame " + frame + ": sparkles hidden");
		}
		if(speed != Speed || turn != Turn) {
			screen.WriteLine(State);
		}
		return Look != before && frame < MaxFrames;
	}
}
