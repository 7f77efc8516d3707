/*
 * Plays the commando missions through the Play helpers. The Mission helper starts a mission scene
 * with the statics and prefs the menu would leave; each test then types waits, clicks, keys and
 * field sets, and checks the HUD, time scale, weapons, PlayerPrefs and the ad and scene events the
 * host records. Timed checks bracket a moment between two waits, so the lengths of the waits carry
 * the expected timing.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class CommandoMissionTests
{
	// A mission as the menu starts it, with sound and music on.
	static void Mission(int n, int selectedWeapon = 1)
	{
		Start("commando", "Mission" + n);
		// CurrentLevel and selectedWeapon are statics, so they are set after Start as the menu
		// would have left them.
		MenuController.CurrentLevel = n;
		MenuController.selectedWeapon = selectedWeapon;
		PlayerPrefs.SetInt("soundstatus", 1);
		PlayerPrefs.SetInt("musicstatus", 1);
	}

	static WeaponBehavior Slot(string name)
	{
		return Object(name).GetComponent<WeaponBehavior>();
	}

	static int Count(string ad)
	{
		// Counts exact matches only, so an ad whose name starts with another ad's name is not
		// counted with it.
		return Host.Events.Count(e => e == "ad " + ad);
	}

	[Fact]
	public void HudShowsTheLevelKillsCoinsAmmoAndHealth()
	{
		Mission(3);
		PlayerPrefs.SetInt("totalCoins", 750);
		Type("wait 2.9");
		Assert.Equal(new[] { "3", "20 / 20", "750", "10 / 40" }, new[] { Text("LevelText"), Text("KillsText"), Text("CoinsText"), Text("BulletsText") });
		// Skip(1) drops HealthBar's own Transform, which GetComponentsInChildren lists first. At
		// full health the only active step is Health10.
		Assert.Equal(new[] { "Health10" }, Object("HealthBar").GetComponentsInChildren(typeof(Transform)).Skip(1).Select(t => t.gameObject.name));
		Assert.Equal(Color.red, Object("Crosshair").GetComponent<GUITexture>().color);
		Assert.True(Host.Find<GamePlayManager>().audio.isPlaying && Object("Enemy1").GetComponent<AudioSource>().mute == false);
		// The first wave's banner appears between 2.9 s and 3.1 s.
		Assert.False(Shown("EnemyWave1"));
		Type("wait 0.2");
		Assert.True(Shown("EnemyWave1"));
		// The expected names fit one step per whole hundred hit points: 250 gives Health2.
		Type("set FPSPlayer.hitPoints 250", "wait 0.1");
		Assert.True(Shown("Health2") && !Shown("Health10"));
		NoFault();
	}

	[Fact]
	public void PauseStopsTimeAsksForAdsOnceAndResumeRestores()
	{
		Mission(1);
		// A resume in the next frame, by the button and by Escape, cancels the pending freeze.
		Type("wait 2.1", "click GamePlayManager.onPauseBtnClick", "click GamePlayManager.onResumeBtnClick", "key Escape", "key Escape", "wait 1");
		Assert.True(Shown("MainPanel") && Time.timeScale == 1f && Time.time > 3f && Shown("EnemyWave1"));
		Host.Events.Clear();
		// Pausing shows the panel at once but keeps time running. By 0.3 s later timeScale is 0,
		// and during the pause each ad is asked for once.
		Type("click GamePlayManager.onPauseBtnClick");
		Assert.True(Shown("PausePanel") && !Shown("MainPanel") && Time.timeScale == 1f);
		Type("wait 0.3");
		Assert.Equal(0f, Time.timeScale);
		Type("wait 2");
		Assert.Equal(1, Count("ShowUnityHeyzappApplovin"));
		Assert.Equal(1, Count("ShowBannerAtTop"));
		Type("click GamePlayManager.onResumeBtnClick", "wait 0.5");
		Assert.True(!Shown("PausePanel") && Shown("MainPanel") && Time.timeScale == 1f && !InputControl.lockControls);
		// Escape toggles the pause the same way. Each new pause asks for the interstitial ad
		// again, which brings its count to 2, and a tap at 50, 40 also pauses.
		Type("key Escape", "wait 0.3");
		Assert.True(Shown("PausePanel") && Time.timeScale == 0f);
		Assert.Equal(2, Count("ShowUnityHeyzappApplovin"));
		Type("key Escape", "wait 0.3");
		Assert.True(Shown("MainPanel") && Time.timeScale == 1f);
		Type("tap 50 40", "wait 0.3");
		Assert.True(Shown("PausePanel") && Time.timeScale == 0f);
	}

	[Fact]
	public void EscapeDoesNothingInTheFirstTwoSeconds()
	{
		Mission(1);
		// An Escape at 1.9 s is ignored and the game is still unpaused 0.3 s later. At 2.2 s the
		// same key pauses it.
		Type("wait 1.9", "key Escape", "wait 0.3");
		Assert.False(GamePlayManager.isGamePause);
		Type("key Escape");
		Assert.True(GamePlayManager.isGamePause);
	}

	[Fact]
	public void DeathFailsTheMissionAndRestartOrMenuLeaveIt()
	{
		Mission(2);
		// The failed panel appears between 2.7 s and 3.0 s after death, and its ad is asked for
		// once. Restart reloads Mission2, which gives a second scene 3 event, and resets the
		// failed flag and the kill counter.
		Type("wait 2.1", "set FPSPlayer.hitPoints 0", "wait 0.1");
		Assert.Equal("YOU DIED", Text("MessageText"));
		Assert.False(Shown("HealthBar"));
		Type("wait 2.6");
		Assert.False(Shown("MissionFailedPanel"));
		Type("wait 0.3");
		Assert.True(Shown("MissionFailedPanel") && GamePlayManager.isMissionFailed);
		Type("wait 5");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1, Count("ShowHeyzapp_applovin"));
		Type("click GamePlayManager.onRestartBtnClick", "wait 0.1");
		Assert.Equal(2, Host.Events.Count(e => e == "scene 3 Mission2"));
		Assert.True(Shown("MainPanel") && !GamePlayManager.isMissionFailed && WeaponBehavior.enemiesKillCounter == 0);
		Type("click GamePlayManager.onMenuBtnClick", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	// The pistol counts, and with a bought weapon chosen both must be spent before the mission fails.
	[Fact]
	public void OutOfAmmoCountsThePistolAndTheChosenWeapon()
	{
		Mission(1, 2);
		// With selectedWeapon 2 the AK47 is carried beside the pistol, so an empty pistol only
		// offers a weapon change. With the default weapon 1 only the pistol counts, and emptying
		// it fails the mission.
		Type("wait 2.1", "set M1911/WeaponBehavior.bulletsLeft 0", "set M1911/WeaponBehavior.ammo 0", "wait 0.1");
		Assert.False(Shown("MessageText"));
		Assert.True(Shown("ChangeWeapon"));
		Type("set AK47/WeaponBehavior.bulletsLeft 0", "set AK47/WeaponBehavior.ammo 0", "wait 0.1");
		Assert.Equal("OUT OF AMMO", Text("MessageText"));
		Mission(1);
		Type("wait 2.1", "set M1911/WeaponBehavior.bulletsLeft 0", "set M1911/WeaponBehavior.ammo 0", "wait 0.1");
		Assert.Equal("OUT OF AMMO", Text("MessageText"));
	}

	[Fact]
	public void ReachingTheTargetCompletesTheMissionWithItsReward()
	{
		int[] rewards = { 2000, 3000, 5000, 6000, 7000, 8000 };
		for (int n = 1; n <= 6; n++)
		{
			Mission(n);
			Type("wait 2.1", "set WeaponBehavior.enemiesKillCounter " + Commando.Targets[n - 1], "wait 0.1");
			// Mission 6 has no next mission, so it shows its own message and
			// Mission7ActivationStatus stays 0.
			Assert.Equal(n < 6 ? "WELLDONE" : "MORE LEVELS ARE COMING SOON", Text("MessageText"));
			Type("wait 10");
			Assert.True(Shown("MissionCompletePanel") && Time.timeScale == 0f);
			Assert.Equal(rewards[n - 1], PlayerPrefs.GetInt("totalCoins"));
			Assert.Equal(n < 6 ? 1 : 0, PlayerPrefs.GetInt("Mission" + (n + 1) + "ActivationStatus"));
			Assert.Equal(1, Count("ShowUnityApplovin_Admob"));
		}
	}

	[Fact]
	public void BuyHealthRestoresOnlyWithEnoughCoins()
	{
		Mission(1);
		PlayerPrefs.SetInt("totalCoins", 1500);
		// Health costs 1000 coins. 1500 buys it and leaves 500, which is too few for the second
		// try, so hit points stay at 300. The message hides itself within 4.1 s.
		Type("set FPSPlayer.hitPoints 300", "click GamePlayManager.onBuyHealthBtnClick");
		Assert.Equal(1000f, Host.Find<FPSPlayer>().hitPoints);
		Assert.Equal(500, PlayerPrefs.GetInt("totalCoins"));
		Assert.Equal("HEALTH RESTORED", Text("HealthPurchaseText"));
		Assert.Equal(Color.green, Object("HealthPurchaseText").GetComponent<Text>().color);
		Type("set FPSPlayer.hitPoints 300", "click GamePlayManager.onBuyHealthBtnClick");
		Assert.Equal(300f, Host.Find<FPSPlayer>().hitPoints);
		Assert.Equal("NOT ENOUGH COINS", Text("HealthPurchaseText"));
		Assert.Equal(Color.red, Object("HealthPurchaseText").GetComponent<Text>().color);
		Type("wait 4.1");
		Assert.False(Shown("HealthPurchaseText"));
	}

	[Fact]
	public void StoreInTheMissionBuysAndSelectsTheWeapon()
	{
		Mission(1);
		PlayerPrefs.SetInt("totalCoins", 8000);
		Type("wait 0.5", "click GamePlayManager.OnShopBtnClick");
		Assert.True(Shown("StorePanel") && InputControl.lockControls);
		// The sniper gun costs 7000, leaving 1000 of the 8000. Select then leaves only the pistol
		// and the new gun owned, dropping the M4 set just before, and makes the sniper current
		// weapon 8.
		Type("click GamePlayManager.onSinpperGunbtnClick", "click GamePlayManager.onPurchasePopUpBuyBtnClick");
		Assert.Equal("SUCCESSFULL", Text("PurchasingTextMessage"));
		Assert.Equal(1000, PlayerPrefs.GetInt("totalCoins"));
		Type("set M4/WeaponBehavior.haveWeapon True", "click GamePlayManager.OnselectBtnClick");
		Assert.True(!Shown("StorePanel") && !InputControl.lockControls);
		Assert.Equal(8, Host.Find<PlayerWeapons>().currentWeapon);
		Assert.Equal(new[] { "M1911", "SnipperGun" }, new[] { "M4", "ShotGun", "MP5", "AK47", "SnipperGun", "M1911" }.Where(w => Slot(w).haveWeapon).OrderBy(w => w));
		Assert.True(Shown("GunChangerBtn") && Shown("SnipperGunIcon") && Shown("SnipperGun"));
		Type("click GamePlayManager.OnShopBtnClick", "click GamePlayManager.onPurchasePopUpCrossBtnClick", "click GamePlayManager.onM1911btnClick", "click GamePlayManager.OnselectBtnClick");
		Assert.Equal(2, Host.Find<PlayerWeapons>().currentWeapon);
		Assert.False(Shown("GunChangerBtn"));
	}

	[Fact]
	public void ReloadPromptAndGunChangerCycleTheWeapons()
	{
		Mission(1, 3);
		Type("wait 0.1");
		Assert.Equal(3, Host.Find<PlayerWeapons>().currentWeapon);
		// An empty magazine with ammo left prompts a reload and crouches the player. With no ammo
		// either, ChangeWeapon shows and the player stands. Each down-then-up press of the changer
		// swaps between the M4 (3) and the pistol (2).
		Type("set M4/WeaponBehavior.bulletsLeft 0", "wait 0.1");
		Assert.True(Shown("ReloadGunText") && Host.Find<FPSRigidBodyWalker>().crouched);
		Assert.True(Object("ReloadBtn").GetComponent<Animator>().enabled);
		Type("set M4/WeaponBehavior.ammo 0", "wait 0.1");
		Assert.True(Shown("ChangeWeapon") && !Host.Find<FPSRigidBodyWalker>().crouched);
		Type("click GamePlayManager.onGunChangerDown", "click GamePlayManager.onGunChangerUp");
		Assert.Equal(2, Host.Find<PlayerWeapons>().currentWeapon);
		Assert.True(Shown("M1911Icon") && !Shown("ChangeWeapon"));
		Type("click GamePlayManager.onGunChangerDown", "click GamePlayManager.onGunChangerUp", "wait 0.5");
		Assert.Equal(3, Host.Find<PlayerWeapons>().currentWeapon);
		Assert.False(Shown("ChangeWeapon"));
	}

	[Fact]
	public void DisableThisHidesItsObjectFourSecondsAfterEachShowing()
	{
		Mission(1);
		Type("wait 0.5");
		// Showing the object at 0.5 s and again at 3.5 s restarts its four seconds. It is still
		// shown 3.5 s after the second showing and hidden 4.1 s after it.
		Object("CoinsDeducted").SetActive(true);
		Type("wait 3");
		Object("CoinsDeducted").SetActive(false);
		Object("CoinsDeducted").SetActive(true);
		Type("wait 3.5");
		Assert.True(Shown("CoinsDeducted"));
		Type("wait 0.6");
		Assert.False(Shown("CoinsDeducted"));
	}
}
