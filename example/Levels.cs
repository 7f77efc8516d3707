// The levels game's build settings and scenes: 0 Splash, 1 Menu, 2 to 4 Level_1 to Level_3, 5 Title.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Build;

public static class Levels
{
	public static void Install()
	{
		// Build order gives Splash 0, Menu 1, Level_1 to Level_3 the indexes 2 to 4, and Title 5;
		// the three levels share one builder, so they come out alike.
		Host.BuildSettings(
			new KeyValuePair<string, Action>("Splash", Splash),
			new KeyValuePair<string, Action>("Menu", Menu),
			new KeyValuePair<string, Action>("Level_1", Level),
			new KeyValuePair<string, Action>("Level_2", Level),
			new KeyValuePair<string, Action>("Level_3", Level),
			new KeyValuePair<string, Action>("Title", Title));
	}

	static void Splash()
	{
		GameObject splash = Ui("Splash");
		SplashManager sm = splash.AddComponent<SplashManager>();
		// 1 is Menu's index in the build order above.
		sm.levelIndex = 1;
		sm.loadingSlider = Ui("LoadingSlider", splash).AddComponent<Slider>();
	}

	static void Menu()
	{
		GameObject go = Obj("Menu");
		Menu menu = go.AddComponent<Menu>();
		Sound(go, "MenuMusic", 60f, true);
		// customStyles follow this list: index 1 is play and index 13 is back, while the styleN
		// names fill indexes 0, 2 and 4.
		menu.mySkin = Skin("style0", "play", "style2", "moreapps", "style4", "quityes", "quitno", "soundon", "soundoff", "level1", "locked", "level2", "level3", "back");
		menu.logo = Tex("logo");
		menu.texMenu = Tex("texMenu");
		menu.texQuit = Tex("texQuit");
		menu.musicOnText = Tex("Music_On_Btn");
		menu.musicOffText = Tex("Music_Off_Btn");
		menu.texSoundOn = Tex("Sound_On_Btn");
		menu.texSoundOff = Tex("Sound_Off_Btn");
		menu.buttonClick = Clip("ButtonClick", 0.2f);
		// MenuAudio is the Menu object itself, which also carries the menu music source.
		menu.MenuAudio = go;
	}

	static void Title()
	{
		GameObject go = Obj("Title");
		PlayButton title = go.AddComponent<PlayButton>();
		Sound(go, "TitleMusic", 60f, true);
		// Title's skin: index 0 is play, 3 settings, 5 dialog and 6 help.
		title.mySkin = Skin("play", "style1", "style2", "settings", "style4", "dialog", "help");
		title.BG = Tex("texBG");
		title.buttonClick = Clip("ButtonClick", 0.2f);
	}

	/// <summary>
	/// Shared by the helpers below: Level sets them before any Soldier, GunPost or Tank call reads
	/// them, and each Level run replaces them.
	/// </summary>
	static GameObject player;
	static GameObject hud;
	static GameObject bullet;
	static GameObject flame;

