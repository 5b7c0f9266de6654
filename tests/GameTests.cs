using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// One class: the stand-in keeps static state. Seed 35 spawns an enemy in the game's fifth frame, which
// kills the player in frame 75 (1.25 seconds in).
public class GameTests
{
	/// <summary>
	/// Five seconds of splash reach the menu, then clicking the object named Play enters the game
	/// scene.
	/// </summary>
	const string ToGame = "wait 5\nclick Play\n";

	static string Play (string commands)
	{
		// Reseeding before each run makes spawns repeat exactly, which the frame counts asserted
		// below depend on.
		UnityEngine.Random.InitState(35);
		Console.SetIn(new StringReader(commands));
		var screen = new StringWriter();
		Console.SetOut(screen);
		Program.Main();
		return screen.ToString();
	}

	// Screen i + 1 is the one printed after command i.
	static string[] Screens (string commands) => Play(commands).Split(" t=");

	[Fact]
	public void SplashOpensMenuAfterFiveSeconds () =>
		Assert.Matches("logo t=4.90\n  Logo[^\n]*\nscene hauptmenu\nhauptmenu t=5.00", Play("wait 4.9\nwait 0.1"));

	[Fact]
	public void MiddleFitsPictureToHeightOrToWidthCentred ()
	{
		// At 1024 by 768 the picture fits the height: 768 square, centred at (1024 - 768) / 2 =
		// 128.
		Assert.Contains("Logo at (0, 0) inset (128, 0, 768, 768)", Play("wait 1"));
		// Screen.width is a static field, so finally restores it to keep other tests at 1024.
		Screen.width = 400;
		// At width 400 it fits the width: 400 square, centred vertically at (768 - 400) / 2 = 184.
		try { Assert.Contains("Logo at (0, 0) inset (0, 184, 400, 400)", Play("wait 1")); }
		finally { Screen.width = 1024; }
	}

	[Fact]
	public void PlayStartsGameWithSound () => Assert.Contains("sound click\nscene spiel", Play(ToGame));

	[Fact]
	public void SpaceJumpsUnlessDead ()
	{
		Play(ToGame + "key space");
		// Find still works after Play returns because the last scene's objects stay in the static
		// list.
		Assert.True(GameObject.Find("Spieler").GetComponent<Rigidbody2D>().velocity.y > 8);
		Play(ToGame + "wait 2\nkey space");
		Assert.True(GameObject.Find("Spieler").GetComponent<Rigidbody2D>().velocity.y < 0);
	}

	[Fact]
	public void EnemySpawnsMovesLeftAndGoesAfterSixSeconds ()
	{
		var s = Screens(ToGame + "wait 0.1\nwait 5.97\nwait 0.02");
		Assert.Single(Regex.Matches(s[3], "Gegner\\(Clone\\) at \\(9.87, 0\\)"));
		Assert.Contains("Gegner(Clone)", s[4]);
		Assert.DoesNotContain("Gegner(Clone)", s[5]);
	}

	[Fact]
	public void StarsComeEveryFiveSecondsAndGoAfterNineteen ()
	{
		var s = Screens(ToGame + "wait 5\nwait 18.9\nwait 0.1");
		Assert.Contains("Star(Clone) at (12, 3)", s[3]);
		Assert.Equal(4, Regex.Matches(s[4], "Star\\(Clone").Count);
		Assert.Equal(3, Regex.Matches(s[5], "Star\\(Clone").Count);
	}

	[Fact]
	public void ScoreCountsFramesWithCoin () =>
		Assert.Contains("label 60 at (130, 21, 10, 10)\n  texture coin at (-30, -40, 10, 10)", Play(ToGame + "wait 1"));

	[Fact]
	public void DeathFreezesScoreShowsGameOverAndTakesFloor ()
	{
		var s = Screens(ToGame + "wait 1.25\nwait 1.95\nwait 0.05");
		Assert.Contains("sound voice", s[2]);
		Assert.Contains("Game over", s[3]);
		Assert.DoesNotContain("Wall", s[3]);
		Assert.Contains("label 75 at (130", s[4]);
		Assert.DoesNotContain("label 75 at (562, 301.18, 250, 150)", s[4]);
		Assert.Contains("label 75 at (562, 301.18, 250, 150)", s[5]);
	}

	[Fact]
	public void ReplayButtonAfterThreeSecondsStartsNewGame ()
	{
		// With death at 1.25 s, the button is still absent at 4.2 and 4.25 s and present one frame
		// later, when the second click is sent.
		var s = Screens(ToGame + "wait 4.2\nclick Again\nwait 0.05\nclick Again\nwait 1");
		Assert.DoesNotContain("Again at", s[3] + s[4]);
		Assert.Contains("Again at", s[5]);
		Assert.Contains("label 60 at (130", s[7]);
	}

	[Fact]
	public void OtherLinePrintsCommandsAndRunsNothing () =>
		Assert.Equal("scene logo\ncommands: wait SECONDS | key NAME | click OBJECT\n", Play("jump"));
}
