// The commando game's build settings and scenes: 0 Splash, 1 Menu, 2 to 7 Mission1 to Mission6.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Build;

public static class Commando
{
	/// <summary>
	/// Kill targets by mission: Targets[0] is Mission1's. Menu reads them for the objective texts
	/// of missions 1 to 6.
	/// </summary>
	public static readonly int[] Targets =
	{
		GameConstants.TARGET_KILLS_MISSION_LEVEL_1, GameConstants.TARGET_KILLS_MISSION_LEVEL_2, GameConstants.TARGET_KILLS_MISSION_LEVEL_3,
		GameConstants.TARGET_KILLS_MISSION_LEVEL_4, GameConstants.TARGET_KILLS_MISSION_LEVEL_5, GameConstants.TARGET_KILLS_MISSION_LEVEL_6
	};

	// The player kit's nine weapon slots, with magazine and reserve; slot 2 is the M1911.
	static readonly string[] slots = { "Unarmed", "Knife", "M1911", "M4", "ShotGun", "MP5", "AK47", "Grenade", "SnipperGun" };
	/// <summary>
	/// Parallel to slots: magazines[i] is the bullets loaded in slot i, and Mission gives four
	/// times that as reserve, so the M4 gets 30 and 120.
	/// </summary>
	static readonly int[] magazines = { 0, 0, 10, 30, 8, 30, 30, 0, 5 };
	/// <summary>
	/// Shared by Store: index 0, the M1911, gets only a shop item, while indexes 1 to 5 also get a
	/// buy button with a lock.
	/// </summary>
	static readonly string[] shopNames = { "M1911", "AK47", "M4", "MP5", "ShotGun", "SnipperGun" };

	public static void Install()
	{
		// List order is build order, so Splash is 0, Menu is 1 and Mission1 to Mission6 take 2 to
		// 7.
		List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>
		{
			new KeyValuePair<string, Action>("Splash", Splash),
			new KeyValuePair<string, Action>("Menu", Menu)
		};
		for (int i = 1; i <= 6; i++)
		{
			// A copy per pass: without it the lambdas would share the one loop variable and all
			// build Mission(7).
			int n = i;
			scenes.Add(new KeyValuePair<string, Action>("Mission" + n, () => Mission(n)));
		}
		Host.BuildSettings(scenes.ToArray());
	}

	static void Splash()
	{
		GameObject splash = Ui("Splash");
		LoadingSplash ls = splash.AddComponent<LoadingSplash>();
		ls.isGame_Splash = true;
		ls.loadingSlider = Ui("LoadingSlider", splash).AddComponent<Slider>();
		Text text = Label("LoadingText", splash);
		// The loading component is handed the Text on its own object.
		text.gameObject.AddComponent<loading>().text = text;
	}