	// The player looks down +z from the origin; every enemy and tank stands on that line of fire.
	static void Level()
	{
		hud = Ui("HUD");
		bullet = Prefab(Obj("EnemyBullet"));
		flame = Prefab(Obj("MuzzleFlame"));
		player = Obj("Player", null, true, "Player");
		// A capsule of radius 1 and height 8 is the player's body at the origin.
		CapsuleCollider body = player.AddComponent<CapsuleCollider>();
		body.radius = 1f;
		body.height = 8f;
		GameObject cam = Obj("Main Camera", player, true, "MainCamera");
		cam.AddComponent<Camera>();
		Sound(cam);
		PlayerProperties props = cam.AddComponent<PlayerProperties>();
		PlayerFire pf = cam.AddComponent<PlayerFire>();
		pf.character = cam.GetComponent<CharacterController>();
		props.SPlayerRotation = pf;
		props.GunTT = Obj("GunTT", cam, false);
		// The TT gun starts hidden and the machine gun below is the one shown; each carries its
		// fire and reload clips.
		Clips(props.GunTT, AnimClip("TTFire", 0.15f), AnimClip("TTReload", 1.5f));
		props.GunMachine = Obj("GunMachine", cam);
		Clips(props.GunMachine, AnimClip("Fire", 0.1f), AnimClip("Reload", 2f));
		props.RL = Obj("RL", cam, false);
		pf.SPlayerProperties = props;
		pf.guiSkin = props.guiSkin = Skin("resume", "restart", "menu", "next", "ammo", "hud");
		// rocket and rlRocket are one object, a kinematic child of the rocket launcher.
		pf.rlRocket = pf.rocket = Obj("RLRocket", props.RL);
		pf.rlRocket.AddComponent<Rigidbody>().isKinematic = true;
		pf.prefebRLPartical = Obj("RLParticle", props.RL, false);
		pf.gunHide = Obj("Hands", cam);
		pf.flashing_Label = Ui("ScopeLabel", hud, false);
		pf.LightONOFF = Obj("ScopeLight", null, false);
		pf.ComputerMissionHeadText = Obj("MissionHead").AddComponent<GUIText>();
		pf.ComputerMissionHeadText.text = "MISSION";
		pf.ComputerMissionText = Obj("MissionText").AddComponent<GUIText>();
		pf.ComputerMissionText.text = "CLEAR THE AREA";
		pf.JoystickGameObj = Obj("Joystick");
		pf.fpcScript = cam.AddComponent<FirstPersonControl>();
		pf.JoystickBG = Ui("JoystickBG", hud);
		pf.touchPad = Ui("TouchPad", hud);
		pf.radarScript = Obj("Radar").AddComponent<RadarSystem>();
		pf.snipper = Tex("snipper");
		pf.bloodEffect = Prefab(Obj("BloodEffect"));
		pf.metalEffect = Prefab(Obj("MetalEffect"));
		pf.concreteEffect = Prefab(Obj("ConcreteEffect"));
		pf.dirtEffect = Prefab(Obj("DirtEffect"));
		pf.tankeffect = Prefab(Obj("TankExplosion"));
		pf.enemyRegdollPrefab = Prefab(Obj("EnemyRagdoll"));
		pf.buttonClick = Clip("ButtonClick", 0.2f);
		pf.FireSound = Clip("Fire", 0.1f);
		pf.TTFireSound = Clip("TTFire", 0.15f);
		pf.EmptyBurstSound = Clip("EmptyBurst", 0.3f);
		pf.ReloadSound = Clip("Reload", 1f);
		pf.enemyDie1 = Clip("EnemyDie1", 1.5f);
		pf.enemyDie2 = Clip("EnemyDie2", 1.5f);
		pf.metalSound = Clip("Metal", 0.5f);
		pf.concreteSound = Clip("Concrete", 0.5f);

		// Eleven level groups with only Level0 active; the enemies below go into Level0 and
		// Level1, and the other groups stay empty.
		pf.level = new GameObject[11];
		for (int i = 0; i < 11; i++)
		{
			pf.level[i] = Obj("Level" + i, null, i == 0);
		}
		// Along +z: soldiers at 20 and 50, the health pickup at 10, the gun post at 25, the sniper
		// at 30 and the tanks at 60, 80 and 100.
		Soldier("Soldier1", "PatrolEnemy", 20f, pf.level[0]);
		Soldier("Soldier2", "StaticEnemyRifle", 50f, pf.level[0]);
		GameObject health = At(Obj("HealthPickup", pf.level[1], true, "Health"), 0f, 0f, 10f);
		health.AddComponent<CapsuleCollider>();
		GunPost(pf.level[1]);
		GameObject sniper = At(Obj("Sniper", pf.level[1], true, "SniperEnemy"), 0f, 0f, 30f);
		sniper.AddComponent<CapsuleCollider>();
		sniper.AddComponent<SniperEnemyAI>();
		// Tanks are root objects outside the level groups, so activating or hiding a group does
		// not toggle them.
		pf.Tank1 = Tank(1, 60f);
		pf.Tank2 = Tank(2, 80f);
		pf.Tank3 = Tank(3, 100f);
		// The blood fields hold the tanks' smoke objects.
		pf.blood1 = Obj("Tank1Smoke");
		pf.blood2 = Obj("Tank2Smoke");
		pf.blood3 = Obj("Tank3Smoke");

		Gui_Manager gui = Obj("Gui_Manager").AddComponent<Gui_Manager>();
		gui.radar = pf.radarScript.gameObject;
		gui.missionfailed = Ui("MissionFailed", hud, false);
		gui.missionCompleted = Ui("MissionCompleted", hud, false);
		gui.pausedDialog = Ui("PausedDialog", hud, false);
		gui.topBar = Ui("TopBar", hud);
		gui.marineCounter = Label("Marines", gui.topBar).gameObject;
		gui.tankCounter = Label("Tanks", gui.topBar).gameObject;
		gui.numberOfBullets = Label("Bullets", gui.topBar).gameObject;
		gui.cnJoystick = Ui("CNJoystick", hud);
		gui.weapons = Ui("WeaponIcons", hud);
		// A second player object, FPSPlayer, apart from Player above; its Weapons kit is the one
		// the GUI manager and its weapon icons refer to.
		gui.playerObj = Obj("FPSPlayer");
		InputControl input = gui.playerObj.AddComponent<InputControl>();
		gui.playerWeaponScript = Obj("Weapons", gui.playerObj);
		PlayerWeapons kit = gui.playerWeaponScript.AddComponent<PlayerWeapons>();
		kit.inputControl = input;
		// This kit order differs from Commando's slots, and the last entry is Unamed.
		string[] names = { "Knife", "M1911", "ShotGun", "MP5", "AK47", "M4", "SnipperGun", "Unamed" };
		GameObject[] guns = new GameObject[8];
		GameObject[] imgs = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			guns[i] = Obj(names[i], gui.playerWeaponScript);
			WeaponBehavior wb = guns[i].AddComponent<WeaponBehavior>();
			// Every gun is owned and loaded alike: 30 in the magazine and 90 in reserve.
			wb.haveWeapon = true;
			wb.bulletsLeft = 30;
			wb.ammo = 90;
			imgs[i] = Ui(names[i] + "Img", gui.weapons, false);
		}
		kit.weaponOrder = guns;
		gui.knife = guns[0];
		gui.m1911 = guns[1];
		gui.shotgun = guns[2];
		gui.mp5 = guns[3];
		gui.ak47 = guns[4];
		gui.m4 = guns[5];
		gui.sniper = guns[6];
		// guns[7] serves as both unamed and unarmedRocket, and holds the RPG hands with five
		// rockets.
		gui.unamed = gui.unarmedRocket = guns[7];
		gui.knifeImg = imgs[0];
		gui.m1911Img = imgs[1];
		gui.shotgunImg = imgs[2];
		gui.mp5Img = imgs[3];
		gui.ak47Img = imgs[4];
		gui.m4Img = imgs[5];
		gui.sniperImg = imgs[6];
		gui.unamedImg = imgs[7];
		gui.Hands_RPG_Rocket = Obj("Hands_RPG_Rocket", guns[7]);
		gui.Hands_RPG_Rocket.AddComponent<Controller>().totalRocket = 5;

