/*
 * These tests drive the menu scene through the GameTest helpers and check the menu component's
 * fields, the saved PlayerPrefs and the text captured in Output. Each test loads "Menu", then
 * clicks handlers by method name, presses escape or waits a number of seconds; every call advances
 * at least one frame. Prefs written before Load are what the menu reads when it starts. Prefs
 * written after loading are read by the next click. Every test starts from a fresh launch because
 * the base constructor resets the engine, the prefs and the statics.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Looks up the live menu component on each access, so after a reload it returns the new
	/// scene's instance; tests copy it to a local only after their last Load.
	/// </summary>
	static menu Screen { get { return Script<menu>(); } }

	[Fact]
	public void AFirstLaunchSavesHalfVolumesAndOpensTheMainMenuWithBannersAndTheSavedCash()
	{
		// No "once" or "oncesound" keys exist yet, so the menu takes the first-launch path and
		// writes 0.5 for both volumes; the cash is set before Load so the start-up text shows it.
		PlayerPrefs.SetInt("totalcash", 2500);
		Load("Menu");
		menu screen = Screen;
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("music"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("sound"));
		Assert.Equal(0.5f, screen.musicBar.fillAmount);
		Assert.Equal(0.5f, screen.soundBar.fillAmount);
		Assert.Equal(0.5f, screen.cam3.GetComponent<AudioSource>().volume);
		Assert.Equal(0.5f, screen.cam2.GetComponent<AudioSource>().volume);
		Assert.True(screen.musicon.activeSelf && screen.soundon.activeSelf);
		Assert.False(screen.musicoff.activeSelf || screen.soundoff.activeSelf);
		Assert.True(screen.menuButtonGm.activeSelf);
		Assert.False(screen.shopManagerGm.activeSelf || screen.levelButtonGm.activeSelf);
		Assert.Contains("[AdMob] banner TopLeft shown", Output);
		Assert.Contains("[AdMob] medium rectangle TopRight shown", Output);
		Assert.Equal("2500", screen.highscroe.text);
	}

	[Fact]
	public void ALaterLaunchKeepsTheSavedVolumesAndAMutedOneShowsItsOffIcon()
	{
		// Non-zero "once" keys mark a later launch, so the saved 0 and 0.3 must reach the bars
		// unchanged, and the zero music volume selects the off icon.
		PlayerPrefs.SetFloat("once", 0.5f);
		PlayerPrefs.SetFloat("oncesound", 0.5f);
		PlayerPrefs.SetFloat("music", 0);
		PlayerPrefs.SetFloat("sound", 0.3f);
		Load("Menu");
		menu screen = Screen;
		Assert.Equal(0f, screen.musicBar.fillAmount);
		Assert.Equal(0f, screen.cam.GetComponent<AudioSource>().volume);
		Assert.True(screen.musicoff.activeSelf);
		Assert.False(screen.musicon.activeSelf);
		Assert.Equal(0.3f, screen.soundBar.fillAmount);
		Assert.True(screen.soundon.activeSelf);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	[InlineData(6)]
	public void SavedLocksOpenTheLevelsUpToTheHighestWhoseRingTurns(int highest)
	{
		// Level1 has no lock key; setting Level2Lock through LevelNLock to 1 opens levels up to N.
		// For example, highest=3 sets keys 2 and 3, so p2 and p3 show and lock4 to lock6 stay
		// active.
		for (int level = 2; level <= highest; level++) PlayerPrefs.SetInt("Level" + level + "Lock", 1);
		Load("Menu");
		// Half a second lets the highest level's ring rotate away from z 0 before it is checked.
		Wait(0.5f);
		for (int level = 1; level <= 6; level++)
		{
			// Level 1 has no p or lock object to check.
			if (level > 1)
			{
				Assert.Equal(level <= highest, Obj("p" + level).activeSelf);
				Assert.Equal(level > highest, Obj("lock" + level).activeSelf);
			}
			GameObject ring = Obj("level" + level + "rotat");
			Assert.Equal(level == highest, ring.transform.rotation.z != 0);
			// Level 1 is green only when it is itself the highest; any other level is green when
			// it is at or below the highest. With highest=3, level 1 is not green, levels 2 and 3
			// are green, and levels 4 to 6 are not.
			bool tinted = level == 1 ? highest == 1 : level <= highest;
			Assert.Equal(tinted, ring.GetComponent<Image>().color.Equals(Color.green));
			Assert.Equal(tinted, Obj("L" + level).GetComponent<Image>().color.Equals(Color.green));
		}
	}

	[Fact]
	public void TheGunScreenSelectsAGunWithItsStatsAndItsBuyOrNextButton()
	{
		// Only "unlockgun3" is set, and that key belongs to the fourth gun. So gun3 shows a
		// purchase button and gun4 shows a next button. gunnumber counts from zero, which makes
		// gun3 give 2.
		PlayerPrefs.SetInt("unlockgun3", 1);
		Load("Menu");
		menu screen = Screen;
		Click("startbtnclick");
		Assert.True(screen.shopManagerGm.activeSelf && screen.gun1Detail.activeSelf && screen.nextbtn0.activeSelf);
		Assert.False(screen.menuButtonGm.activeSelf || screen.purchased.activeSelf);
		Click("gun3detailbtnclick");
		Assert.Equal(2, GunHanddle.gunnumber);
		Assert.Equal(0.7f, screen.damagePower.fillAmount);
		Assert.True(screen.gun3Detail.activeSelf && screen.purchasebtn2.activeSelf);
		Assert.False(screen.gun1Detail.activeSelf || screen.nextbtn2.activeSelf || screen.nextbtn0.activeSelf);
		Click("gun4detailbtnclick");
		Assert.Equal(0.8f, screen.damagePower.fillAmount);
		Assert.True(screen.nextbtn3.activeSelf);
		Assert.False(screen.purchasebtn3.activeSelf || screen.purchasebtn2.activeSelf);
		// The store start button shows the purchased panel.
		Click("startbtnclickStore");
		Assert.True(screen.purchased.activeSelf);
	}

	/// <summary>
	/// Each row ties a detail button to its price, to the prefs key one number below the gun, and
	/// to the next button that appears once the gun is bought. For example, gun3 costs 7000, saves
	/// "unlockgun2" and reveals nextbtn2.
	/// </summary>
	[Theory]
	[InlineData("gun2detailbtnclick", 3000, "unlockgun1", "nextbtn1")]
	[InlineData("gun3detailbtnclick", 7000, "unlockgun2", "nextbtn2")]
	[InlineData("gun4detailbtnclick", 12000, "unlockgun3", "nextbtn3")]
	[InlineData("gun5detailbtnclick", 22000, "unlockgun4", "nextbtn4")]
	[InlineData("gun6detailbtnclick", 35000, "unlockgun5", "nextbtn5")]
	public void AGunIsBoughtForItsPriceAndTooLittleCashOpensTheInAppPanel(string select, int price, string key, string next)
	{
		Load("Menu");
		menu screen = Screen;
		Click("startbtnclick");
		Click(select);
		// Cash is written after loading, so the purchase click reads it from prefs. One short of
		// the price must fail, deduct nothing and set no key.
		PlayerPrefs.SetInt("totalcash", price - 1);
		Click("Purchasebtnclick");
		Assert.Equal(price - 1, PlayerPrefs.GetInt("totalcash"));
		Assert.Equal(0, PlayerPrefs.GetInt(key));
		Assert.Contains("[sound] errorsound", Output);
		Assert.True(screen.inAppGO.activeSelf);
		Assert.Equal(1f, screen.notenoughmoney.color.a);
		// Escape closes the in-app panel and resets the warning's alpha to 0.
		Press("escape");
		Assert.False(screen.inAppGO.activeSelf);
		Assert.Equal(0f, screen.notenoughmoney.color.a);

		// Price plus 500 leaves exactly 500 after the deduction, which the cash text then shows.
		PlayerPrefs.SetInt("totalcash", price + 500);
		Click("Purchasebtnclick");
		Assert.Equal(500, PlayerPrefs.GetInt("totalcash"));
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		Assert.True(Obj(next).activeSelf);
		Assert.Equal("500", screen.highscroe.text);
	}

	[Fact]
	public void SettingsOpenAndCloseWithTheButtonsAndBack()
	{
		Load("Menu");
		menu screen = Screen;
		Click("SettingBtnClick");
		Assert.True(screen.settingGO.activeSelf);
		Assert.False(screen.menuButtonGm.activeSelf);
		Press("escape");
		Assert.False(screen.settingGO.activeSelf);
		Assert.True(screen.menuButtonGm.activeSelf);
		Click("SettingBtnClick");
		Click("settingclosebtnclick");
		Assert.False(screen.settingGO.activeSelf);
		// Closing settings with its button must not open the quit dialog the way a second back
		// press would.
		Assert.False(screen.quitGO.activeSelf);
	}

	/// <summary>
	/// The rows show one step of about 0.071, so 0.5 goes up to 0.571 or down to 0.429. A bar at
	/// 0.93 does not go higher, and one at 0.07 does not go lower. The on button mutes to 0 and the
	/// off button restores 1.
	/// </summary>
	[Theory]
	[InlineData("MusicIncrease", 0.5f, 0.571f)]
	[InlineData("MusicIncrease", 0.93f, 0.93f)]
	[InlineData("MusicDecrease", 0.5f, 0.429f)]
	[InlineData("MusicDecrease", 0.07f, 0.07f)]
	[InlineData("music_on_btn_click", 0.5f, 0f)]
	[InlineData("music_off_btn_click", 0.5f, 1f)]
	public void MusicButtonsSetTheBarTheSavedVolumeTheSourcesAndTheIcons(string button, float bar, float expected)
	{
		Load("Menu");
		menu screen = Screen;
		screen.musicBar.fillAmount = bar;
		// The second argument names the image passed to the clicked handler.
		Click(button, "musicBar");
		// Compared to three decimals because 0.5 plus a step is not exactly 0.571 as a float.
		Assert.Equal(expected, screen.musicBar.fillAmount, 3);
		Assert.Equal(expected, PlayerPrefs.GetFloat("music"), 3);
		Assert.Equal(expected, screen.cam.GetComponent<AudioSource>().volume, 3);
		Assert.Equal(expected, screen.cam3.GetComponent<AudioSource>().volume, 3);
		Assert.Equal(expected > 0, screen.musicon.activeSelf);
		Assert.Equal(expected == 0, screen.musicoff.activeSelf);
	}

	[Theory]
	[InlineData("soundIncrease", 0.5f, 0.571f)]
	[InlineData("soundIncrease", 0.93f, 0.93f)]
	[InlineData("soundDecrease", 0.5f, 0.429f)]
	[InlineData("soundDecrease", 0.07f, 0.07f)]
	[InlineData("sound_on_btn_click", 0.5f, 0f)]
	[InlineData("sound_off_btn_click", 0.5f, 1f)]
	public void SoundButtonsSetTheSavedEffectsVolumeThatTheNextClickPlaysAt(string button, float bar, float expected)
	{
		Load("Menu");
		menu screen = Screen;
		screen.soundBar.fillAmount = bar;
		Click(button, "soundBar");
		Assert.Equal(expected, screen.soundBar.fillAmount, 3);
		Assert.Equal(expected, PlayerPrefs.GetFloat("sound"), 3);
		Assert.Equal(expected > 0, screen.soundon.activeSelf);
		// Remembering the length isolates what the next click prints. At volume 0 it prints
		// nothing, so the trimmed remainder is empty.
		int before = Output.Length;
		Click("SettingBtnClick");
		// Formatted with the invariant culture and up to three decimals, so 0.571 gives "[sound]
		// click at 0.571" and 1 gives "click at 1".
		string heard = expected > 0 ? "[sound] click at " + expected.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture) : "";
		Assert.Equal(heard, Output.Substring(before).Trim());
	}

	[Fact]
	public void BackGoesFromTheLevelScreenToTheGunScreenToTheMainMenu_AndTheMenuReopensTheLastScreen()
	{
		Load("Menu");
		// menustartbtn goes straight to the level screen, skipping the gun screen.
		Click("menustartbtn");
		Assert.True(Screen.levelButtonGm.activeSelf && Screen.L1.activeSelf);
		Assert.False(Screen.menuButtonGm.activeSelf);
		// Loading Level1 and then Menu models a return from play. The menu must reopen the level
		// screen with the first camera enabled.
		Load("Level1");
		Load("Menu");
		menu screen = Screen;
		Assert.True(screen.levelButtonGm.activeSelf && screen.L1.activeSelf && screen.firstCamera.GetComponent<Camera>().enabled);
		Assert.False(screen.menuButtonGm.activeSelf);
		// Back steps from the level screen to the gun screen, and a second back returns to the
		// main menu.
		Press("escape");
		Assert.True(screen.shopManagerGm.activeSelf && screen.gun1Detail.activeSelf);
		Assert.False(screen.L1.activeSelf || screen.firstCamera.GetComponent<Camera>().enabled);
		Press("escape");
		Assert.True(screen.menuButtonGm.activeSelf);
		Assert.False(screen.shopManagerGm.activeSelf || screen.levelButtonGm.activeSelf);
	}

	[Fact]
	public void BackOpensTheQuitDialogWithAnAd_NoClosesItSoBackOpensItAgain_AndYesQuits()
	{
		Load("Menu");
		menu screen = Screen;
		// Back on the main menu opens the quit dialog, hides cash and buttons, and plays a video
		// ad through to its end.
		Press("escape");
		Assert.True(screen.quitGO.activeSelf);
		Assert.False(screen.cash.activeSelf || screen.menuButtonGm.activeSelf);
		Assert.Contains("[Unity Ads] video watched to the end", Output);
		Click("nobtnclick");
		Assert.False(screen.quitGO.activeSelf);
		Assert.True(screen.cash.activeSelf && screen.menuButtonGm.activeSelf);
		Press("escape");
		Assert.True(screen.quitGO.activeSelf);
		Click("yesbtnclick");
		Assert.True(Host.QuitRequested);
		Assert.Contains("[app] quits", Output);
	}

	[Theory]
	[InlineData("PlaybtnClick", "Level1")]
	[InlineData("PlaybtnClicktwo", "Level2")]
	[InlineData("PlaybtnClickthree", "Level3")]
	[InlineData("PlaybtnClickfour", "Level4")]
	[InlineData("PlaybtnClickfive", "Level5")]
	[InlineData("PlaybtnClicksix", "Level6")]
	public void PlayShowsLoadingThenAnInterstitialAndLoadsTheLevelWithTheMediumBannerHidden(string button, string level)
	{
		Load("Menu");
		Click(button);
		Assert.True(Screen.Loading.activeSelf);
		// The interstitial must appear between 1.9 and 2.1 seconds after the click while the menu
		// is still loaded. The level then loads within the next two seconds.
		Wait(1.9f);
		Assert.DoesNotContain("interstitial shown", Output);
		Wait(0.2f);
		Assert.Contains("[AdMob] interstitial shown", Output);
		Assert.Equal("Menu", Application.loadedLevelName);
		Wait(2);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Contains("[AdMob] medium rectangle TopRight hidden", Output);
	}

	[Fact]
	public void LinksOpenTheirPagesAndShareSharesTheStoreLink()
	{
		Load("Menu");
		Click("morebtnclick");
		Click("RateUs");
		Click("faceBookBtnClick");
		Click("sharebtnclick");
		const string store = "https://play.google.com/store/apps/details?id=com.example.sniper.shooter";
		Assert.Contains("[page] opens https://play.google.com/store/apps/developer?id=Example+Studio", Output);
		Assert.Contains("[page] opens " + store, Output);
		Assert.Contains("[page] opens https://www.facebook.com/", Output);
		Assert.Contains("[share] Sniper Arena- Sniper Shooter 2019: " + store, Output);
	}
}
