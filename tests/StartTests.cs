/*
 * Runs a screen command and an unknown one, then checks the main menu's layout and objects. The
 * last printed line must be the command list.
 */
using System.Linq;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartShowsTheMainMenuAndAMistypedCommandTheCommandList()
	{
		string[] output = Game.Run("wait 1\nscreen\njump\n");
		Shown s = new Shown(output);

		Assert.Equal(-2, s.Draw("Yazi").Y);
		foreach (string button in new[] { "MainPlayButton", "MainRateButton", "MainRankButton" })
			Assert.Equal(1080, s.Draw(button).Y);
		foreach (string name in new[] { "Player", "Zemin(Clone)", "gpButton(Clone)", "appButton(Clone)", "amButton(Clone)" })
			Assert.NotNull(s.Thing(name));
		Assert.StartsWith("commands: wait S", output.Last());
	}
}
