/*
 * Tests drive MainGame through Program's Load, Click and Scene: spelling every tagged letter wins,
 * five wrong letters lose and lead to the next word, and info stays open until closed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainGameTests
{
	[Fact]
	public void RightLettersWin()
	{
		var game = Program.Load();
		var tags = GameObject.scene.Select(o => o.tag).ToArray();
		foreach (var tag in tags)
			Program.Click(game, tag);
		Assert.Equal(string.Concat(tags) + " ooooo", Program.Scene());
		Assert.Equal(new[] { "Επόμενη λέξη" }, GUI.drawn);
	}

	[Fact]
	public void FiveWrongLettersLoseThenNextWord()
	{
		var game = Program.Load();
		// Wrong letters are the Greek capitals that appear as no scene tag.
		var wrong = game.grammaT.Select(t => t.name).Except(GameObject.scene.Select(o => o.tag)).ToArray();
		Program.Click(game, wrong[0]);
		// Clicking the same wrong letter twice must mark only one buzzer.
		Program.Click(game, wrong[0]);
		Assert.EndsWith(" Xoooo", Program.Scene());
		foreach (var letter in wrong.Take(5))
			Program.Click(game, letter);
		Assert.Equal(new[] { "Επόμενη λέξη" }, GUI.drawn);
		Program.Click(game, "Επόμενη λέξη");
		Assert.EndsWith(" ooooo", Program.Scene());
		Assert.Equal(26, GUI.drawn.Count);
	}

	[Fact]
	public void InfoShowsInstructionsUntilClosed()
	{
		var game = Program.Load();
		Program.Click(game, "info");
		Assert.Equal(new[] { "Κρεμάλα", "close" }, GUI.drawn);
		Program.Click(game, "close");
		Assert.Equal("info", GUI.drawn.Last());
	}
}
