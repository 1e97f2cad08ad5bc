/*
 * Plays swipe runs through Game.Climb and checks how the ladders spawn and scroll, how scoring and
 * levels work, which obstacles appear and how a run ends. Rungs gathers both ladders' rungs in the
 * order the screen lists them.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class SwipeTests
{
	static List<Thing> Rungs(Shown s)
	{
		return s.Things.Where(t => t.Tag == "sol_basamak" || t.Tag == "sag_basamak").ToList();
	}

	[Fact]
	public void ASwipeRunClimbsScoresLevelsUpAndEndsOnABrokenRung()
	{
		using Game game = new Game();
		game.ToPrompt("Play");
		game.Do("right");
		Shown start = game.Screen();
		// The run starts with four plain rungs per side, and Basla moves from 1.03 to 7.7.
		Assert.Equal(4, start.Tagged("sol_basamak").Count(t => t.Name == "merdiven(Clone)"));
		Assert.Equal(4, start.Tagged("sag_basamak").Count(t => t.Name == "merdiven(Clone)"));
		Assert.Equal(8, Rungs(start).Count);
		Assert.Equal(7.7, start.Thing("Basla").X);

		// Once the player reaches y -3, the ground has sunk and more rungs have spawned.
		Shown climbing = game.Climb(s => s.Thing("Player").Y == -3);
		Assert.True(game.Screen().Thing("Zemin(Clone)").Y < -6.72);
		Assert.True(Rungs(climbing).Count > 8);

		Shown ten = game.Climb(s => s.Score == "10");
		Assert.Contains(ten.Gui, d => d.Text == "Level 2");
		Assert.All(Rungs(ten), t => Assert.True(t.Y > -8));
		double top = Rungs(ten).Max(t => t.Y);
		game.Do("wait 0.0167");
		// At level 2 the ladders move 11/60 ≈ 0.183 down in one 0.0167 s frame, so some rung must
		// sit at top − 0.183.
		Assert.Contains(Rungs(game.Screen()), t => System.Math.Abs(t.Y - (top - 11 / 60.0)) < 0.002);
		// 18 frames later the Level 2 label is at y 270, and 150 frames after that it is gone.
		Assert.Equal(270, game.Climb(s => false, 18).Gui.Single(d => d.Text == "Level 2").Y);

		Shown later = game.Climb(s => false, 150);
		Assert.DoesNotContain(later.Gui, d => d.Text == "Level 2");
		Assert.NotEmpty(later.Tagged("Bulut"));
		Assert.All(later.Tagged("Bulut"), t => Assert.StartsWith("bulut", t.Name));

		string score = later.Score;
		Shown thrown = later;
		// Waits until the player is thrown above -3. It then rises further for 0.3 s and falls
		// back below -3 by game over.
		for (int frame = 0; frame < 600 && thrown.Thing("Player").Y <= -3; frame++)
		{
			game.Do("wait 0.0167");
			thrown = game.Screen();
		}
		game.Do("wait 0.3");
		Assert.True(game.Screen().Thing("Player").Y > thrown.Thing("Player").Y);
		game.Do("wait 1.2");
		Shown over = game.Screen();
		Assert.True(over.Thing("Player").Y < -3);
		Assert.Empty(Rungs(over));
		// With a fresh file, both the run score and the best equal the score at the end of the
		// run.
		Assert.Equal(89, over.Gui.Single(d => d.Kind == "Box" && d.Style.StartsWith("Game Over")).Y);
		Assert.Equal(score, over.Draw("swipeSkorGolge").Text);
		Assert.Equal(score, over.Draw("swipeHighSkorGolge").Text);
	}

	[Fact]
	public void AKeyOutOfTurnOrInMidAirDoesNothing()
	{
		using Game game = new Game();
		game.ToPrompt("Play");
		// The first "right" only starts the run. A "left" while standing on the left does nothing.
		game.Do("right", "wait 0.1", "left", "wait 0.2");
		Shown s = game.Screen();
		Assert.Equal(-2.2, s.Thing("Player").X);
		Assert.Equal("0", s.Score);

		// A "left" sent 0.03 s into a jump is ignored, so the player lands at 2.2 with score 1.
		game.Do("right", "wait 0.03", "left", "wait 0.2");
		s = game.Screen();
		Assert.Equal(2.2, s.Thing("Player").X);
		Assert.Equal("1", s.Score);
	}

	[Fact]
	public void ABrokenRungForcesSolidSpawnsOnBothLaddersAndEachSpawnIsOneGapAboveTheTop()
	{
		using Game game = new Game();
		game.ToPrompt("Play");
		game.Do("right");
		List<Thing> spawned = Rungs(game.Climb(s => false, 150));

		Assert.Contains(spawned, t => t.Name == "kirik_merdiven(Clone)");
		for (int i = 0; i < spawned.Count; i++)
		{
			if (spawned[i].Name != "kirik_merdiven(Clone)") continue;
			// After a left broken rung the next three listed rungs must be plain, and after a
			// right one the next one must be.
			int forced = spawned[i].Tag == "sol_basamak" ? 3 : 1;
			Assert.All(spawned.Skip(i + 1).Take(forced), t => Assert.Equal("merdiven(Clone)", t.Name));
		}
		foreach (string side in new[] { "sol_basamak", "sag_basamak" })
		{
			List<Thing> ladder = spawned.Where(t => t.Tag == side).ToList();
			// Neighbouring rungs on one ladder are 0.7 apart, to two decimals.
			for (int i = 1; i < ladder.Count; i++) Assert.Equal(0.7, ladder[i].Y - ladder[i - 1].Y, 2);
		}
	}

	[Fact]
	public void ObstaclesAreCloudsToScore30SatellitesTo60AndMeteorsBeyond()
	{
		using Game game = new Game();
		game.ToPrompt("Play");
		game.Do("right");

		// Climbs for up to 6000 frames until a uydu object shows. By then the score is over 30 and
		// bulut clouds still remain, and meteors come only past 60.
		Shown s = game.Climb(x => x.Things.Any(t => t.Name.StartsWith("uydu")), 6000);
		Assert.True(int.Parse(s.Score) > 30);
		Assert.Contains(s.Things, t => t.Name.StartsWith("bulut") && t.Tag == "Bulut");
		s = game.Climb(x => x.Things.Any(t => t.Name.StartsWith("meteor")), 6000);
		Assert.True(int.Parse(s.Score) > 60);
	}
}
