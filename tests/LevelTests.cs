/*
 * Plays whole levels through the test helpers and checks how each one starts, completes, fails,
 * pauses and moves on. It reads the UserInterface panels, PlayerPrefs, Time.timeScale and the
 * printed Output. Completion is expected to add the level's score to totalcash and to set the next
 * LevelNLock key to 1. Static fields such as UserInterface.healthOfPlayer and
 * tyrerotation.tyrestop are set or read directly.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Looked up anew at each read, so after a reload it gives the new scene's UserInterface; the
	/// restart test relies on the old one reading false.
	/// </summary>
	static UserInterface Face { get { return Script<UserInterface>(); } }

	[Theory]
	[InlineData(1, false)]
	[InlineData(2, true)]
	[InlineData(3, true)]
	public void OpeningALevelShowsTheSavedCashFullHealthNoPanelsAndTheBanners(int level, bool incoming)
	{
		PlayerPrefs.SetInt("totalcash", 1234);
		UserInterface.healthOfPlayer = 5;
		Play(level);
		UserInterface face = Face;
		Assert.Equal("1234", face.cash.text);
		// Health set to 5 before Play must be back at 100, so opening a level resets it.
		Assert.Equal(100, UserInterface.healthOfPlayer);
		foreach (GameObject panel in new[] { face.LevelFailGM, face.LevelCompleteGM, face.pauseGM, face.Loading, face.targetEscape, face.civiliankilled, face.attackoncarGO })
			Assert.False(panel.activeSelf);
		Assert.Contains("[AdMob] banner TopLeft shown", Output);
		Assert.Contains("[AdMob] banner TopRight shown", Output);
		Wait(2.1f);
		// The incometarget sound is expected after Wait(2.1) in levels 2 and 3, but never in level
		// 1.
		Assert.Equal(incoming, Output.Contains("[sound] incometarget"));
	}

	[Fact]
	public void ShootingTheTargetInLevel1KillsItAndCompletesTheLevel()
	{
		PlayerPrefs.SetInt("totalcash", 500);
		Play(1);
		AS_ActionCamera view = Script<AS_ActionCamera>();
		Program.Fire("Soldier/body");
		Host.Frame(Step);
		Assert.True(view.GetComponent<Camera>().enabled);
		Assert.Equal(Obj("Bullet(Clone)"), view.ObjectLookAt);
		Fly();
		GameObject soldier = Obj("Soldier");
		Assert.True(soldier.GetComponent<Animation>().IsPlaying("Die"));
		Assert.Equal(Obj("Soldier/Bip001").transform, view.GetComponent<smoothlookAtCS>().target);
		Vector3 fallen = soldier.transform.position;
		Wait(6.5f);
		UserInterface face = Face;
		Assert.Equal(fallen, soldier.transform.position);
		Assert.True(face.LevelCompleteGM.activeSelf);
		// The 500 saved plus the level's 1000 gives 1500, which must appear both in the pref and
		// in the cash text.
		Assert.Equal(1500, PlayerPrefs.GetInt("totalcash"));
		Assert.Equal("1500", face.cash.text);
		Assert.Equal(1, PlayerPrefs.GetInt("Level2Lock"));
		Assert.False(face.Player.activeSelf || face.Fire.activeSelf || face.Zoom.activeSelf);
		Assert.DoesNotContain("interstitial shown", Output);
		// The interstitial must not show at completion, only after a further Wait(2.1).
		Wait(2.1f);
		Assert.Contains("[AdMob] interstitial shown", Output);
	}

	[Fact]
	public void Level2FailsOnAHitBeforeTheCarsTyresStop()
	{
		Play(2);
		Wait(1.2f);
		Shoot("Soldier/body");
		// tyrestop is still false after Wait(1.2), so this hit falls before the car stops.
		Assert.False(tyrerotation.tyrestop);
		// A second hit before the fail panel shows reaches the completion score, but the level stays failed.
		Shoot("enemyTransform1/body");
		Wait(6);
		Assert.True(Face.LevelFailGM.activeSelf);
		Assert.False(Face.LevelCompleteGM.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Level3Lock"));
		Assert.Equal(0, PlayerPrefs.GetInt("totalcash"));
		Assert.False(Obj("Soldier2").activeSelf);
	}

	[Fact]
	public void Level2AfterTheCarStops_TheFirstHitSetsTheTargetsRunningAndTheSecondCompletes()
	{
		Play(2);
		Wait(3);
		Assert.True(tyrerotation.tyrestop);
		Vector3 waiting = Obj("Soldier2").transform.position;
		Shoot("Soldier/body");
		Wait(1);
		// Soldier2 moving during Wait(1) shows that the first hit set the targets running.
		Assert.NotEqual(waiting, Obj("Soldier2").transform.position);
		Assert.Equal(0, PlayerPrefs.GetInt("Level3Lock"));
		Shoot("Soldier2/body");
		Wait(6);
		Assert.True(Face.LevelCompleteGM.activeSelf);
		Assert.False(Face.LevelFailGM.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Level3Lock"));
		Assert.Equal(2000, PlayerPrefs.GetInt("totalcash"));
	}

	[Theory]
	[InlineData(3, 3, "Level4Lock", 3000)]
	[InlineData(4, 1, "Level5Lock", 5000)]
	[InlineData(6, 5, "Level6Lock", 5000)]
	public void ALevelCompletesOnItsScoreAndUnlocksTheNext(int level, int hits, string key, int score)
	{
		// Targets are hit in this order, and hits says how many a level needs; for example, level
		// 3 takes Soldier, Soldier2 and enemyTransform1.
		string[] targets = { "Soldier", "Soldier2", "enemyTransform1", "enemyTransform2", "Enemy5" };
		Play(level);
		for (int i = 0; i < hits; i++)
		{
			// This is checked before each hit, so the key may turn to 1 only after the last one.
			Assert.Equal(0, PlayerPrefs.GetInt(key));
			Shoot(targets[i] + "/body");
		}
		Wait(6);
		Assert.True(Face.LevelCompleteGM.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		Assert.Equal(score, PlayerPrefs.GetInt("totalcash"));
		// A target left alive walks into the EndPoint after completion: no fail panel follows.
		Wait(60);
		Assert.False(Face.LevelFailGM.activeSelf);
	}

	[Fact]
	public void Level5TheFirstHitSetsTheTargetsRunningAndTheSecondFails()
	{
		Play(5);
		Wait(2.5f);
		Vector3 waiting = Obj("enemyTransform1").transform.position;
		Shoot("Soldier/body");
		Wait(1);
		Assert.NotEqual(waiting, Obj("enemyTransform1").transform.position);
		Assert.False(Face.LevelFailGM.activeSelf);
		Shoot("Soldier2/body");
		Wait(3);
		Assert.True(Face.LevelFailGM.activeSelf);
		Assert.False(Face.LevelCompleteGM.activeSelf);
	}

	[Theory]
	[InlineData("MaleCivilian/body", "civiliankilled")]
	[InlineData("Car/carBody", "attackoncarGO")]
	public void ShootingACivilianOrTheCarFailsTheLevelWithItsPanel(string target, string panel)
	{
		Play(1);
		Wait(3);
		Shoot(target);
		Wait(3);
		UserInterface face = Face;
		Assert.True(face.LevelFailGM.activeSelf && Obj(panel).activeSelf);
		Assert.Contains("[sound] missionfailsound", Output);
		Assert.False(face.Player.activeSelf || face.pausebtn.activeSelf);
		// Exactly one of the two tips is shown, as the exclusive or requires.
		Assert.True(face.tip1.activeSelf ^ face.tip2.activeSelf);
	}

	[Fact]
	public void ATargetWalkingIntoTheEndPointFailsTheLevelWithTheEscapePanel()
	{
		Play(1);
		Wait(60);
		Assert.True(Face.targetEscape.activeSelf && Face.LevelFailGM.activeSelf);
		Assert.Contains("[sound] enemyescapesound", Output);
	}

	[Fact]
	public void ATargetEscapingBeforeTheLevel1HitCompletesFailsTheLevelWithoutCompletingIt()
	{
		Play(1);
		// The shot after Wait(52) lands, yet the escape within the next Wait(30) wins. The fail
		// panels show, completion does not, and totalcash stays 0.
		Wait(52);
		Shoot("Soldier/body");
		Wait(30);
		Assert.True(Face.targetEscape.activeSelf && Face.LevelFailGM.activeSelf);
		Assert.False(Face.LevelCompleteGM.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("totalcash"));
	}

	[Fact]
	public void BackPausesWithAnAdAndThePauseButtonResumesWithTheGunEnabled()
	{
		Play(1);
		UserInterface face = Face;
		Press("escape");
		Assert.Equal(0, Time.timeScale);
		Assert.True(face.pauseGM.activeSelf);
		Assert.False(face.Player.activeSelf);
		Assert.Contains("[sound] BG paused", Output);
		Assert.Contains("[Unity Ads] video watched to the end", Output);
		Assert.Contains("[AdMob] medium rectangle BottomRight shown", Output);
		Gun gun = Obj("Player/Gun").GetComponent<Gun>();
		// Disabled on purpose, so the test shows that the resume click enables it again.
		gun.enabled = false;
		Click("PauseFun");
		Assert.Equal(1, Time.timeScale);
		Assert.False(face.pauseGM.activeSelf);
		Assert.True(face.Player.activeSelf && gun.enabled);
		Assert.Contains("[sound] BG plays", Output);
	}

	[Theory]
	[InlineData("LevelFailDelayFun")]
	[InlineData("LevelComDelayFun")]
	public void PauseIsRefusedOnceTheLevelHasFailedOrIsComplete(string end)
	{
		Play(1);
		// Clicking the fail or completion handler directly ends the level without any shot.
		Click(end);
		Press("escape");
		Assert.False(Face.pauseGM.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData(1, "Level2")]
	[InlineData(2, "Level3")]
	[InlineData(3, "Level4")]
	[InlineData(4, "Level6")]
	[InlineData(6, "Level5")]
	[InlineData(5, "Level5")]
	public void NextLoadsTheLevelsInTheOrder1_2_3_4_6_5(int level, string next)
	{
		Play(level);
		UserInterface played = Face;
		Click("nextbtnclick");
		Assert.Equal(next, Application.loadedLevelName);
		// The old UserInterface must read false after the click, except in level 5, where Next
		// names Level5 again and the test expects no reload.
		Assert.Equal(level != 5, !played);
	}

	[Fact]
	public void RestartReloadsTheLevelAndMenuLoadsTheMenu()
	{
		Play(3);
		UserInterface played = Face;
		Click("restart");
		// The checks follow Wait(0.5), so the reload may come after a short delay rather than at
		// once.
		Wait(0.5f);
		Assert.Equal("Level3", Application.loadedLevelName);
		Assert.False(played);
		Assert.True(Face);
		Click("menubtnclick");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Script<menu>());
	}

	[Theory]
	[InlineData(100, 97, false)]
	[InlineData(4, 1, true)]
	public void ADroneBulletReachingThePlayerTakes3HealthAndAt1OrLessTheLevelFails(int health, int left, bool fails)
	{
		Play(1);
		UserInterface.healthOfPlayer = health;
		Wait(1);
		// One drone bullet takes 3 health: 100 falls to 97, and 4 falls to 1, which is low enough
		// to fail.
		Assert.Equal(left, UserInterface.healthOfPlayer);
		// The cast uses Object's bool conversion, which is true only while a spark(Clone) is found
		// and not destroyed.
		Assert.Equal(fails, (bool)Obj("spark(Clone)"));
		Wait(2.5f);
		Assert.Equal(fails, Face.LevelFailGM.activeSelf);
	}
}
