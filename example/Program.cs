using System;

/// <summary>
/// Starts a scene as the engine would: darts plays the player's actions from standard input; npc1
/// and npc2 run a character until it rests.
/// </summary>
public static class Program {

	private const string Usage = "usage: example darts | npc1 X Z H | npc2 X Z";

	public static int Main(string[] args) {
		float[] numbers = new float[args.Length];
		bool numeric = true;
		for(int i = 1; i < args.Length; i++) {
			numeric &= float.TryParse(args[i], out numbers[i]);
		}
		CharacterScene scene;
		switch(numeric && args.Length > 0 ? args[0] + " " + args.Length : "") {
			case "darts 1":
				DartsScene darts = new DartsScene();
				string line;
				while((line = Console.ReadLine()) != null) {
					Console.WriteLine(darts.Act(line) ? darts.Screen : DartsScene.Actions);
				}
				return 0;
			case "npc1 4":
				scene = CharacterScene.Npc1(numbers[1], numbers[2], numbers[3]);
				break;
			case "npc2 3":
				scene = CharacterScene.Npc2(numbers[1], numbers[2]);
				break;
			default:
				Console.WriteLine(Usage);
				return 1;
		}
		while(scene.Frame(Console.Out)) {
		}
		Console.WriteLine(scene.State);
		return 0;
	}
}
