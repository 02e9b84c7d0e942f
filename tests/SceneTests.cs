/*
 * These tests build the example host's Scene and drive it with the same text commands through Run,
 * then check positions, sprite names and renderer alpha. Time, PlayerControl and AudioListener are
 * static, so the constructor resets most of them before each test, and the assembly attribute runs
 * tests one at a time. A "wait S" command runs Math.Round(S * 50) frames of 0.02 s, so "wait 1" is
 * 50 FixedUpdate and Update rounds.
 */
using UnityEngine;
using Xunit;

// The scripts share static state (PlayerControl, Time, AudioListener).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds the example's scene and drives it with the example's own commands.
/// </summary>
public class SceneTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test.
	/// AudioListener.pause is not reset here; the sound test sets it itself.
	/// </summary>
	public SceneTests() {
		Time.time = 0;
		PlayerControl.rdBG = 0;
		PlayerControl._start = PlayerControl.onGround = PlayerControl.check_die = false;
	}

	private static float Y(GameObject o) {
		return o.transform.position.y;
	}

	/// <summary>
	/// Shown and Alpha read the SpriteRenderer that Scene's Drawn adds to each drawn object.
	/// </summary>
	private static string Shown(GameObject o) {
		return o.GetComponent<SpriteRenderer>().sprite.name;
	}

	private static float Alpha(GameObject o) {
		return o.GetComponent<SpriteRenderer>().color.a;
	}

	[Fact]
	public void BackgroundRisesOffTheGroundAndWrapsBelowTheCamera() {
		Scene scene = new Scene();
		// This is set before any frame runs, so tren uses type "b" from its first Update.
		scene.tren.GetComponent<SubBackground>().type = "b";
		scene.Run("wait 1");
		Assert.Equal(2, Y(scene.duoi), 0.01);
		Assert.Equal(11.24, Y(scene.tren), 0.01);

		scene.Run("ground");
		scene.Run("wait 1");
		Assert.Equal(2, Y(scene.duoi), 0.01);

		// 2 is more than 10.24 below 15; 11.24 is not.
		scene.Run("climb 15");
		// A single 0.02 s frame is enough to see the wrap.
		scene.Run("wait 0.02");
		Assert.Equal(22.48, Y(scene.duoi), 0.01);
		Assert.Equal(11.24, Y(scene.tren), 0.01);
	}

	[Fact]
	public void ArtStartsOnTheThemeShown() {
		PlayerControl.rdBG = 3;
		Scene scene = new Scene();
		Assert.Equal("duoi_5", Shown(scene.duoi));
		Assert.Equal("tren_5", Shown(scene.tren));
		Assert.Equal("w5", Shown(scene.water));
	}

	[Fact]
	public void BackgroundAndWaterArtFadeAtEachTenSecondMark() {
		Scene scene = new Scene();
		// Time reaches 9.00 here, before the first ten-second mark; the next two seconds end in
		// the middle of a fade.
		scene.Run("wait 9");
		Assert.Equal(1, Alpha(scene.duoi), 0.01);
		scene.Run("wait 2");
		Assert.Equal(0.5, Alpha(scene.duoi), 0.05);
		Assert.Equal(0.5, Alpha(scene.water), 0.05);

		// The first fade shows the first sprite of the list again, the second the next one.
		scene.Run("wait 14");
		Assert.Equal("duoi_3", Shown(scene.duoi));
		Assert.Equal("tren_3", Shown(scene.tren));
		Assert.Equal("w3", Shown(scene.water));
		Assert.Equal(1, PlayerControl.rdBG);
		Assert.True(Alpha(scene.duoi) > 1);
	}

	[Fact]
	public void SoundButtonMutesAndUnmutes() {
		AudioListener.pause = true;
		Scene scene = new Scene();
		Assert.Equal("on", Shown(scene.sound));
		Assert.False(AudioListener.pause);

		scene.Run("click");
		Assert.Equal("off", Shown(scene.sound));
		Assert.True(AudioListener.pause);
		Assert.True(VoiControl.check);

		scene.Run("click");
		Assert.Equal("on", Shown(scene.sound));
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void WaterTurnsBackAtItsEdgesAndFollowsThePlayerUp() {
		Scene scene = new Scene();
		// Starting at the edges shows which way the water turns.
		scene.water.transform.position = new Vector3(6, -5, 0);
		scene.Run("wait 0.02");
		float x = scene.water.transform.position.x;
		scene.Run("wait 1");
		Assert.Equal(x - 1, scene.water.transform.position.x, 0.01);

		scene.water.transform.position = new Vector3(-4, -5, 0);
		scene.Run("wait 0.02");
		x = scene.water.transform.position.x;
		scene.Run("wait 1");
		Assert.Equal(x + 3, scene.water.transform.position.x, 0.01);
		Assert.Equal(-5, Y(scene.water));

		// More than 11 below the player, it jumps to 8 below; once play has begun it rises.
		scene.Run("climb 15");
		// One frame shows the jump to 15 - 8 = 7.
		scene.Run("wait 0.02");
		Assert.Equal(7, Y(scene.water));
		scene.Run("start");
		scene.Run("wait 1");
		Assert.Equal(7.2, Y(scene.water), 0.01);
	}

	[Fact]
	public void NothingMovesAfterThePlayerDied() {
		Scene scene = new Scene();
		scene.Run("start");
		scene.Run("climb 30");
		scene.Run("die");
		// Start, climb and die all come before this wait, so any movement would have to happen
		// during these 50 frames.
		scene.Run("wait 1");
		Assert.Equal(0, Y(scene.duoi));
		Assert.Equal(10.24f, Y(scene.tren));
		Assert.Equal(new Vector3(0, -5, 0), scene.water.transform.position);
	}
}
