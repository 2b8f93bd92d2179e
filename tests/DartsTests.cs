/*
 * Each test gets a new DartsScene, whose constructor clears the engine's shared objects and input.
 * It also gets a fresh console capture, so printed hits can be compared exactly. Actions go
 * through Act, which runs frames after each one.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The scene is one for the process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// dart1 in the scene that example/ builds, played with the player's actions.
/// </summary>
public class DartsTests {

	private readonly DartsScene scene = new DartsScene();
	private readonly StringWriter output = new StringWriter();

	public DartsTests() {
		// MonoBehaviour.print writes to Console, so redirecting it here captures every hit
		// message.
		Console.SetOut(output);
	}

	private void Play(params string[] actions) {
		foreach(string action in actions) {
			// Act returns false only for a line it does not recognise, so a mistyped action fails
			// the test.
			Assert.True(scene.Act(action));
		}
	}

	[Fact]
	public void ThrownDartLandsOnTheAimedSegmentAndStays() {
		Play("right", "aim 7 3");
		Assert.True(scene.aimingDart.active);
		Play("left");
		// Instantiate names each copy after its source with "(Clone)" appended.
		GameObject dart = Engine.Objects.Find(o => o.name == "throwdart(Clone)");
		Vector3 struck = dart.transform.position;
		Assert.InRange(struck.z, 0.4f, 0.6f);
		Assert.Equal("double7" + Environment.NewLine + "You hit double 7" + Environment.NewLine, output.ToString());
		Play("release");
		// Fifty more frames after release leave the landed dart exactly where it struck.
		Assert.Equal(struck, dart.transform.position);
		Assert.Equal(1, scene.Thrown);
		Assert.False(scene.aimingDart.active);
	}

	[Fact]
	public void MistakesThrowNothing() {
		Play("aim 20 2", "left");
		Assert.Equal(0, scene.Thrown);
		// "off" moves the player to Z = -3, and the aiming dart must then stay hidden when right
		// is pressed.
		Play("off", "right");
		Assert.False(scene.aimingDart.active);
		Play("release", "on", "right");
		Assert.True(scene.aimingDart.active);
		Play("off");
		Assert.False(scene.aimingDart.active);
		Play("left");
		Assert.Equal(0, scene.Thrown);
		Assert.Equal("", output.ToString());
	}

	[Fact]
	public void AMissedDartLetsTheNextBeThrown() {
		Play("right", "aim 30 1", "left", "release", "right", "aim 20 2", "left");
		Assert.Equal(2, scene.Thrown);
		Assert.EndsWith("You hit triple 20" + Environment.NewLine, output.ToString());
	}

	[Fact]
	public void AFourthDartIsNeverReadied() {
		for(int dart = 1; dart <= 3; dart++) {
			Play("right", "aim " + dart + " 1", "left", "release");
		}
		Assert.Equal(3, Regex.Matches(output.ToString(), "You hit normal").Count);
		Play("right");
		Assert.False(scene.aimingDart.active);
		Play("left");
		// Thrown counts every object with a Rigidbody except the prefab, so it stays at three.
		Assert.Equal(3, scene.Thrown);
	}
}
