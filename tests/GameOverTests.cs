/*
 * Ends runs in both modes and checks what follows: scores and high scores on the game-over screen,
 * the three looks of that screen, what a replay resets, the way back to the menu, and the share
 * buttons. Die starts a run and then stops giving input: swipe mode gets "right" and 4 s, tap mode
 * gets "left" and 13 s. Tests that need stored values pass their own PlayerPrefs file to Game.
 * They then read it back, or hand it to a second process, and delete it themselves.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class GameOverTests
{
	// Plays on without moving until the game-over screen is in view.
	static Shown Die(Game game, string mode)
	{
		// "right" starts a swipe run and "left" starts a tap run. After that no key is sent, so
		// the run ends by itself within the wait.
		game.Do(mode == "Play" ? "right" : "left", mode == "Play" ? "wait 4" : "wait 13");
		Shown over = game.Screen();
		Assert.True(over.GameOver);
		return over;
	}

	/// <summary>
	/// Single throws if no game-over Box is drawn or more than one is, so this also checks that
	/// only one look shows at a time. The Box's style names the look.
	/// </summary>
	static string Look(Shown s) { return s.Gui.Single(d => d.Kind == "Box" && d.Style.StartsWith("Game Over")).Style; }

	[Fact]
	public void TheBestSwipeScoreIsStoredShownAndReadAgainAtTheNextStart()
	{
		// GetTempFileName creates an empty file, so the first process reads 0 for every high
		// score. Because the path is passed in, neither Game deletes it, and the second process
		// sees what the first one wrote.
		string prefs = Path.GetTempFileName();
		using (Game game = new Game(prefs: prefs))
		{
			game.ToPrompt("Play");
			game.Do("right");
			// Climb stops at score 3 and stops jumping. The 4 s wait then lets the run end on a
			// broken rung.
			game.Climb(s => s.Score == "3");
			game.Do("wait 4");
			Shown over = game.Screen();
			Assert.Equal("3", over.Draw("swipeSkorGolge").Text);
			Assert.Equal("3", over.Draw("swipeHighSkorGolge").Text);
			Assert.Equal("3", game.Pref("Highscore"));
		}

		// A new process on the same file must read the stored Highscore. Dying at once shows 0 for
		// the run but 3 as the best.
		using (Game again = new Game(prefs: prefs))
		{
			again.ToPrompt("Play");
			Shown over = Die(again, "Play");
			Assert.Equal("0", over.Draw("swipeSkorGolge").Text);
			Assert.Equal("3", over.Draw("swipeHighSkorGolge").Text);
		}
		File.Delete(prefs);
	}

	[Fact]
	public void TheGameOverScreenTakesEachOfItsThreeLooks()
	{
		using Game game = new Game();
		game.ToPrompt("Play");
		HashSet<string> looks = new HashSet<string>();
		// The loop stops once all three looks have been seen. The 20-run cap ends it if one never
		// shows, and the final assert then fails.
		for (int run = 0; run < 20 && looks.Count < 3; run++)
		{
			looks.Add(Look(Die(game, "Play")));
			// "click Play" on the game-over screen goes straight to a new swipe prompt. The 1 s
			// wait covers the fade checked in the next test.
			game.Do("click Play", "wait 1");
		}
		Assert.Equal(new[] { "Game Over", "Game Over2", "Game Over3" }, looks.OrderBy(l => l));
	}

	[Fact]
	public void ReplayClearsTheSwipeRunAndTheNextCountsFromZero()
	{
		using Game game = new Game();
		game.ToPrompt("Play");
		game.Do("right");
		game.Climb(s => s.Score == "2");
		game.Do("wait 4", "click Play", "wait 0.2");
		// The drawing with the empty style is the fade overlay, still mostly opaque 0.2 s after
		// the click.
		Assert.True(game.Screen().Draw("").Alpha > 0.5);
		game.Do("wait 1");
		Shown again = game.Screen();

		Assert.False(again.GameOver);
		Assert.Null(again.Draw(""));
		// A replay must match a fresh prompt: no rungs yet, Basla at 1.03, player at (-2.2, -3.4),
		// ground at -6.717 and score 0.
		Assert.Empty(again.Tagged("sol_basamak"));
		Assert.Equal(1.03, again.Thing("Basla").X);
		Assert.Equal(-2.2, again.Thing("Player").X);
		Assert.Equal(-3.4, again.Thing("Player").Y);
		Assert.Equal(-6.717, again.Thing("Zemin(Clone)").Y);
		Assert.Equal("0", again.Score);

		game.Do("right");
		// Eight plain rungs, as at a first start, show that the earlier run's rungs were cleared.
		Assert.Equal(8, game.Screen().Things.Count(t => t.Name == "merdiven(Clone)"));
		Assert.Equal("1", game.Climb(s => s.Score == "1", 600).Score);
	}

	[Fact]
	public void ReplayGivesTheTapRunANewLifeBarFullLaddersAndATapCloud()
	{
		using Game game = new Game();
		game.ToPrompt("Play2");
		game.Do("left", "wait 0.1");
		game.Tap(s => s.Score == "2");
		game.Do("wait 13", "click Play", "wait 1");
		Shown again = game.Screen();

		Assert.False(again.GameOver);
		Assert.NotNull(again.Thing("bar_middle(Clone)"));
		// At least 11 left rungs, as at the first tap prompt.
		Assert.True(again.Tagged("sol_basamak").Count >= 11);
		Assert.Equal(2.69, again.Thing("bulutKumesi1(Clone)").Y);
		Assert.Equal("0", again.Score);

		// "left" starts the run and "right" must move the player to 2.2. Reaching 2 within 20 taps
		// shows that scoring works again.
		game.Do("left", "wait 0.1", "right");
		Assert.Equal(2.2, game.Screen().Thing("Player").X);
		Assert.Equal("2", game.Tap(s => s.Score == "2", 20).Score);
	}

	[Fact]
	public void BackReturnsToTheMenuFromWhichTheOtherModeStarts()
	{
		using Game game = new Game();
		game.ToPrompt("Play");
		Die(game, "Play");
		game.Do("click BackButonu", "wait 1");
		Shown menu = game.Screen();

		Assert.False(menu.GameOver);
		// The menu layout matches the one shown at start.
		Assert.Equal(-2, menu.Draw("Yazi").Y);
		Assert.Equal(1080, menu.Draw("MainPlayButton").Y);
		Assert.All(new[] { "gpButton(Clone)", "appButton(Clone)", "amButton(Clone)", "Bulutlar5S(Clone)" }, n => Assert.NotNull(menu.Thing(n)));
		Assert.Equal(0, menu.Thing("Player").X);
		Assert.Equal(-3.4, menu.Thing("Player").Y);
		// No rung on either ladder and no Bulut-tagged cloud may remain from the run.
		Assert.DoesNotContain(menu.Things, t => t.Tag.EndsWith("_basamak") || t.Tag == "Bulut");
		// On the menu the music plays above 0.3 volume, while during a run it is under 0.6.
		Assert.StartsWith(" audio on", menu.Thing("Music").Rest);
		Assert.True(menu.Thing("Music").Sound("volume") > 0.3);

		Shown tap = game.ToPrompt("Play2");
		Assert.NotNull(tap.Thing("bar_middle(Clone)"));
		Assert.Equal(1.03, tap.Thing("Basla").X);
	}

	[Fact]
	public void ShareTweetsAndPostsTheHighScoreOfTheModeJustPlayed()
	{
		string prefs = Path.GetTempFileName();
		// Different seeded bests, 7 for swipe and 9 for tap, show which mode's high score gets
		// shared.
		File.WriteAllLines(prefs, new[] { "Highscore=7", "TapHighScore=9" });
		using Game game = new Game(prefs: prefs);
		game.ToPrompt("Play");
		Die(game, "Play");
		List<string> tweet = game.Do("click Twitter");
		List<string> post = game.Do("click Facebook");
		// Twitter prints only an OpenURL. Its query escapes a space as + and the apostrophe as
		// %27.
		Assert.StartsWith("OpenURL http://twitter.com/intent/tweet?text=I%27ve+just+scored+7+points", tweet.Single());
		// Facebook prints a log line and then an OpenURL whose text escapes a space as %20 and
		// holds no '#'.
		Assert.Equal("Facebook wall post: I've just scored", post[0]);
		Assert.StartsWith("OpenURL https://www.facebook.com/dialog/feed?", post[1]);
		Assert.Contains("scored%207%20points", post[1]);
		Assert.DoesNotContain("#", post[1]);

		game.Do("click BackButonu", "wait 1");
		game.ToPrompt("Play2");
		Die(game, "Play2");
		Assert.Contains("scored+9+points", game.Do("click Twitter").Single());
		Assert.Contains("scored%209%20points", game.Do("click Facebook")[1]);
		File.Delete(prefs);
	}
}