	static void Menu()
	{
		GameObject canvas = Ui("Canvas");
		GameObject controller = Obj("MenuController");
		MenuController mc = controller.AddComponent<MenuController>();
		Sound(controller, "MenuMusic", 60f, true);
		mc.btnClickSound = Clip("ButtonClick", 0.2f);
		mc.Menu_Panel = Ui("Menu_Panel", canvas);
		foreach (string link in new[] { "FbBtn", "SilentKillerBtn", "CitySniperBtn" })
		{
			Ui(link, mc.Menu_Panel);
		}
		// Index 3 is RemoveAdsBtn, the only one of these five buttons given a Button component.
		mc.MainPanel = new[] { Ui("PlayBtn", canvas), Ui("SettingsBtn", canvas), Ui("ShareBtn", canvas), Ui("RemoveAdsBtn", canvas), Ui("MoreBtn", canvas) };
		mc.MainPanel[3].AddComponent<Button>();
		mc.coinsBarText = Label("CoinsBar", canvas).gameObject;

		// The settings, quit, mission, store and loading panels all start inactive; only the main
		// buttons and the coins bar show at first.
		mc.SettingsPanel = Ui("SettingsPanel", canvas, false);
		mc.soundONbtn = Ui("SoundONBtn", mc.SettingsPanel);
		mc.soundOFFbtn = Ui("SoundOFFBtn", mc.SettingsPanel);
		mc.musicONbtn = Ui("MusicONBtn", mc.SettingsPanel);
		mc.musicOFFbtn = Ui("MusicOFFBtn", mc.SettingsPanel);
		Ui("CrossBtn", mc.SettingsPanel);
		mc.QuitPanel = Ui("QuitPanel", canvas, false);
		Ui("YesBtn", mc.QuitPanel);
		Ui("NoBtn", mc.QuitPanel);

		mc.MissionPanel = Ui("MissionPanel", canvas, false);
		GameObject list = Ui("MissionList", mc.MissionPanel);
		GameObject content = Ui("Content", list);
		// The cast throws InvalidCastException unless content carries a RectTransform, so Content
		// must stay built by Ui.
		list.AddComponent<ScrollRect>().content = (RectTransform)content.transform;
		list.AddComponent<ScrollRectPos>();
		// Eight mission slots for six missions: buttons 7 and 8 exist, but their objectives read
		// COMING SOON.
		mc.missionBtns = new GameObject[8];
		mc.missionWindows = new GameObject[8];
		mc.missionObjectives = new GameObject[8];
		mc.missionBtnsUnlockedSprites = new Sprite[5];
		for (int i = 0; i < 8; i++)
		{
			mc.missionBtns[i] = Ui("Mission" + (i + 1) + "Btn", content);
			// Only Mission1's button starts with its own sprite; the other seven show
			// MissionLocked and get a LockBtnM2 to LockBtnM8 child below.
			mc.missionBtns[i].AddComponent<Image>().sprite = new Sprite { name = i == 0 ? "Mission1" : "MissionLocked" };
			if (i > 0)
			{
				Ui("LockBtnM" + (i + 1), mc.missionBtns[i]);
			}
			if (i < 5)
			{
				// Unlocked sprites cover buttons 2 to 6: i = 0 gives Mission2Unlocked and i = 4
				// gives Mission6Unlocked.
				mc.missionBtnsUnlockedSprites[i] = new Sprite { name = "Mission" + (i + 2) + "Unlocked" };
			}
			mc.missionWindows[i] = Label("Mission" + (i + 1) + "Window", mc.MissionPanel, "MISSION " + (i + 1), false).gameObject;
			// The i < 6 test keeps Targets in range: i = 0 gives "KILL " plus Targets[0] plus "
			// ENEMIES", while i = 6 and 7 give COMING SOON.
			mc.missionObjectives[i] = Label("Mission" + (i + 1) + "Objectives", mc.MissionPanel, i < 6 ? "KILL " + Targets[i] + " ENEMIES" : "COMING SOON", false).gameObject;
		}
		// Nine hidden recommended-weapon markers, as many as the kit has slots.
		mc.recommendedWeapon = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			mc.recommendedWeapon[i] = Ui("RecommendedWeapon" + i, mc.MissionPanel, false);
		}
		mc.startMissionBtn = Ui("StartMissionBtn", mc.MissionPanel, false);
		Ui("BackBtn", mc.MissionPanel);

		// The out arguments write the store's parts straight into the controller's fields.
		mc.StorePanel = Store(canvas, out mc.weaponBtns, out mc.shopItems, out mc.relaodGunsText, out mc.magzineGunsText, out mc.accuracyGunsText, out mc.selectBtn, out mc.purchasePopUp);
		mc.loadingscreen = Ui("LoadingScreen", canvas, false);
		mc.loadingWindowSlider = Ui("LoadingSlider", mc.loadingscreen, false).AddComponent<Slider>();
		mc.loadingText = Label("LoadingText", mc.loadingscreen, "Loading", false);
		mc.loadingscreenTemp = Ui("LoadingTemp", canvas, false);
		mc.Audio_sources = new[] { Sound(Obj("RoboSound"), "Robo", 5f, true) };

