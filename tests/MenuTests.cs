/*
 * Checks the title, instruction and credits scenes and their buttons, the opening line of each
 * level, quitting, and the single MenuController that plays music in menus. Each test starts its
 * own scene through Play, which resets lives to 3 and clears MenuController.MC, so no test relies
 * on another having run before it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests {

	[Fact]
	public void NewGameLoadsLevel1WithThreeLivesAndItsOpeningLine() {
		Play.Start("TitleScene");
		// Lowering lives before the click shows that a new game sets them back to 3.
		GameController.setLives(1);
		Play.Type("click StartButton");
		Assert.Equal("Level1", Play.Scene);
		Assert.Equal("Marlene: Door's locked. I knew this was a bad idea...", Play.Text("MessageText"));
		Assert.Equal("Lives: 3", Play.Text("LifeText"));
		// The opening line lasts through 120 frames and clears within the next 10.
		Play.Type("wait 120");
		Assert.NotEmpty(Play.Text("MessageText"));
		Play.Type("wait 10");
		Assert.Empty(Play.Text("MessageText"));
	}

	[Fact]
	public void EachLevelShowsItsOwnOpeningLine() {
		string[] lines = {
			"Marlene: Door's locked. I knew this was a bad idea...",
			"Marlene: Maybe there's something cool in the basement.",
			"Marlene: Why are there barrels and crates outside!",
			"Marlene: This looks like the way out. I still need something for the bet though.",
			"Marlene: I have to get out. Fast."
		};
		// n runs from 1 to 5, so Level n is checked against lines[n - 1]; each scene gets one
		// frame for its line to appear.
		for(int n = 1; n <= 5; n++) {
			Play.Start("Level" + n);
			Play.Type("wait 1");
			Assert.Equal(lines[n - 1], Play.Text("MessageText"));
		}
	}

	[Fact]
	public void InstructionPagesTurnAndHideTheirButtonsAtTheEnds() {
		Play.Start("TitleScene");
		Play.Type("click InstructionButton");
		Assert.Equal("InstructionScreen", Play.Scene);
		Assert.StartsWith("You are Marlene", Play.Text("InstructionText"));
		// On the first page the Prev button, its image and its label are all disabled, and
		// clicking it leaves the page as it was.
		Assert.False(Play.Get<Button>("PrevButton").enabled);
		Assert.False(Play.Get<Image>("PrevButton").enabled);
		Assert.False(Play.Get<Text>("PrevButtonLabel").enabled);
		Play.Type("click PrevButton");
		Assert.StartsWith("You are Marlene", Play.Text("InstructionText"));

		Play.Type("click NextButton");
		Assert.StartsWith("Controls:", Play.Text("InstructionText"));
		Assert.True(Play.Get<Button>("PrevButton").enabled);
		Play.Type("click NextButton");
		Assert.StartsWith("Every level has a key", Play.Text("InstructionText"));
		// There are three pages: on the last one Next is disabled, and clicking it keeps the page.
		Assert.False(Play.Get<Button>("NextButton").enabled);
		Play.Type("click NextButton");
		Assert.StartsWith("Every level has a key", Play.Text("InstructionText"));
		Play.Type("click PrevButton");
		Assert.StartsWith("Controls:", Play.Text("InstructionText"));

		Play.Type("click MenuButton");
		Assert.Equal("TitleScene", Play.Scene);
	}

	[Fact]
	public void CreditsAndBackToTheTitle() {
		Play.Start("TitleScene");
		Play.Type("click CreditsButton");
		Assert.Equal("CreditsScene", Play.Scene);
		Play.Type("click MenuButton");
		Assert.Equal("TitleScene", Play.Scene);
	}

	[Fact]
	public void QuitButtonsEndTheGame() {
		Play.Start("TitleScene");
		Play.Type("click QuitButton");
		Assert.True(EngineHost.quit);

		Play.Start("Level1");
		Play.Type("wait 1");
		// In a level, quitting goes through Escape first and then the QuitButton.
		Play.Type("Escape");
		Play.Type("click QuitButton");
		Assert.True(EngineHost.quit);
	}

	[Fact]
	public void OneMenuControllerPlaysInMenusAndIsSilentWhenItWakesInALevel() {
		Play.Start("TitleScene");
		AudioSource music = Play.Get<AudioSource>("MenuController");
		Assert.True(music.enabled);
		Play.Type("click StartButton");
		// The same MenuController object carries into Level1, but its music is turned off there.
		Assert.Same(music.gameObject, Play.Get("MenuController"));
		Assert.False(music.enabled);
		Play.Type("Escape");
		Play.Type("click MenuButton");
		Assert.Equal("TitleScene", Play.Scene);
		// Single throws unless exactly one MenuController exists, so going back to the title adds
		// no second copy, and the music is on again.
		Assert.Same(music.gameObject, EngineHost.objects.Single(o => o.name == "MenuController"));
		Assert.True(music.enabled);

		Play.Start("Level1");
		// Play.Start has cleared MenuController.MC, and a MenuController created inside a level
		// turns its AudioSource off as it wakes.
		GameObject late = new GameObject("MenuController");
		AudioSource silent = late.AddComponent<AudioSource>();
		late.AddComponent<MenuController>();
		Assert.False(silent.enabled);
	}
}
