/*
 * These tests build characters through CharacterScene's factories and run frames until a frame
 * leaves the character where it was or the frame cap is reached. They then check where it rests,
 * its heading and its Speed and Turn values. PushAndRest moves the rested character away again and
 * repeats the run, so each rest is checked a second time.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// playeridlewalking1 and playeridlewalking2 in the scenes that example/ builds.
/// </summary>
public class CharacterTests {

	private static float DistanceFromHome(CharacterScene scene) {
		return Vector3.Distance(new Vector3(0, 0, 0), scene.character.transform.position);
	}

	private static void PushAndRest(CharacterScene scene, float x, float z) {
		scene.character.transform.position = new Vector3(x, 0, z);
		while(scene.Frame(TextWriter.Null)) {
		}
	}

	private static void AssertRestsAtHome(CharacterScene scene) {
		// The character is expected to stop inside a narrow band just under two units from the
		// origin, not on the origin itself.
		Assert.InRange(DistanceFromHome(scene), 1.8f, 2f);
		Assert.Equal(0, scene.Heading);
		Assert.Equal(0, scene.Speed);
		Assert.Equal(0, scene.Turn);
	}

	[Fact]
	public void PushedAwayWalksHomeAndTurnsBack() {
		CharacterScene scene = CharacterScene.Npc1(6, 4, 30);
		bool walked = false, turned = false;
		float heading = scene.Heading;
		while(scene.Frame(TextWriter.Null)) {
			// A frame at two units or more from home must show walking speed 0.2; a closer frame
			// whose heading grew must show Turn 1.
			if(DistanceFromHome(scene) >= 2) {
				Assert.Equal(0.2f, scene.Speed);
				walked = true;
			} else if(scene.Heading > heading) {
				Assert.Equal(1, scene.Turn);
				turned = true;
			}
			heading = scene.Heading;
		}
		Assert.True(walked && turned);
		AssertRestsAtHome(scene);
		PushAndRest(scene, 6, 4);
		AssertRestsAtHome(scene);
	}

	[Fact]
	public void TurningTheOtherWaySetsTurnMinusOne() {
		CharacterScene scene = CharacterScene.Npc1(0, 0, 90);
		scene.Frame(TextWriter.Null);
		// The heading is placed at 90 after the first frame, and one more frame brings it to 88, a
		// 2-degree step toward 0, which must show Turn -1.
		Assert.Equal(88, scene.Heading, 0.01f);
		Assert.Equal(-1, scene.Turn);
	}

	[Fact]
	public void SecondStartsAtTheSparklesWithItsStartHeading() {
		CharacterScene scene = CharacterScene.Npc2(1, 0);
		scene.Frame(TextWriter.Null);
		Assert.Equal(new Vector3(1, 0, 0), scene.character.transform.position);
		// The character must not move on its first frame, and its heading comes out as 202
		// degrees.
		Assert.Equal(202, scene.Heading, 0.01f);
		Assert.Equal(0, scene.Speed);
	}

	[Fact]
	public void SecondWalksHomeAndHidesItsSparkles() {
		CharacterScene scene = CharacterScene.Npc2(8, 6);
		StringWriter screen = new StringWriter();
		while(scene.Frame(screen)) {
		}
		Assert.Contains("sparkles hidden", screen.ToString());
		Assert.False(scene.sparkles.active);
		AssertRestsAtHome(scene);
		PushAndRest(scene, 8, 6);
		AssertRestsAtHome(scene);
	}

	[Fact]
	public void SecondTurnsBackToTheHeadingItWasPlacedWith() {
		CharacterScene scene = CharacterScene.Npc2(8, 6);
		scene.character.transform.eulerAngles = new Vector3(0, 90, 0);
		while(scene.Frame(TextWriter.Null)) {
		}
		Assert.InRange(scene.Heading, 88f, 92f);
	}

	/// <summary>
	/// With sparkles at (1, 8) they are expected to hide; at (-8, -6) they must stay shown.
	/// </summary>
	[Theory]
	[InlineData(1, 8, true)]
	[InlineData(-8, -6, false)]
	public void SparklesHideOnlyWhenMoreThanFiveAhead(float x, float z, bool hidden) {
		CharacterScene scene = CharacterScene.Npc2(x, z);
		while(scene.Frame(TextWriter.Null)) {
		}
		Assert.Equal(!hidden, scene.sparkles.active);
	}
}
