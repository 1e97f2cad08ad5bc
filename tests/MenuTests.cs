/*
 * Checks the menu's buttons by running the program: Play and Play2 each set up their mode once the
 * fade is over, Rank prints both stored high scores to their leaderboards, and the sound button
 * mutes the music, stores soundInteger and is read again by a new process.
 */
using System.IO;
using System.Linq;
using Xunit;

public class MenuTests
{
	[Fact]
	public void PlayFadesAndSetsUpASwipeRun()
	{
		using Game game = new Game();
		game.Do("wait 1", "click MainPlayButton", "wait 0.5");
		Shown menu = game.Screen();
		// Half a second after MainPlayButton, it is replaced by the two mode buttons.
		Assert.Null(menu.Draw("MainPlayButton"));
		Assert.NotNull(menu.Draw("Play2"));

		// Play2 is clicked right after Play, yet the run below has no bar, so the first choice
		// holds.
		game.Do("click Play", "click Play2", "wait 0.2");
		Assert.True(game.Screen().Draw("").Alpha > 0.5);
		game.Do("wait 1");
		Shown s = game.Screen();

		Assert.Null(s.Draw(""));
		Assert.All(new[] { "gpButton(Clone)", "appButton(Clone)", "amButton(Clone)", "Bulutlar5S(Clone)" }, n => Assert.Null(s.Thing(n)));
		Assert.Equal(-2.2, s.Thing("Player").X);
		Assert.Equal(1.03, s.Thing("Basla").X);
		Assert.Equal(8, s.Draw("Skor").Y);
		Assert.Equal("0", s.Draw("Skor2").Text);
		Assert.Equal(38, s.Draw("soundON").Y);
		Assert.Null(s.Thing("bar_middle(Clone)"));
		// During a run the music is quieter and pitched above 1.
		Assert.True(s.Thing("Music").Sound("volume") < 0.6);
		Assert.True(s.Thing("Music").Sound("pitch") > 1);
	}

	[Fact]
	public void Play2SetsUpATapRunWithTheLifeBarAndATapCloud()
	{
		using Game game = new Game();
		Shown s = game.ToPrompt("Play2");

		Assert.Null(s.Thing("gpButton(Clone)"));
		Assert.Equal(-2.2, s.Thing("Player").X);
		Assert.Equal(1.03, s.Thing("Basla").X);
		Assert.Equal(8, s.Draw("Skor").Y);
		Assert.True(s.Thing("bar_middle(Clone)").Y < 5.4);
		Assert.NotNull(s.Thing("bulutKumesi1(Clone)"));
		Assert.True(s.Tagged("sol_basamak").Count >= 11);
		Assert.True(s.Tagged("sag_basamak").Count >= 11);
	}

	[Fact]
	public void RankReportsBothHighScoresToTheirLeaderboards()
	{
		string prefs = Path.GetTempFileName();
		File.WriteAllLines(prefs, new[] { "Highscore=12", "TapHighScore=34" });

		// Run closes standard input after the commands, so the program ends. Its output is
		// Social.ShowLeaderboardUI printing the best score of each board.
		string[] output = Game.Run("wait 1\nclick MainRankButton\n", prefs);
		File.Delete(prefs);

		Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID_1: 12", output);
		Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID_2: 34", output);
	}

	[Fact]
	public void TheSoundButtonSilencesTheMusicAndTheSettingOutlivesARestart()
	{
		string prefs = Path.GetTempFileName();
		using (Game game = new Game(prefs: prefs))
		{
			game.ToPrompt("Play");
			game.Do("click soundON", "wait 2");
			Shown off = game.Screen();
			// The 2 s wait lets the volume fall to near zero. Off is stored as 2 and on as 1.
			Assert.True(off.Thing("Music").Sound("volume") < 0.001);
			Assert.Equal("2", game.Pref("soundInteger"));

			game.Do("click soundOFF", "wait 1");
			Thing on = game.Screen().Thing("Music");
		Assert.StartsWith(" audio on", on.Rest);
		Assert.True(on.Sound("volume") >= 0.2);
			Assert.Equal("1", game.Pref("soundInteger"));
			// Leaving the sound off before quitting lets the next process on the same file show it
			// starts muted.
			game.Do("click soundON");
		}

		using Game again = new Game(prefs: prefs);
		again.Do("wait 1");
		Assert.StartsWith(" audio off", again.Screen().Thing("Music").Rest);
		File.Delete(prefs);
	}
}