		// The sound control gets the same three dialogs that the GUI manager shows.
		sound_control sound = Obj("SoundControl").AddComponent<sound_control>();
		sound.pauseDialogue = gui.pausedDialog;
		sound.failedDialogue = gui.missionfailed;
		sound.completeDialogue = gui.missionCompleted;
	}

	static GameObject Enemy(string name, string tag, float z, GameObject group)
	{
		GameObject e = At(Obj(name, group, true, tag), 0f, 0f, z);
		// A 180 degree turn about y points the enemy's forward from +z to -z, back toward the
		// player at the origin.
		e.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
		e.AddComponent<CapsuleCollider>();
		e.AddComponent<Rigidbody>();
		Sound(e, "EnemyGun", 0.3f);
		// Run and Attack loop, while IDLE and the two death clips keep the default WrapMode.Once.
		Clips(e, AnimClip("Run", 1f, WrapMode.Loop), AnimClip("Attack", 1f, WrapMode.Loop), AnimClip("IDLE", 1f), AnimClip("Daying_on_belt", 2f), AnimClip("MG_Die_on_belt", 2f));
		return e;
	}

	// A soldier: wakes within 35, runs at the player and fires within its attack distance.
	static void Soldier(string name, string tag, float z, GameObject group)
	{
		Arm(Enemy(name, tag, z, group).AddComponent<StaticEnemyAI>(), name);
	}

	// A gun post: wakes within 40, idles out of reach and fires in reach.
	static void GunPost(GameObject group)
	{
		StaticEnemyAI1 ai = Enemy("GunPost", "StaticEnemyRifle", 25f, group).AddComponent<StaticEnemyAI1>();
		// At z 25 with a reach of 20, the gun post starts out of reach of a player at the origin.
		ai.attackDist = 20f;
		Arm(ai, "GunPost");
	}

	// The two enemy scripts name their fields alike, so one wiring serves either.
	static void Arm(dynamic ai, string name)
	{
		// The cast fetches the transform without a dynamic lookup.
		Transform e = ((Component)ai).transform;
		ai.model = e;
		ai.enemyForDist = e;
		ai.playerForDist = player.transform;
		// These are new clip objects, separate from the like-named ones Enemy put on the Animation
		// component.
		ai.runAnim = AnimClip("Run", 1f, WrapMode.Loop);
		ai.idleAnim = AnimClip("IDLE", 1f);
		ai.attackAnim = AnimClip("Attack", 1f, WrapMode.Loop);
		ai.damageGO = Ui(name + "Damage", hud, false);
		ai.bullet = bullet.transform;
		ai.bulletPosition = Obj("Muzzle", e.gameObject).transform;
		// The flame spawns at the same Muzzle transform the bullets use.
		ai.flamePos = ai.bulletPosition;
		ai.flame = flame;
		ai.zombieAttack1 = Clip("Attack1");
		ai.zombieAttack2 = Clip("Attack2");
		ai.playerHit1 = Clip("PlayerHit");
	}

	static GameObject Tank(int k, float z)
	{
		GameObject t = At(Obj("Tank" + k, null, true, "TankBody"), 0f, 0f, z);
		CapsuleCollider c = t.AddComponent<CapsuleCollider>();
		c.radius = 2f;
		c.height = 3f;
		Sound(t, "TankGun", 0.5f);
		MiniTankAI ai = t.AddComponent<MiniTankAI>();
		ai.bullet = bullet.transform;
		ai.bulletPosition = Obj("TankMuzzle", t).transform;
		// Reach 70: tank 1 at z 60 is within it from a player at the origin, while tanks 2 and 3
		// at 80 and 100 are not.
		ai.attackDist = 70f;
		ai.enemyAudio = Clip("TankEngine");
		// Each tank has its own hidden damage object on the HUD.
		ai.damageGO = Ui("Tank" + k + "Damage", hud, false);
		ai.playerForDist = player.transform;
		return t;
	}
}
