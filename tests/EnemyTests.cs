using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EnemyTests {

	//Counts the solid contacts its object gets.
	class Contacts : MonoBehaviour {
		public int count;

		void OnCollisionEnter2D(Collision2D col) {
			count++;
		}
	}

	public EnemyTests() {
		Play.Start("Level1");
		Play.Type("wait 1");
	}

	static float DistanceToPlayer(string enemy) {
		Vector3 d = Play.Get(enemy).transform.position - Play.Get("PlayerNatalie").transform.position;
		return (float)System.Math.Sqrt(d.x * d.x + d.y * d.y);
	}

	static void Touch(string enemy) {
		Play.Get(enemy).transform.position = Play.Get("PlayerNatalie").transform.position + new Vector3(0, 0.5f, 0);
		Play.Type("wait 3");
	}

	[Fact]
	public void DeathRestartsTheLevelUntilTheLastLifeGoes() {
		Play.Visit("Key");
		Play.Visit("EnemyTest");
		Play.Type("wait 1");
		Assert.Equal("Level1", Play.Scene);
		Assert.Equal("Lives: 2", Play.Text("LifeText"));
		Assert.NotNull(Play.Get("Key"));
		Assert.Equal(0f, Play.Get("PlayerNatalie").transform.position.x);

		Play.Visit("EnemyTest");
		Play.Type("wait 1");
		Assert.Equal("Lives: 1", Play.Text("LifeText"));
		Play.Visit("EnemyTest");
		Assert.Equal("TitleScene", Play.Scene);
		Play.Type("click StartButton");
		Assert.Equal("Lives: 3", Play.Text("LifeText"));
	}

	//Each step is speed x 0.02 long, and the walk turns at both bounds.
	static void AssertPatrol(List<float> track, float from, float to, float speed) {
		Assert.Equal(speed * 0.2f, System.Math.Abs(track[20] - track[10]), 3);
		Assert.InRange(track.Min(), from - 0.15f, from + 0.05f);
		Assert.InRange(track.Max(), to - 0.05f, to + 0.15f);
		Assert.True(track.Last() > track.Min() + 1 && track.Last() < track.Max() - 1);
	}

	[Fact]
	public void PatrolEnemyWalksToItsBoundAndBack() {
		AssertPatrol(Play.Track("EnemyTest", 375).Select(p => p.y).ToList(), 0, 3, 1);

		//Sideways XDif may point either way.
		foreach(float dif in new[] { -3f, 3f }) {
			Play.Start("Level1");
			EnemyTest sideways = Play.Get<EnemyTest>("EnemyTest");
			sideways.vertical = false;
			sideways.XDif = dif;
			sideways.enemySpeedX = 2;
			AssertPatrol(Play.Track("EnemyTest", 187).Select(p => p.x).ToList(), System.Math.Min(50, 50 + dif), System.Math.Max(50, 50 + dif), 2);
		}
	}

	[Fact]
	public void KnightPatrolsInTheDarkStandsInTheLightAndKills() {
		AssertPatrol(Play.Track("KnightEnemy", 187).Select(p => p.y).ToList(), 0, 3, 2);
		Play.Type("V");
		List<Vector3> lit = Play.Track("KnightEnemy", 20);
		Assert.Equal(lit.First(), lit.Last());

		foreach(float dif in new[] { -3f, 3f }) {
			Play.Start("Level1");
			KnightEnemy sideways = Play.Get<KnightEnemy>("KnightEnemy");
			sideways.vertical = false;
			sideways.XDif = dif;
			AssertPatrol(Play.Track("KnightEnemy", 187).Select(p => p.x).ToList(), System.Math.Min(55, 55 + dif), System.Math.Max(55, 55 + dif), 2);
		}

		Touch("KnightEnemy");
		Assert.Equal("Lives: 2", Play.Text("LifeText"));
	}

	[Fact]
	public void GhostComesInTheDarkBacksOffInTheLightPassesTheEnvironmentAndKills() {
		float start = DistanceToPlayer("GhostEnemy");
		Play.Type("wait 10");
		Assert.Equal(start - 0.6f, DistanceToPlayer("GhostEnemy"), 3);
		Play.Type("V");
		Play.Type("wait 10");
		Assert.True(DistanceToPlayer("GhostEnemy") > start - 0.5f);

		Contacts crate = Play.Get("Crate").AddComponent<Contacts>();
		Contacts key = Play.Get("Key").AddComponent<Contacts>();
		foreach(string place in new[] { "Crate", "Key", "Crate", "Key" }) {
			Play.Get("GhostEnemy").transform.position = new Vector3(30, 30, 0);
			Play.Type("wait 1");
			Play.Get("GhostEnemy").transform.position = Play.Get(place).transform.position;
			Play.Type("wait 1");
		}
		Assert.Equal(1, crate.count);
		Assert.Equal(2, key.count);

		Touch("GhostEnemy");
		Assert.Equal("Lives: 2", Play.Text("LifeText"));
	}

	[Fact]
	public void ZombieComesOnlyInTheLightAndKills() {
		float start = DistanceToPlayer("ZombieEnemy");
		Play.Type("wait 10");
		Assert.Equal(start, DistanceToPlayer("ZombieEnemy"));
		Play.Type("V");
		Play.Type("wait 10");
		Assert.True(DistanceToPlayer("ZombieEnemy") < start - 0.5f);

		Touch("ZombieEnemy");
		Assert.Equal("Lives: 2", Play.Text("LifeText"));
	}

	[Fact]
	public void PauseStopsTimeAndItsButtonsLeadToTheTitle() {
		Play.Type("V");
		Play.Type("Escape");
		Assert.False(Play.Get<Canvas>("UI").enabled);
		Assert.True(Play.Get<Canvas>("PauseMenu").enabled);
		Assert.All(new[] { "RestartButton", "MenuButton", "QuitButton" }, b => Assert.True(Play.Get<Button>(b).enabled));
		Vector3 patrol = Play.Get("EnemyTest").transform.position;
		Vector3 ghost = Play.Get("GhostEnemy").transform.position;
		int battery = Play.Lamp.getBattery();
		Play.Type("wait 200");
		Assert.Equal(patrol, Play.Get("EnemyTest").transform.position);
		Assert.Equal(ghost, Play.Get("GhostEnemy").transform.position);
		Assert.Equal(battery, Play.Lamp.getBattery());
		Assert.NotEmpty(Play.Text("MessageText"));

		Play.Type("Escape");
		Assert.True(Play.Get<Canvas>("UI").enabled);
		Assert.False(Play.Get<Canvas>("PauseMenu").enabled);
		Play.Type("wait 1");
		Assert.NotEqual(patrol, Play.Get("EnemyTest").transform.position);

		//Either button leaves for the title, and the next new game runs.
		foreach(string button in new[] { "RestartButton", "MenuButton" }) {
			Play.Type("Escape");
			Play.Type("click " + button);
			Assert.Equal("TitleScene", Play.Scene);
			Assert.Equal(1f, Time.timeScale);
			Play.Type("click StartButton");
			Play.Type("D 20");
			Play.Type("wait 1");
			Assert.Equal(2f, Play.Get("PlayerNatalie").transform.position.x, 0.01f);
		}
	}
}