		GameObject sound = Obj("SoundManager");
		SoundManager sm = sound.AddComponent<SoundManager>();
		// Only the menu's SoundManager is linked to the controller and flagged as the menu scene;
		// Mission builds one with neither.
		sm.mc = mc;
		sm.isMenuScene = true;
		Sound(sound, "Ambience", 30f, true);
	}

	// The weapon store of the menu and of the missions: weapon buttons with their lock icons, shop
	// items, the weapon's texts, the select button and the purchase pop-up.
	static GameObject Store(GameObject canvas, out GameObject[] weaponBtns, out GameObject[] shopItems, out Text reload, out Text magazine, out Text accuracy, out GameObject select, out GameObject popUp)
	{
		GameObject store = Ui("StorePanel", canvas, false);
		// M1911Btn has no lock and is kept out of weaponBtns, which holds the five other weapons.
		Ui("M1911Btn", store);
		weaponBtns = new GameObject[5];
		shopItems = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			if (i > 0)
			{
				// Button i - 1 belongs to shop name i: i = 1 puts AK47Btn, with its AK47Lock
				// child, in weaponBtns[0].
				weaponBtns[i - 1] = Ui(shopNames[i] + "Btn", store);
				Ui(shopNames[i] + "Lock", weaponBtns[i - 1]);
			}
			// All six shop items start hidden, the M1911's included.
			shopItems[i] = Ui("ShopItem" + shopNames[i], store, false);
		}
		accuracy = Label("AccuracyText", store);
		magazine = Label("MagazineText", store);
		reload = Label("ReloadText", store);
		select = Ui("SelectBtn", store, false);
		// The pop-up starts hidden, with its message, coins text and buy and close buttons inside.
		popUp = Ui("PurchasePopUp", store, false);
		Label("PurchasingTextMessage", popUp);
		Label("CoinsText", popUp);
		Ui("BuyBtn", popUp);
		Ui("CrossBtn", popUp);
		Ui("BackBtn", store);
		return store;
	}

	static void Mission(int n)
	{
		GameObject manager = Obj("GamePlayManager");
		GamePlayManager gm = manager.AddComponent<GamePlayManager>();
		Sound(manager, "MissionMusic", 60f, true);
		gm.btnClickSound = Clip("ButtonClick", 0.2f);
		Obj("GameConstants").AddComponent<GameConstants>();
		// This object and the crosshair both get their tags at creation, before any component is
		// added.
		GameObject sound = Obj("SoundManager", null, true, "soundManager");
		sound.AddComponent<SoundManager>();
		Sound(sound, "Ambience", 30f, true);
		Obj("Crosshair", null, true, "crosshair").AddComponent<GUITexture>();
		// The fade object is passed to Prefab before its LevelLoadFade component is added; gm.llf
		// keeps the object.
		gm.llf = Prefab(Obj("LevelLoadFade"));
		gm.llf.AddComponent<LevelLoadFade>();

		GameObject player = Obj("Player");
		gm.fpsp = player.AddComponent<FPSPlayer>();
		player.AddComponent<FPSRigidBodyWalker>();
		InputControl input = player.AddComponent<InputControl>();
		player.AddComponent<PlayerMovement>();
		GameObject weapons = Obj("Weapons", player);
		gm.playerWeaponsScript = weapons.AddComponent<PlayerWeapons>();
		gm.playerWeaponsScript.inputControl = input;
		gm.playerWeaponsScript.weaponOrder = new GameObject[slots.Length];
		// Slot 2 is the M1911: it is the only slot the loop below makes active and owned, so the
		// current weapon starts on it.
		gm.playerWeaponsScript.currentWeapon = 2;
		for (int i = 0; i < slots.Length; i++)
		{
			GameObject slot = Obj(slots[i], weapons, i == 2);
			WeaponBehavior wb = slot.AddComponent<WeaponBehavior>();
			wb.haveWeapon = i == 2;
			wb.bulletsLeft = magazines[i];
			// Reserve is four magazines: the M1911 starts with 10 and 40, while Unarmed, Knife and
			// Grenade have 0 of both.
			wb.ammo = magazines[i] * 4;
			gm.playerWeaponsScript.weaponOrder[i] = slot;
		}

		// The wave starts inactive and holds three enemies whose gun sounds start muted.
		gm.enemieswave1 = Obj("EnemyWave1", null, false);
		gm.enemieswave1.AddComponent<GroundEnemiesActivation>();
		gm.enemy_audios = new AudioSource[3];
		for (int i = 0; i < 3; i++)
		{
			gm.enemy_audios[i] = Sound(Obj("Enemy" + (i + 1), gm.enemieswave1), "EnemyGun", 0.3f);
			gm.enemy_audios[i].mute = true;
		}

		GameObject canvas = Ui("Canvas");
		gm.mainPanel = Ui("MainPanel", canvas);
		gm.currentlevelText = Label("LevelText", gm.mainPanel).gameObject;
		gm.enemiesKilledText = Label("KillsText", gm.mainPanel).gameObject;
		gm.currentCoins = Label("CoinsText", gm.mainPanel);
		gm.bulletsLefttext = Label("BulletsText", gm.mainPanel);
		gm.healthbar = Ui("HealthBar", gm.mainPanel);
		// Eleven health sprites, Health0 to Health10, all hidden.
		gm.playerHealthSprites = new GameObject[11];
		for (int i = 0; i < 11; i++)
		{
			gm.playerHealthSprites[i] = Ui("Health" + i, gm.healthbar, false);
		}
		gm.reloadGunText = Label("ReloadGunText", gm.mainPanel, "RELOAD", false).gameObject;
		Ui("PauseBtn", gm.mainPanel);
		gm.shopBtn = Animated("ShopBtn", gm.mainPanel);
		gm.healthpurchaseBtn = Animated("HealthPurchaseBtn", gm.mainPanel);
		// Unlike the shop and health buttons, the gun changer starts hidden.
		gm.gunchangerBtn = Animated("GunChangerBtn", gm.mainPanel, false);
		gm.ChangeWeapon = Label("ChangeWeapon", gm.mainPanel, "CHANGE WEAPON", false).gameObject;
		gm.weaponsBtns = new GameObject[6];
		// Same weapon order as shopNames, so icon i and shop item i are the same weapon.
		string[] icons = { "M1911", "AK47", "M4", "MP5", "ShotGun", "SnipperGun" };
		for (int i = 0; i < 6; i++)
		{
			gm.weaponsBtns[i] = Ui(icons[i] + "Icon", gm.mainPanel, false);
		}
		gm.reloadObject = Animated("ReloadObject", gm.mainPanel);
		gm.reloadBtn = Animated("ReloadBtn", gm.reloadObject);
		gm.reloadBtnArrow = Animated("ReloadBtnArrow", gm.reloadObject);
		gm.guiControls = Animated("GuiControls", canvas);
		gm.guiControlsbtns = Animated("GuiControlsBtns", canvas);
		gm.textOutOfAmmo = Label("MessageText", canvas, "", false).gameObject;
		gm.healthpurhaseText = Label("HealthPurchaseText", canvas, "", false).gameObject;
		gm.coinsDeducted = Label("CoinsDeducted", canvas, "-1000", false).gameObject;
		gm.coinsDeducted.AddComponent<disable_this>();

		gm.fbBanners = new GameObject[6];
		gm.pausePanel = Ui("PausePanel", canvas, false);
		gm.missionCompletePanel = Ui("MissionCompletePanel", canvas, false);
		gm.missionFailedPanel = Ui("MissionFailedPanel", canvas, false);
		GameObject[] panels = { gm.pausePanel, gm.missionCompletePanel, gm.missionFailedPanel };
		for (int i = 0; i < 6; i++)
		{
			// i / 2 puts two banners on each panel: 0 and 1 on pause, 2 and 3 on mission complete,
			// 4 and 5 on mission failed.
			gm.fbBanners[i] = Ui("FbBanner" + (i + 1), panels[i / 2]);
		}
		Ui("ResumeBtn", gm.pausePanel);
		Ui("MenuBtn", gm.pausePanel);
		Ui("NextBtn", gm.missionCompletePanel);
		Ui("RestartBtn", gm.missionFailedPanel);
		Ui("MenuBtn", gm.missionFailedPanel);

		gm.storePanel = Store(canvas, out gm.weaponBtns, out gm.shopItems, out gm.relaodGunsText, out gm.magzineGunsText, out gm.accuracyGunsText, out gm.selectBtn, out gm.purchasePopUp);
		// Here the coins bar sits inside the store panel, whereas Menu puts it on the canvas.
		gm.coinsBarText = Label("CoinsBar", gm.storePanel).gameObject;
	}
}
