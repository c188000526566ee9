/*
 * Plays scripted runs of the Play scene through typed commands and checks the level draw, stage
 * and target recycling, charging, launching, scoring, the cut-in with its tap boost and the two
 * ways a run ends. Each test opens the scene afresh with Game.Open, which also wipes saved prefs,
 * and then reads static game state, scene objects and the printed lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests {
	/// <summary>
	/// Strong and Weak differ only in the last number, and Missed differs from Strong only in its
	/// row, so any change in outcome comes from that one value.
	/// </summary>
	const string Strong = "swipe 118 129 418 129 0.2", Weak = "swipe 118 129 418 129 0.8", Missed = "swipe 118 229 418 229 0.2";

	static float X (string name) { return Game.Find(name).transform.position.x; }

	[Fact]
	public void AboutOnePlayInTenIsLevel2WithItsMusicAndStage () {
		int level2 = 0;
		// Fixing the seed makes each of the 100 opens repeatable, so the level-2 count is the same
		// on every run.
		for (int seed = 0; seed < 100; seed++) {
			UnityEngine.Random.seed = seed;
			string printed = Game.Open("Play");
			bool special = GameLevel.gameLevel == 2;
			if (special) level2++;
			Assert.Contains(special ? "Sound bgm_special" : "Sound bgm_normal", printed);
			Assert.Equal("Textures/Stage/bg_stage" + GameLevel.gameLevel, Game.Texture("Stage(Clone)"));
		}
		// About one in ten of 100 plays is level 2, so a count from 3 to 20 passes.
		Assert.InRange(level2, 3, 20);
	}

	[Fact]
	public void StagesAndHitTargetsThatLeaveEndLineMoveAhead () {
		Game.Open("Play");
		Assert.Equal(3, Engine.Live().Count(g => g.name == "Stage(Clone)"));
		Assert.Equal(30, GameObject.FindGameObjectsWithTag("target").Length);
		Game.Do(Strong, "wait 2.5");
		Assert.Contains(Engine.Live(), g => g.name == "Stage(Clone)" && g.transform.position.x == 6152);
		// Targets beyond x 4362 have been moved ahead, so none of them may still show an "_on"
		// texture.
		GameObject[] ahead = Engine.Live().Where(g => g.name == "Target(Clone)" && g.transform.position.x > 4362).ToArray();
		Assert.NotEmpty(ahead);
		Assert.All(ahead, t => Assert.DoesNotContain("_on", t.renderer.material.mainTexture.name));
	}

	[Fact]
	public void APressChargesThePlayerAndAReleaseStopsIt () {
		Game.Open("Play");
		Assert.Contains("Sound charge", Game.Do("press BgStage"));
		Player player = Game.Find("Player").GetComponent<Player>();
		Assert.Equal("Textures/nyan2", Game.Texture("Chara"));
		Assert.True(player.chargeparticle.isPlaying);
		Game.Do("wait 0.5");
		Assert.False(Game.Find("PlayGuidance").renderer.enabled);
		Game.Do("wait 0.5");
		Assert.True(Game.Find("PlayGuidance").renderer.enabled);
		Game.Do("release");
		Assert.Equal("Textures/nyan1", Game.Texture("Chara"));
		Assert.False(Game.Find("PlayGuidance").renderer.enabled);
		Assert.False(player.chargeparticle.isPlaying);
	}

	[Fact]
	public void ASwipeIntoTheStartCubeLaunchesAndAStrongerOneRunsFarther () {
		Game.Open("Play");
		// This swipe ends at x 300, short of the 418 used by the launching swipes, so nothing
		// fires and MoveObject stays at 0.
		Assert.DoesNotContain("Sound shot", Game.Do("swipe 118 129 300 129 0.2", "wait 1"));
		Assert.Equal(0, X("MoveObject"));
		Assert.Contains("Sound shot", Game.Do(Weak));
		Assert.True(Game.Find("Hitter").renderer.enabled);
		Assert.Null(Game.Find("StartCube"));
		Game.Do("wait 3");
		float weak = X("MoveObject");
		Game.Open("Play");
		Game.Do(Strong, "wait 3");
		// Reopening resets the run, so both distances start from the same place.
		Assert.True(X("MoveObject") > weak + 500);
	}

	[Fact]
	public void EachTargetHitScoresAndShowsItsDamage () {
		Game.Open("Play");
		Game.Do(Strong);
		string printed = "";
		while (Score.score == 0) printed += Game.Do("wait 0.017");
		GameObject target = GameObject.FindWithTag("hitTarget");
		GameObject damage = target.transform.FindChild("HitDamage").gameObject;
		Assert.Contains("Sound hit", printed);
		Assert.EndsWith("_on", target.renderer.material.mainTexture.name);
		Assert.True(target.GetComponent<ParticleSystem>().isPlaying);
		Assert.True(damage.activeSelf);
		Assert.Equal(X("Hitter"), damage.transform.position.x);
		Assert.Equal("Materials/DynamicNumber/number1", GameObject.FindWithTag("dynamicNumber").renderer.material.name);
		Game.Do("wait 0.12");
		Assert.False(damage.activeSelf);
		Assert.False(target.GetComponent<ParticleSystem>().isPlaying);
	}

	[Fact]
	public void TheRunPausesForTheCutInThenTapsSpeedItUpAndLevel2CutsInAgain () {
		Game.Open("Play");
		// Set after opening, so the level-2 cut-in path is forced whatever level was drawn.
		GameLevel.gameLevel = 2;
		Game.Do(Strong, "wait 3.9");
		Assert.Contains("Sound cutin", Game.Do("wait 0.2"));
		float x = X("MoveObject");
		Game.Do("wait 1");
		Assert.Equal(x, X("MoveObject"));
		Assert.NotNull(Game.Find("Cutin"));
		Game.Do("wait 0.6");
		Assert.Null(Game.Find("Cutin"));
		Assert.NotNull(Game.Find("RendaBtn"));
		x = X("MoveObject");
		Game.Do("wait 0.5");
		float before = X("MoveObject") - x;
		Game.Do("tap RendaBtn", "tap RendaBtn");
		x = X("MoveObject");
		Game.Do("wait 0.5");
		// Two taps must add 30 * 3 * 0.5 = 45 units to the distance covered in 0.5 s, matched to
		// one decimal place.
		Assert.Equal(before + 30 * 3 * 0.5f, X("MoveObject") - x, 1);
		Game.Do("wait 4");
		Assert.Null(Game.Find("RendaBtn"));
		Assert.Equal("Textures/hitter", Game.Texture("Hitter"));
		Assert.Contains("Sound cutin", Game.Do("wait 3.1"));
	}

	[Fact]
	public void TheRunEndsWhenTheSpeedReachesZeroOrATargetIsMissed () {
		Game.Open("Play");
		string printed = Game.Do(Missed);
		while (Game.Find("Hitter").renderer.material.color.a == 1) printed += Game.Do("wait 0.017");
		printed += Game.Do("wait 1.4");
		Assert.DoesNotContain("Scene Result", printed);
		Assert.Contains("Scene Result", Game.Do("wait 0.15"));
		Game.Open("Play");
		// A 1.5 s swipe launches too weakly, and the run should end only after the speed runs out.
		Assert.DoesNotContain("Scene Result", Game.Do("swipe 118 129 418 129 1.5", "wait 0.5"));
		Assert.Equal(0, Game.Find("Hitter").renderer.material.color.a);
		Assert.Contains("Scene Result", Game.Do("wait 1.1"));
	}
}
