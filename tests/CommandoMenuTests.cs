/*
 * Plays the splash and menu scenes of the commando game through the Play helpers and checks the
 * results. Each test starts a scene, types commands such as waits, clicks on named handlers, key
 * presses and field sets, and then checks which objects are shown, what PlayerPrefs holds, the
 * menu's static fields and the events the host records. Within a test the order of commands
 * matters, since each check reads the state that the commands before it left.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class CommandoMenuTests
{
	[Fact]
	public void SplashShowsTheLoadThenOpensTheMenu()
	{
		// The loading text shows by 0.2 s. By 5.1 s the slider has gone partway. By 5.6 s the menu
		// scene has replaced the splash, whose object no longer exists.
		Start("commando", "Splash");
		Type("wait 0.2");
		Assert.Equal("LOADING..", Text("LoadingText"));
		Type("wait 4.9");
		Assert.InRange(Object("LoadingSlider").GetComponent<Slider>().value, 0.3f, 0.9f);
		Type("wait 0.5");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Null(Object("Splash"));
		NoFault();
	}

	[Fact]
	public void SoundAndMusicSwitchesSwapSaveAndGovernWhatTheyPlay()
	{
		Start("commando", "Menu");
		Type("click MenuController.onSettingsBtnClick");
		Assert.True(Shown("SoundONBtn") && Shown("MusicONBtn") && !Shown("Menu_Panel"));
		Assert.True(Host.Find<MenuController>().audio.isPlaying);
		// Switching both off mutes RoboSound and stops the menu's and SoundManager's sources, and
		// switching both on undoes that. The expected sums of 0 and then 2 fit both statuses being
		// saved as 0 and then as 1.
		Type("click MenuController.onSoundONBtnClick", "click MenuController.onMusicONBtnClick");
		Assert.True(Shown("SoundOFFBtn") && !Shown("SoundONBtn") && Shown("MusicOFFBtn"));
		Assert.Equal(0, PlayerPrefs.GetInt("soundstatus") + PlayerPrefs.GetInt("musicstatus"));
		Assert.True(Object("RoboSound").GetComponent<AudioSource>().mute);
		Assert.False(Host.Find<MenuController>().audio.isPlaying);
		Assert.False(Object("SoundManager").GetComponent<AudioSource>().isPlaying);
		Type("click MenuController.onSoundOFFBtnClick", "click MenuController.onMusicOFFBtnClick", "click MenuController.onSettingsCrossBtnClick");
		Assert.Equal(2, PlayerPrefs.GetInt("soundstatus") + PlayerPrefs.GetInt("musicstatus"));
		Assert.True(Host.Find<MenuController>().audio.isPlaying && !Object("RoboSound").GetComponent<AudioSource>().mute);
		Assert.True(Shown("Menu_Panel") && Shown("PlayBtn") && !Shown("SettingsPanel"));
	}

	[Fact]
	public void BackKeyWalksBackAndTheQuitPanelQuitsOrReturns()
	{
		Start("commando", "Menu");
		// Escape walks back one level at a time. From the menu it opens the quit panel and from
		// there closes it, from settings or the mission panel it returns to the menu, and from the
		// store it returns to the mission panel.
		Type("key Escape");
		Assert.True(Shown("QuitPanel") && !Shown("Menu_Panel"));
		Type("key Escape");
		Assert.True(!Shown("QuitPanel") && Shown("Menu_Panel"));
		Type("click MenuController.onSettingsBtnClick", "key Escape");
		Assert.True(!Shown("SettingsPanel") && Shown("Menu_Panel"));
		Type("click MenuController.onPlayBtnClick", "wait 3", "click MenuController.StartMissionBtn", "key Escape");
		Assert.True(!Shown("StorePanel") && Shown("MissionPanel"));
		Type("key Escape");
		Assert.True(!Shown("MissionPanel") && Shown("Menu_Panel"));
		// A quit shows only as a quit event in the host, so No must leave none and Yes must add
		// one.
		Type("key Escape", "click MenuController.onQuitNoBtnClick");
		Assert.True(!Shown("QuitPanel") && Shown("Menu_Panel"));
		Assert.DoesNotContain("quit", Host.Events);
		Type("key Escape", "click MenuController.onQuitYesBtnClick");
		Assert.Contains("quit", Host.Events);
	}

	[Fact]
	public void MissionSelectShowsEachMissionAndItsStartWhenUnlocked()
	{
		Start("commando", "Menu");
		// Mission 1 is open from the start, so its start button shows. Mission 3 stays locked
		// without its key, so choosing it hides both the start button and the first mission's
		// window.
		Type("click MenuController.onPlayBtnClick", "click MenuController.OnMission1BtnClick");
		Assert.True(Shown("Mission1Window") && Shown("Mission1Objectives") && Shown("RecommendedWeapon1") && Shown("StartMissionBtn"));
		Type("click MenuController.OnMission3BtnClick");
		Assert.True(Shown("Mission3Window") && !Shown("Mission1Window") && !Shown("StartMissionBtn"));
		Assert.Equal("KILL 20 ENEMIES", Text("Mission3Objectives"));
		Type("click MenuController.BackBtnFromMissionPanel");
		// activeSelf is checked because the window itself must be switched off, not merely hidden
		// under the closed panel.
		Assert.True(!Shown("MissionPanel") && !Object("Mission3Window").activeSelf);
	}

	// Each mission from 2 to 6 opens with its own MissionNActivationStatus key: its start button
	// shows, and at the menu's start its lock icon goes and it takes its unlocked sprite.
	[Fact]
	public void EachMissionUnlocksByItsOwnKey()
	{
		for (int n = 2; n <= 6; n++)
		{
			// The key is set during the splash, before the menu scene starts, because the lock
			// icons and sprites are expected to be right as the menu starts. The 5.5 s wait
			// carries the splash into the menu.
			Start("commando", "Splash");
			PlayerPrefs.SetInt("Mission" + n + "ActivationStatus", 1);
			Type("wait 5.5", "click MenuController.onPlayBtnClick");
			for (int m = 2; m <= 6; m++)
			{
				Type("click MenuController.OnMission" + m + "BtnClick");
				Assert.Equal(m == n, Shown("StartMissionBtn"));
				Assert.Equal(m != n, Object("LockBtnM" + m).activeSelf);
				Assert.Equal(m == n ? "Mission" + m + "Unlocked" : "MissionLocked", Object("Mission" + m + "Btn").GetComponent<Image>().sprite.name);
			}
			// Mission 7 has no key set in any round, so its start button stays hidden every time.
			Type("click MenuController.OnMission7BtnClick");
			Assert.False(Shown("StartMissionBtn"));
		}
	}

	[Fact]
	public void NextMissionOpensTheMenuOnTheNextMissionSelected()
	{
		for (int n = 1; n <= 5; n++)
		{
			Start("commando", "Mission" + n);
			MenuController.CurrentLevel = n;
			// Setting the kill counter to the mission's target from Commando.Targets completes the
			// mission. After 3.5 s the next button leads back to the menu on mission n + 1, so for
			// n = 3 the Mission4Window shows and CurrentLevel becomes 4.
			Type("set WeaponBehavior.enemiesKillCounter " + Commando.Targets[n - 1], "wait 3.5", "click GamePlayManager.onNextBtnClick", "wait 0.1");
			Assert.Equal("Menu", Application.loadedLevelName);
			Assert.True(Shown("MissionPanel") && Shown("Mission" + (n + 1) + "Window") && Shown("StartMissionBtn"));
			Assert.Equal(n + 1, MenuController.CurrentLevel);
		}
	}

	[Fact]
	public void StoreShowsWeaponsAndBuysOnlyWithEnoughCoins()
	{
		Start("commando", "Menu");
		// The M4 pop-up shows a price of 5000, and the first buy fails for lack of coins. With
		// 5500 the second buy succeeds and leaves 5500 - 5000 = 500, saved and shown in CoinsBar.
		Type("click MenuController.onPlayBtnClick", "click MenuController.OnMission1BtnClick", "click MenuController.StartMissionBtn", "click MenuController.onM4btnClick");
		Assert.True(Shown("StorePanel") && Shown("ShopItemM4") && Shown("PurchasePopUp") && !Shown("SelectBtn"));
		Assert.Equal(new[] { "70%", "5", "10", "5000" }, new[] { Text("AccuracyText"), Text("MagazineText"), Text("ReloadText"), Text("CoinsText") });
		Type("click MenuController.onPurchasePopUpBuyBtnClick");
		Assert.Equal("NOT ENOUGH COINS", Text("PurchasingTextMessage"));
		Assert.Equal(Color.red, Object("PurchasingTextMessage").GetComponent<Text>().color);
		PlayerPrefs.SetInt("totalCoins", 5500);
		Type("click MenuController.onPurchasePopUpBuyBtnClick");
		Assert.Equal("SUCCESSFULL", Text("PurchasingTextMessage"));
		Assert.Equal(Color.green, Object("PurchasingTextMessage").GetComponent<Text>().color);
		Assert.Equal(500, PlayerPrefs.GetInt("totalCoins"));
		Assert.Equal("500", Text("CoinsBar"));
		Assert.True(PlayerPrefs.HasKey("M4unlocked") && !Shown("M4Lock") && Shown("SelectBtn"));
		// Buying also equips the M4 as selectedWeapon 3, so a third buy charges nothing.
		Assert.Equal(3, MenuController.selectedWeapon);
		Type("click MenuController.onPurchasePopUpBuyBtnClick");
		Assert.Equal("ALREADY EQUIPPED", Text("PurchasingTextMessage"));
		Assert.Equal(500, PlayerPrefs.GetInt("totalCoins"));
	}

	// While the pop-up is open the other weapon buttons do nothing, so the pending purchase stays
	// the weapon it was opened for; the cross frees them.
	[Fact]
	public void WeaponButtonsLockWhileThePopUpIsOpen()
	{
		Start("commando", "Menu");
		PlayerPrefs.SetInt("totalCoins", 20000);
		// Here StartMissionBtn opens the store straight from the menu. The AK47 pop-up shows 4000,
		// the shotgun click that follows is ignored, and so the buy takes the AK47.
		Type("click MenuController.StartMissionBtn", "click MenuController.onAK47btnClick", "click MenuController.onShotGunbtnClick", "click MenuController.onPurchasePopUpBuyBtnClick");
		Assert.Equal("4000", Text("CoinsText"));
		Assert.True(PlayerPrefs.HasKey("AK47unlocked") && !PlayerPrefs.HasKey("ShotGununlocked"));
		Type("click MenuController.onPurchasePopUpCrossBtnClick");
		Assert.False(Shown("PurchasePopUp"));
		Type("click MenuController.onShotGunbtnClick");
		Assert.Equal("10000", Text("CoinsText"));
	}

	[Fact]
	public void SelectingAMissionLoadsItOnceBehindTheLoadingScreen()
	{
		Start("commando", "Menu");
		Type("click MenuController.onPlayBtnClick", "click MenuController.OnMission1BtnClick", "click MenuController.StartMissionBtn", "click MenuController.onM1911btnClick");
		// The first press goes through Program.Command, so the loading screen is checked straight
		// after it. The second press, through Type, moves the slider to 0.3, yet only one scene 2
		// event may be recorded.
		Program.Command("click MenuController.SelectMissionBtn");
		Assert.True(Shown("LoadingScreen") && Shown("LoadingSlider") && !Shown("StorePanel"));
		Assert.Equal("Loading.", Text("LoadingText"));
		Type("click MenuController.SelectMissionBtn");
		Assert.Equal(0.3f, Object("LoadingSlider").GetComponent<Slider>().value, 3);
		Assert.Equal("Loading..", Text("LoadingText"));
		Type("wait 0.1");
		Assert.Equal("Mission1", Application.loadedLevelName);
		Assert.Single(Host.Events, e => e.StartsWith("scene 2"));
	}

	[Fact]
	public void LinksOpenTheirUrlsAndShareHandsOnTitleAndUrl()
	{
		Start("commando", "Menu");
		Type("click MenuController.onMoreBtnClick", "click MenuController.onFbBtnClick", "click MenuController.linkSilent_killer", "click MenuController.linkCity_sniper", "click MenuController.onShareBtnClick");
		// Each link records one url event in click order, and share records the title with the
		// store address. Other events are filtered out before comparing.
		Assert.Equal(new[]
		{
			"url https://play.google.com/store/apps/dev?id=0000000000000000000",
			"url https://www.facebook.com/Caldeza",
			"url https://play.google.com/store/apps/details?id=com.commando.silent.killer",
			"url https://play.google.com/store/apps/details?id=com.city.sniper.legend",
			"share Commando Robo Shooting https://play.google.com/store/apps/details?id=com.commando.robo.shooting"
		}, Host.Events.Where(e => e.StartsWith("url") || e.StartsWith("share")));
	}

	[Fact]
	public void RemoveAdsUnpaidSavesNothing()
	{
		Start("commando", "Menu");
		// Without payment no RemoveAds key is saved and the button stays usable. Reloading scene 1
		// then asks for the top banner again.
		Type("click MenuController.onRemoveADSBtnClick");
		Assert.Contains("purchase remove_ads unpaid", Host.Events);
		Assert.False(PlayerPrefs.HasKey("RemoveAds"));
		Assert.True(Object("RemoveAdsBtn").GetComponent<Button>().interactable);
		Host.Events.Clear();
		Host.LoadScene(1);
		Type("wait 0.1");
		Assert.Contains("ad ShowBannerAtTop", Host.Events);
	}

	[Fact]
	public void RemoveAdsPaidSavesItAndNoAdIsAskedFor()
	{
		Start("commando", "Menu");
		// The paid answer is reset in finally, so a failing click cannot leave later tests with
		// paid answers.
		InAppBilling.AnswerPaid(true);
		try
		{
			Type("click MenuController.onRemoveADSBtnClick");
		}
		finally
		{
			InAppBilling.AnswerPaid(false);
		}
		Assert.True(PlayerPrefs.HasKey("RemoveAds"));
		Assert.False(Object("RemoveAdsBtn").GetComponent<Button>().interactable);
		Host.Events.Clear();
		Type("click MenuController.onPlayBtnClick", "wait 1.5", "click MenuController.OnMission1BtnClick", "click MenuController.StartMissionBtn", "click MenuController.SelectMissionBtn", "wait 0.5");
		// After the purchase the test plays mission 1 through pauses, resumes and a death, each a
		// point where the mission tests expect an ad request, and here it expects no ad Show event
		// at all.
		Type("key Escape", "wait 3", "key Escape", "wait 1", "key Escape", "set FPSPlayer.hitPoints 0", "wait 4");
		Assert.True(Shown("MissionFailedPanel"));
		Assert.DoesNotContain(Host.Events, e => e.StartsWith("ad Show"));
	}
}
