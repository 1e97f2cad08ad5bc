/*
 * Plays tap runs through Game.Tap and measures the life bar by the x of kafatasi: each press adds
 * to it, each frame drains it, and the run ends when it empties or on a broken rung. Levels raise
 * the drain.
 */
using System;
using System.Linq;
using Xunit;

public class TapTests
{
	static double Skull(Game game) { return game.Screen().Thing("kafatasi").X; }

	[Fact]
	public void ATapRunMovesTheLaddersScoresSticksLevelsUpAndEndsWhenTheBarIsEmpty()
	{
		using Game game = new Game();
		Assert.True(game.ToPrompt("Play2").Thing("bar_middle(Clone)").Y < 5.4);
		game.Do("left", "wait 0.1");
		Shown before = game.Screen();
		double top = before.Tagged("sag_basamak").Max(t => t.Y);

		// One right tap moves the player to 2.2. It moves the right ladder down one gap of 0.7,
		// the ground by 0.9 and the tap cloud by 1.08.
		game.Do("right");
		Shown after = game.Screen();
		Assert.Equal(2.2, after.Thing("Player").X);
		Assert.Contains(after.Tagged("sag_basamak"), t => Math.Abs(t.Y - (top - 0.7)) < 0.002);
		Assert.Equal(before.Thing("Zemin(Clone)").Y - 0.9, after.Thing("Zemin(Clone)").Y, 3);
		Assert.Equal(before.Thing("bulutKumesi1(Clone)").Y - 1.08, after.Thing("bulutKumesi1(Clone)").Y, 3);
		game.Do("wait 0.2");
		Assert.Contains(game.Screen().Tagged("skorCubugu"), t => t.Name.EndsWith("(Clone)") && t.Y == -1.7);

		Shown twenty = game.Tap(s => s.Score == "20");
		Assert.Contains(twenty.Gui, d => d.Text == "Level 2");
		Assert.All(new[] { "sol_basamak", "sag_basamak" }, side => Assert.True(twenty.Tagged(side).Max(t => t.Y) > 6));
		Assert.True(twenty.Tagged("bulutTAP").Count >= 2);

		// With no taps for 13 s the bar empties. The screen then shows 20, stores it as
		// TapHighScore and removes the bar.
		game.Do("wait 13");
		Shown over = game.Screen();
		Assert.True(over.GameOver);
		Assert.Equal("20", over.Draw("tapSkorGolge").Text);
		Assert.Equal("20", over.Draw("tapHighSkorGolge").Text);
		Assert.Equal("20", game.Pref("TapHighScore"));
		Assert.Null(over.Thing("bar_middle(Clone)"));
	}

	[Fact]
	public void EachPressGrowsTheBarAndEveryFrameDrainsIt()
	{
		using Game game = new Game();
		game.ToPrompt("Play2");
		game.Do("left", "wait 0.1");
		double start = Skull(game);
		game.Do("wait 0.5");
		double drained = Skull(game);
		// 0.5 s is 30 frames at 0.00507 each, so the skull moves 0.152 left.
		Assert.Equal(start - 30 * 0.00507, drained, 3);
		game.Do("left");
		// A press adds 0.0845, and two frames of drain pass around the command: drained + 0.0845 −
		// 0.01014.
		Assert.Equal(drained + 0.0845 - 2 * 0.00507, Skull(game), 3);
	}

	[Fact]
	public void PressingTheSideOfABrokenRungEndsTheTapRun()
	{
		// Each press moves the ladders one gap, so the first spawned rungs reach the player within
		// a few dozen presses.
		using Game game = new Game(3);
		game.ToPrompt("Play2");
		game.Do("left", "wait 0.1");
		// Matches when a left broken rung is one gap above the player, within 0.5, so a left tap
		// would meet it.
		Func<Shown, bool> brokenOnTheLeft = x => x.Tagged("sol_basamak").Any(t => t.Name == "kirik_merdiven(Clone)" && Math.Abs(t.Y - 0.7 - x.Thing("Player").Y) < 0.5);
		Shown s = game.Tap(brokenOnTheLeft, 40);
		Assert.True(brokenOnTheLeft(s));
		string score = s.Score;

		game.Do("left", "wait 0.0167");
		// Pressing into it removes the skorCubugu clone within a frame. After 1.5 s the score
		// shows only on the game-over screen.
		Assert.Empty(game.Screen().Tagged("skorCubugu"));
		game.Do("wait 1.5");
		Shown over = game.Screen();
		Assert.Null(over.Draw("Skor"));
		Assert.Equal(score, over.Draw("tapSkorGolge").Text);
		Assert.Null(over.Thing("bar_middle(Clone)"));
	}

	static void AtLevel11TheDrainAndThePressStepUp(Game game)
	{
		// Taps until the Level 11 label comes and goes, so the measuring starts after it.
		game.Tap(s => s.Gui.Any(d => d.Text == "Level 11"));
		game.Tap(s => !s.Gui.Any(d => d.Text == "Level 11"));
		game.Do("wait 0.5");
		double start = Skull(game);
		game.Do("wait 0.1");
		double drained = Skull(game);
		// At level 11 each frame drains 0.00507 + 10 × 0.0004225 = 0.0093, so 6 frames in 0.1 s
		// drain 0.0558.
		Assert.Equal(start - 6 * (0.00507 + 10 * 0.0004225), drained, 3);
		game.Do(Game.Safe(game.Screen()));
		// Safe picks a side without a broken rung. The press then adds 0.0845 + 0.01183 = 0.09633,
		// less two frames of drain (0.0186).
		Assert.Equal(drained + 0.0845 + 0.01183 - 2 * (0.00507 + 10 * 0.0004225), Skull(game), 3);
	}

	[Fact]
	public void TheBarDrainsFasterEachLevelStepsUpAtLevel11InEachRunAndLevelsStopAt15()
	{
		using Game game = new Game();
		game.ToPrompt("Play2");
		game.Do("left", "wait 0.1");
		AtLevel11TheDrainAndThePressStepUp(game);

		Shown s = game.Tap(x => x.Score == "340");
		Assert.Equal("340", s.Score);
		// Printed holds every line shown so far, so no Level 16 label has ever been drawn.
		Assert.DoesNotContain(game.Printed, line => line.Contains("\"Level 16\""));

		// A replay must bring the drain back down, with the same step-up again at level 11.
		game.Do("wait 13", "click Play", "wait 1", "left", "wait 0.1");
		AtLevel11TheDrainAndThePressStepUp(game);
	}
}
