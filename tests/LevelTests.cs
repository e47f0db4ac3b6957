/*
 * Drives the first levels through Play as typed key and wait lines, then asserts on the scene
 * objects those lines change: player movement, animation and sorting, the lamp and its oil,
 * pickups, doors, switches, obstacles and message timing. xUnit builds a new instance for each
 * test, so the constructor starts a fresh Level1 and runs one frame before every test. Tests that
 * need Level4 start it again themselves. Play turns off test parallelization, and these tests rely
 * on that because they all share one static engine.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests {

	public LevelTests() {
		// Starting the scene runs nothing yet; the single frame below lets the objects wake, so
		// each test finds them ready.
		Play.Start("Level1");
		Play.Type("wait 1");
	}

	[Fact]
	public void WalkingMovesAnimatesFlipsAndSorts() {
		Transform player = Play.Get("PlayerNatalie").transform;
		Animator anim = Play.Get<Animator>("PlayerNatalie");
		// Ten frames holding D move the player right, and localScale.x reads -1 while facing that
		// way; the flip back to 1 below comes from moving left.
		Play.Type("D 10");
		Assert.Equal(0.9f, player.position.x, 3);
		Assert.Equal(1f, anim.GetFloat("XSpeed"));
		Assert.True(anim.GetBool("Running"));
		Assert.Equal(-1f, player.localScale.x);
		// One idle frame is enough for Running to drop, while lastX keeps the last horizontal
		// direction.
		Play.Type("wait 1");
		Assert.Equal(1f, anim.GetFloat("lastX"));
		Assert.False(anim.GetBool("Running"));

		Play.Type("LeftArrow UpArrow 10");
		Assert.Equal(1f, player.localScale.x);
		Assert.Equal(1f, anim.GetFloat("YSpeed"));
		Assert.True(player.position.y > 0.8f);
		// Sorting order is the player's y times -10, truncated: at y 0.85 it is (int)(-8.5) = -8,
		// so a player standing higher gets a lower order. The crate keeps 30 whatever the player
		// does.
		Assert.Equal((int)(player.position.y * -10), Play.Get<SpriteRenderer>("PlayerNatalie").sortingOrder);
		Assert.Equal(30, Play.Get<MeshRenderer>("Crate").sortingOrder);
	}

	[Fact]
	public void LampLightsDrainsAndDims() {
		Light lamp = Play.Get<Light>("Lamp");
		Assert.Contains("sound: LampOn", Play.Type("V"));
		Assert.Equal(4f, lamp.intensity);
		Assert.True(Play.Get<CircleCollider2D>("Lamp").enabled);
		// Fifty lit frames take 2 from the battery, and both the lamp and the LightBar slider show
		// the new level.
		Play.Type("wait 50");
		Assert.Equal(98, Play.Lamp.getBattery());
		Assert.Equal(98f, Play.Get<Slider>("LightBar").value);
		// E does not change a lit lamp's intensity.
		Play.Type("E");
		Assert.Equal(4f, lamp.intensity);

		Assert.Contains("sound: LampOff", Play.Type("V"));
		// Switched off, the lamp keeps a dim 1.11 instead of going dark, and its collider turns
		// off.
		Assert.Equal(1.11f, lamp.intensity);
		Assert.False(Play.Get<CircleCollider2D>("Lamp").enabled);
	}

	[Fact]
	public void BatteryIsCappedRunsOutAndCannotLightWhenEmpty() {
		// setBattery is applied as a change: adding 50 still reads 100, the cap. The -99 then
		// leaves little enough for thirty lit frames to empty it.
		Play.Lamp.setBattery(50);
		Assert.Equal(100, Play.Lamp.getBattery());
		Play.Type("V");
		Play.Lamp.setBattery(-99);
		Assert.Contains("Oil has run out.", Play.Type("wait 30"));
		Assert.Equal(0, Play.Lamp.getBattery());
		Assert.False(Play.Lamp.GetLightOn());

		// With no oil, V only plays the off sound, and the lamp stays at its dim intensity.
		Assert.Contains("sound: LampOff", Play.Type("V"));
		Assert.False(Play.Lamp.GetLightOn());
		Assert.Equal(1.11f, Play.Get<Light>("Lamp").intensity);
	}

	[Fact]
	public void OilFillsTheLampAndHealthAddsALife() {
		// Lowering first keeps the refill under the cap, so the 90 shows what the oil added
		// instead of a clipped 100.
		Play.Lamp.setBattery(-60);
		Assert.Contains("sound: OilPickedUp", Play.Visit("Oil"));
		Assert.Equal(90, Play.Lamp.getBattery());
		// Pickups destroy themselves, so Find returns null afterwards.
		Assert.Null(Play.Get("Oil"));

		Assert.Contains("sound: HealthPickedUp", Play.Visit("Health"));
		Assert.Equal("Lives: 4", Play.Text("LifeText"));
		Assert.Null(Play.Get("Health"));
	}

	[Fact]
	public void KeyOpensTheDoorToTheNextLevel() {
		// Without the key, the door only shows a line and the scene stays Level1.
		Play.Visit("Door");
		Assert.Equal("Marlene: Gah, the door's locked.", Play.Text("MessageText"));
		Assert.Equal("Level1", Play.Scene);

		Assert.Contains("sound: KeyPickedUp", Play.Visit("Key"));
		Assert.Equal("Marlene: All right, now I can get out of here.", Play.Text("MessageText"));
		Assert.Contains("KeyImage: white", Program.Screen());
		Assert.Null(Play.Get("Key"));

		Play.Visit("Door");
		Assert.Equal("Level2", Play.Scene);
	}

	[Fact]
	public void Level4DoorWantsKeyAndArtifactAndLevel5DoorLeadsToCredits() {
		Play.Start("Level4");
		Play.Type("wait 1");
		// The Level4 door checks two things, and each is set on its own to get each refusal line.
		// Visit(null) between visits moves the player away for a frame, so the next visit reaches
		// the door again.
		Play.Controller.setHasArtifact(true);
		Play.Visit("Door");
		Assert.Equal("Marlene: I still need the key.", Play.Text("MessageText"));
		Play.Visit(null);
		Play.Controller.setHasArtifact(false);
		Play.Controller.canAdvance = true;
		Play.Visit("Door");
		Assert.Equal("Marlene: No, I still need to bring something back...", Play.Text("MessageText"));
		Play.Visit(null);
		Play.Controller.setHasArtifact(true);
		Play.Visit("Door");
		Assert.Equal("Level5", Play.Scene);

		// On Level5 the key image is hidden, and the door leads straight to the credits.
		Play.Type("wait 1");
		Assert.Contains("KeyImage: hidden", Program.Screen());
		Play.Visit("Door");
		Assert.Equal("CreditsScene", Play.Scene);
	}

	[Fact]
	public void BookcaseGivesTheArtifactOnceThenOtherLines() {
		Play.Start("Level4");
		Play.Type("wait 1");
		Play.Visit("Bookcase");
		Assert.Equal("Marlene: There could be something in here.", Play.Text("MessageText"));
		// The first E on the bookcase gives the artifact, and after one frame the RelicImage turns
		// white.
		Play.Type("E");
		Assert.Equal("Marlene: Well, it's something at least...", Play.Text("MessageText"));
		Assert.True(Play.Controller.getHasArtifact());
		Play.Type("wait 1");
		Assert.Contains("RelicImage: white", Program.Screen());
		// Later presses pick one of several lines, so the check accepts any of them.
		Play.Type("E");
		Assert.Contains(Play.Text("MessageText"), new[] {
			"Marlene: I already got what I need.", "Marlene: Or maybe this one instead.",
			"Marlene: This looks like a better read.", "Marlene: Or maybe just a picture book?",
			"Marlene: Ooh, this one is nice.", "Marlene: Too many books to choose from." });
	}

	[Fact]
	public void CandleLightsAndGoesOutWithE() {
		Play.Visit("Candle");
		Assert.Equal("Press 'E' to Interact.", Play.Text("ToolTip"));
		Assert.Contains("sound: CandleLit", Play.Type("E"));
		Assert.Equal(3.5f, Play.Get<Light>("Candle").intensity);
		// A frame passes between the two presses, and the second E puts the candle out.
		Play.Type("wait 1");
		Play.Type("E");
		Assert.Equal(0f, Play.Get<Light>("Candle").intensity);
		Play.Visit(null);
		Assert.Empty(Play.Text("ToolTip"));
	}

	[Fact]
	public void WallSwitchRemovesItsBarrierWithE() {
		Play.Visit("WallSwitch");
		Assert.Equal("Press 'E' to Interact.", Play.Text("ToolTip"));
		Assert.NotNull(Play.Get("WallBarrier"));
		// E on the wall switch destroys its barrier and replaces the hint with the distance line.
		Play.Type("E");
		Assert.Null(Play.Get("WallBarrier"));
		Assert.Equal("You hear something fall away in the distance.", Play.Text("ToolTip"));
		Play.Visit(null);
		Assert.Empty(Play.Text("ToolTip"));
	}

	[Fact]
	public void FloorSwitchRemovesItsBarrierOnceWithASound() {
		Assert.Contains("sound: SwitchTriggered", Play.Visit("FloorSwitch"));
		Assert.Null(Play.Get("FloorBarrier"));
		Assert.Equal("You hear something fall away in the distance.", Play.Text("ToolTip"));
		Play.Visit(null);
		Assert.Empty(Play.Text("ToolTip"));
		// The second visit plays no sound and leaves the tooltip empty, so the floor switch fires
		// only once.
		Assert.DoesNotContain("sound:", Play.Visit("FloorSwitch"));
		Assert.Empty(Play.Text("ToolTip"));
	}

	[Fact]
	public void BurnableObstacleTurnsRedAndGoesFiveSecondsLater() {
		Play.Visit("BurnableObstacle");
		Assert.Contains("Object Burning...", Play.Type("E"));
		Assert.Equal(Color.red, Play.Get<SpriteRenderer>("BurnableObstacle").color);
		// The obstacle survives 240 frames and is gone by 255, so its removal falls between the
		// two waits.
		Play.Type("wait 240");
		Assert.NotNull(Play.Get("BurnableObstacle"));
		Play.Type("wait 15");
		Assert.Null(Play.Get("BurnableObstacle"));
	}

	[Fact]
	public void PushBlockMovesOnlyWhileTouched() {
		// The block is kinematic at rest, dynamic while the player touches it, and kinematic again
		// once the player leaves.
		Assert.True(Play.Get<Rigidbody2D>("PushBlock").isKinematic);
		Assert.Contains("sound: BlockPushed", Play.Visit("PushBlock"));
		Assert.False(Play.Get<Rigidbody2D>("PushBlock").isKinematic);
		Play.Visit(null);
		Assert.True(Play.Get<Rigidbody2D>("PushBlock").isKinematic);
	}

	[Fact]
	public void DialogueTriggerShowsItsLineAndGoes() {
		// The expected line is read from the trigger itself, so the check follows whatever the
		// scene sets.
		string line = Play.Get<DialogueTrigger>("DialogueTrigger").messageOutput;
		Play.Visit("DialogueTrigger");
		Assert.Equal(line, Play.Text("MessageText"));
		// The trigger stays through 120 frames and is destroyed within the next 10.
		Play.Type("wait 120");
		Assert.NotNull(Play.Get("DialogueTrigger"));
		Play.Type("wait 10");
		Assert.Null(Play.Get("DialogueTrigger"));
	}

	[Fact]
	public void MessageKeepsTheTimeLeftUnlessSetWaitTimeResetsIt() {
		Play.Type("wait 100");
		Play.Visit("Door");
		Assert.Equal("Marlene: Gah, the door's locked.", Play.Text("MessageText"));
		// The door line stays through 18 frames and is cleared within the next 10.
		Play.Type("wait 18");
		Assert.NotEmpty(Play.Text("MessageText"));
		Play.Type("wait 10");
		Assert.Empty(Play.Text("MessageText"));

		Play.Controller.messageText.text = "Marlene: Hello?";
		// After setWaitTime(1), a directly written line lasts through 45 frames and clears within
		// 10 more.
		Play.Controller.setWaitTime(1);
		Play.Type("wait 45");
		Assert.NotEmpty(Play.Text("MessageText"));
		Play.Type("wait 10");
		Assert.Empty(Play.Text("MessageText"));
	}
}
