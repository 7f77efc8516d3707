/*
 * Drives the levels game through scripted taps, holds, waits and field settings, then checks
 * scenes, player prefs, audio and what the host reports as drawn. Each test starts a scene with
 * Level or Start, sends commands with Type, and reads state back through Host.Show, Object, Shown,
 * Text and static game fields. Gui, Drawn and Bullets parse the text that Host.Show prints, so
 * their results depend on its line format. Prefs and fields changed directly are usually followed
 * by a wait, so the game has run before the check.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class LevelsTests
{
	/// <summary>
	/// Waits a tenth of a second after loading, so the scene's start-up has run before the test
	/// acts on it.
	/// </summary>
	static void Level(string scene)
	{
		Start("levels", scene);
		Type("wait 0.1");
	}

	/// <summary>
	/// Keeps only the lines from the "GUI:" header onward, header included, so Drawn ignores the
	/// object lines above it. With no header the result is empty.
	/// </summary>
	static string[] Gui()
	{
		return Host.Show().Split('\n').SkipWhile(l => l != "GUI:").ToArray();
	}

	static bool Drawn(string what)
	{
		return Gui().Any(l => l.Contains(what));
	}

	/// <summary>
	/// Adds one for each enemy bullet line, or the number after the last x when the line carries a
	/// count, so "EnemyBullet(Clone) x3" adds 3.
	/// </summary>
	static int Bullets()
	{
		return Host.Show().Split('\n').Where(l => l.Contains("EnemyBullet(Clone)")).Select(l => l.Contains(" x") ? int.Parse(l.Substring(l.LastIndexOf('x') + 1)) : 1).Sum();
	}

	/// <summary>
	/// Destroy takes effect at the end of the frame, so the tanks are gone only once a later
	/// command lets the game run.
	/// </summary>
	static void RemoveTanks()
	{
		foreach (GameObject tank in GameObject.FindGameObjectsWithTag("TankBody"))
		{
			UnityEngine.Object.Destroy(tank);
		}
	}

	[Fact]
	public void SplashHoldsTheBarBetweenItsOffsetsThenOpensTheMenu()
	{
		Start("levels", "Splash");
		Type("wait 5.1");
		// At 5.1 s the bar must sit between 0.3 and 0.5, and 0.2 s later the menu must have
		// replaced the splash.
		Assert.InRange(Object("LoadingSlider").GetComponent<Slider>().value, 0.3f, 0.5f);
		Type("wait 0.2");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Null(Object("Splash"));
	}

	[Fact]
	public void MenuOpensTheGridAndOnlyUnlockedLevels()
	{
		Level("Menu");
		// 1140 450 opens the level grid, where level 1 is open and the locked button is drawn.
		Type("tap 1140 450");
		Assert.True(Drawn("button level1") && Drawn("button locked (461, 144"));
		// Taps on the second and third slots while they are locked must leave the menu loaded.
		Type("tap 540 220", "tap 790 220", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		// 50 50 leaves the grid. Escape from the grid also returns to the main menu rather than
		// raising the quit dialog.
		Type("tap 50 50");
		Assert.True(Drawn("button play"));
		Type("tap 1140 450", "key Escape");
		Assert.True(Drawn("button play") && !Drawn("texQuit"));
		Type("tap 1140 450", "tap 250 220", "wait 0.1");
		Assert.Equal("Level_1", Application.loadedLevelName);
		Assert.Equal(1, Menu.currentLevel);
		// For n = 2 only Active_Levell is set. For n = 3 Active_Level2 is also set to 2, which
		// opens the third slot.
		for (int n = 2; n <= 3; n++)
		{
			Level("Menu");
			PlayerPrefs.SetInt("Active_Levell", 1);
			PlayerPrefs.SetInt("Active_Level2", n == 3 ? 2 : 1);
			Type("tap 1140 450", n == 2 ? "tap 540 220" : "tap 790 220", "wait 0.1");
			Assert.Equal("Level_" + n, Application.loadedLevelName);
			Assert.Equal(n, Menu.currentLevel);
		}
	}

	[Fact]
	public void MenuSoundMoreAppsMusicAndQuit()
	{
		Level("Menu");
		// 117 461 toggles SoundOn between "False" and "True". 117 293 adds a url event to
		// Host.Events.
		Type("tap 117 461");
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Type("tap 117 461");
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Type("tap 117 293");
		Assert.Contains("url https://play.google.com/store/apps/developer?id=Sample+Studio", Host.Events);
		// Music turned off is picked up after a short wait and silences the listener.
		PlayerPrefs.SetString("MusicOn", "False");
		Type("wait 0.1");
		Assert.Equal(0f, AudioListener.volume);
		// Escape shows the quit dialog, 860 450 closes it, and 430 450 confirms and logs a quit
		// event.
		Type("key Escape");
		Assert.True(Drawn("texture texQuit"));
		Type("tap 860 450");
		Assert.False(Drawn("texture texQuit"));
		Type("key Escape", "tap 430 450");
		Assert.Contains("quit", Host.Events);
	}

	[Fact]
	public void TitlePlaysHelpsSetsAndQuits()
	{
		Level("Title");
		// 300 430 opens help and Space closes it. 950 430 then leads to the toggles at 450 380 for
		// music and 750 380 for sound.
		Type("tap 300 430");
		Assert.True(Drawn("texture texHelp"));
		Type("key Space");
		Assert.False(Drawn("texture texHelp"));
		Type("tap 950 430", "tap 450 380", "tap 750 380");
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(0f, AudioListener.volume);
		// Music goes back on, then 950 210 returns to the screen with the play button.
		Type("tap 450 380", "tap 950 210");
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.True(Drawn("button play"));
		Type("key Escape");
		Assert.True(Drawn("texture texQuit"));
		// 880 460 closes the quit dialog and 600 430 starts level 1. The second run confirms
		// quitting with 390 460.
		Type("tap 880 460", "tap 600 430", "wait 0.1");
		Assert.Equal("Level_1", Application.loadedLevelName);
		Level("Title");
		Type("key Escape", "tap 390 460");
		Assert.Contains("quit", Host.Events);
	}

	[Fact]
	public void FiringSpendsRoundsAndKillsTheSoldierInLine()
	{
		Level("Level_1");
		PlayerFire fire = Host.Find<PlayerFire>();
		// The gun is the default weapon. One 0.1 s hold spends one round of 30 and kills one
		// soldier for 10 points.
		Assert.Equal(fire.WEAPON_GUN, fire.SelWeapon);
		Type("hold 1180 560 0.1");
		Assert.True(Drawn("label \"29 / 90\"") && Drawn("label \"Score : 10\"") && Drawn("label \"Enemies : 1/11\""));
		GameObject soldier = Object("Soldier1");
		Assert.True(soldier.GetComponent<Animation>().IsPlaying("Daying_on_belt"));
		Assert.False(soldier.GetComponent<CapsuleCollider>().enabled);
		// The dying soldier is removed 3.6 s later.
		Type("wait 3.6");
		Assert.Null(Object("Soldier1"));
		// A restart with SelectedGun 2 must select weapon 1 and show GunTT.
		Start("levels", "Level_1");
		PlayerPrefs.SetInt("SelectedGun", 2);
		Type("wait 0.1");
		Assert.True(Host.Find<PlayerFire>().SelWeapon == 1 && Shown("GunTT"));
	}

	// Each reload takes 30 from the reserve of 90 and blocks firing while it lasts, so the fourth
	// empty magazine has nothing to reload from.
	[Fact]
	public void ReloadsComeFromTheReserveAndRunOutAfterThree()
	{
		Level("Level_1");
		for (int reload = 1; reload <= 3; reload++)
		{
			// playerGunBurst 1 leaves one round, so the short hold empties the magazine and
			// reloads. Reload 1 shows 30 / 60, reload 2 shows 30 / 30 and reload 3 shows 30 / 0.
			Type("set PlayerFire.playerGunBurst 1", "hold 1180 560 0.1");
			Assert.True(Drawn("label \"30 / " + (90 - 30 * reload) + "\""));
			// A 1 s hold during the reload fires nothing, so the label is unchanged. The 4 s wait
			// lets the reload end.
			Type("hold 1180 560 1");
			Assert.True(Drawn("label \"30 / " + (90 - 30 * reload) + "\""));
			Type("wait 4");
		}
		// The fourth empty magazine finds the reserve at 0, so firing after the wait leaves 0 / 0.
		Type("set PlayerFire.playerGunBurst 1", "hold 1180 560 0.1", "wait 5", "hold 1180 560 0.5");
		Assert.True(Drawn("label \"0 / 0\""));
	}

	// The view kicks up at each shot and comes back down, so after a whole magazine and its
	// reload the next shots still hit the pickup, the gun post and the sniper in line.
	[Fact]
	public void ALongBurstStillHitsWhatStandsInLine()
	{
		Level("Level_1");
		// The click stops Tank1 from firing, as the tank test shows. The 4 s hold and 4.5 s wait
		// cover a magazine and its reload, and two short holds then finish the line. 40 is four
		// kills at the 10 points per kill seen in the firing test.
		Type("click Tank1/MiniTankAI.checkPlayerAlive 1", "hold 1180 560 4", "wait 4.5", "hold 1180 560 0.2", "wait 0.5", "hold 1180 560 0.2", "wait 0.5");
		Assert.False(Object("HealthPickup").activeSelf);
		Assert.True(Drawn("label \"Score : 40\""));
	}

	// enemyPower is one counter for every enemy: each kill puts it back, so the next enemy also
	// dies at its first hit.
	[Fact]
	public void EachKillResetsTheSharedEnemyPower()
	{
		Level("Level_1");
		// A 0.2 s hold kills two enemies, and enemyPower back at 1 after the second kill shows the
		// reset.
		Type("hold 1180 560 0.2");
		Assert.Equal(2, PlayerFire.kill_Enemies);
		Assert.Equal(1, Host.Find<PlayerFire>().enemyPower);
	}

	[Fact]
	public void HealthPickupRocketsTanksAndScope()
	{
		Level("Level_1");
		// 1200 350 toggles the scope. When on, it narrows the camera to 10 degrees and draws the
		// sniper texture.
		Type("tap 1200 350");
		Assert.True(PlayerFire.isSnipper && Shown("ScopeLabel") && Drawn("texture snipper"));
		Assert.Equal(10f, Host.Find<Camera>().fieldOfView);
		Type("tap 1200 350");
		Assert.False(PlayerFire.isSnipper);
		// Killing the first soldier and waiting out its removal clears the line to the pickup.
		Type("hold 1180 560 0.2", "wait 3.6");
		// Health at 400 makes the pickup's effect visible, since after it health must be above
		// 999.
		PlayerProperties.playerHealth = 400f;
		Type("hold 1180 560 0.05");
		Assert.True(PlayerProperties.playerHealth > 999f && !Object("HealthPickup").activeSelf);
		// The snipers stop, and the gun post and sniper move aside to x 10, out of the line to the
		// tank.
		Type("set SniperEnemyAI.enemiesStop true");
		Object("GunPost").transform.position = new Vector3(10f, 0f, 25f);
		Object("Sniper").transform.position = new Vector3(10f, 0f, 30f);
		// 100 440 switches to rockets. One shot shows 5 / 6, and within 1.1 s Tank1 and its smoke
		// are gone.
		Type("tap 100 440", "hold 1180 560 0.1");
		Assert.True(Drawn("label \"5 / 6\""));
		Type("wait 1.1");
		Assert.Null(Object("Tank1"));
		Assert.True(Drawn("label \"Tank : 1/3\""));
		Assert.Null(Object("Tank1Smoke"));
	}

	[Fact]
	public void ClearingEveryGroupShowsTheCompleteScreenAndNextUnlocks()
	{
		Level("Level_1");
		// The first group dies in one hold. The Level1 group then shows, and a longer hold clears
		// it for the complete screen.
		Type("hold 1180 560 0.2", "wait 3.6");
		Assert.True(Shown("Level1"));
		Type("hold 1180 560 0.5", "wait 3.6");
		Assert.True(Drawn("texture level_complete_1"));
		// 420 460 restarts, so Level_1 has loaded twice as scene 2. On the second complete screen
		// 860 460 goes to Level_2, sets Active_Levell to 1 and sets currentLevel to 2.
		Type("tap 420 460", "wait 0.1");
		Assert.Equal(2, Host.Events.Count(e => e == "scene 2 Level_1"));
		Type("hold 1180 560 0.2", "wait 3.6", "hold 1180 560 0.5", "wait 3.6", "tap 860 460", "wait 0.1");
		Assert.Equal("Level_2", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("Active_Levell"));
		Assert.Equal(2, Menu.currentLevel);
	}

	[Fact]
	public void PauseFreezesSoldiersAndTanksAndItsButtonsWork()
	{
		Level("Level_1");
		// 60 60 pauses after a second. For the 2 s of pause, Soldier1 stays put with all
		// constraints frozen and no new enemy bullet appears.
		Type("wait 1", "tap 60 60");
		Assert.True(PlayerFire.isPause && Drawn("texture Paused_d"));
		Vector3 at = Object("Soldier1").transform.position;
		int bullets = Bullets();
		Type("wait 2");
		Assert.Equal(at, Object("Soldier1").transform.position);
		Assert.Equal(RigidbodyConstraints.FreezeAll, Object("Soldier1").GetComponent<Rigidbody>().constraints);
		Assert.Equal(bullets, Bullets());
		// 900 460 resumes. Escape also pauses, 350 460 restarts and 630 460 returns to the menu.
		Type("tap 900 460");
		Assert.False(PlayerFire.isPause);
		Type("key Escape", "tap 350 460", "wait 0.1");
		Assert.Equal(2, Host.Events.Count(e => e == "scene 2 Level_1"));
		Type("tap 60 60", "tap 630 460", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Drawn("button level1"));
	}

	[Fact]
	public void GameOverShowsItsScreenAndKeepsTheHigherBest()
	{
		Level("Level_1");
		// A best of 15 is beaten by the 20 points of the two kills. A stored 30 is kept because 20
		// is lower.
		PlayerPrefs.SetInt("bestScore", 15);
		Type("hold 1180 560 0.2", "set PlayerProperties.playerHealth 0", "wait 0.1");
		Assert.True(Drawn("texture game_over_2") && !Shown("JoystickBG") && !Host.Find<FirstPersonControl>().enabled);
		Assert.Equal(20, PlayerPrefs.GetInt("bestScore"));
		// On this screen 860 460 restarts and 420 460 goes to the menu, which are not the
		// positions used on the complete screen.
		Type("tap 860 460", "wait 0.1");
		Assert.Equal(2, Host.Events.Count(e => e == "scene 2 Level_1"));
		Start("levels", "Level_1");
		PlayerPrefs.SetInt("bestScore", 30);
		Type("hold 1180 560 0.2", "set PlayerProperties.playerHealth 0", "wait 0.1");
		Assert.Equal(30, PlayerPrefs.GetInt("bestScore"));
		Type("tap 420 460", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Drawn("button level1"));
	}

	[Fact]
	public void SoldierWakesRunsAndFiresAtMostEveryTwoSeconds()
	{
		Level("Level_1");
		// With the tanks gone, every enemy bullet comes from soldiers.
		RemoveTanks();
		Type("wait 1");
		// Soldier1 runs from its start toward z 4 to 5.1, while Soldier2 stays at z 50.
		Assert.InRange(Object("Soldier1").transform.position.z, 13f, 16f);
		Assert.Equal(50f, Object("Soldier2").transform.position.z);
		Type("wait 3");
		Assert.InRange(Object("Soldier1").transform.position.z, 4f, 5.1f);
		// Once in place it shows its damage overlay. Ten seconds then give 4 or 5 bullets, which
		// is at most one every 2 s.
		Assert.True(Shown("Soldier1Damage"));
		int first = Bullets();
		Type("wait 10");
		Assert.InRange(Bullets() - first, 4, 5);
	}

	[Fact]
	public void GunPostIdlesOutOfReachAndFiresInReach()
	{
		Level("Level_1");
		// With the tank stopped and the soldier group killed, the gun post is the only shooter.
		Type("click Tank1/MiniTankAI.checkPlayerAlive 1", "hold 1180 560 0.2", "wait 3.6");
		int first = Bullets();
		Type("wait 1");
		Assert.True(Object("GunPost").GetComponent<Animation>().IsPlaying("IDLE"));
		Assert.Equal(first, Bullets());
		// Moved to z 15, it comes in reach: Attack plays and one or two bullets arrive within 3 s.
		Object("GunPost").transform.position = new Vector3(0f, 0f, 15f);
		Type("wait 3");
		Assert.True(Object("GunPost").GetComponent<Animation>().IsPlaying("Attack") && Shown("GunPostDamage"));
		Assert.InRange(Bullets() - first, 1, 2);
		// Shot behind the pickup, it dies without firing again and its damage overlay goes.
		Type("hold 1180 560 0.2");
		Assert.True(Object("GunPost").GetComponent<Animation>().IsPlaying("Daying_on_belt"));
		first = Bullets();
		Type("wait 3");
		Assert.Equal(first, Bullets());
		Assert.False(Shown("GunPostDamage"));
	}

	[Fact]
	public void TankFacesThePlayerFiresInBurstsAndStopsWhenTold()
	{
		Level("Level_1");
		// Only Tank1 remains, and the Level1 group is active but moved 500 along x. The tank sits
		// 30 across and 60 ahead.
		UnityEngine.Object.Destroy(Object("Tank2"));
		UnityEngine.Object.Destroy(Object("Tank3"));
		Object("Level0").SetActive(false);
		Object("Level1").SetActive(true);
		Object("Level1").transform.position = new Vector3(500f, 0f, 0f);
		Object("Tank1").transform.position = new Vector3(30f, 0f, 60f);
		Type("wait 0.1");
		int first = Bullets();
		Type("wait 5");
		// Its back turns to the player: the yaw of a look from the player at the tank.
		Assert.Equal(270f, Object("Tank1").transform.eulerAngles.x, 1);
		// 26.57 is the arctangent of 30 / 60 in degrees.
		Assert.Equal(26.57f, Object("Tank1").transform.eulerAngles.y, 1);
		// 9 to 11 bullets in 5 s, but only about 2 more in the next 3 s, shows the pauses between
		// bursts.
		Assert.InRange(Bullets() - first, 9, 11);
		Type("wait 3");
		Assert.InRange(Bullets() - first, 11, 13);
		// checkPlayerAlive with 1 clears Tank_Texture and stops firing for the next 2 s.
		PlayerFire.Tank_Texture = true;
		Type("click MiniTankAI.checkPlayerAlive 1", "wait 5");
		Assert.False(PlayerFire.Tank_Texture);
		first = Bullets();
		Type("wait 2");
		Assert.Equal(first, Bullets());
	}

	[Fact]
	public void HudShowsTheWeaponEnemiesAndRounds()
	{
		Level("Level_1");
		// The knife is selected at first, so no round count shows, and Marines and Tanks read 2
		// and 3.
		Type("wait 1.1");
		Assert.True(Shown("KnifeImg") && !Shown("Bullets"));
		Assert.Equal(new[] { "2", "3" }, new[] { Text("Marines"), Text("Tanks") });
		// Each press is set, held for 0.05 s and then released. One press selects the M1911 with
		// 30 / 90.
		Type("set InputControl.selectNextPress true", "wait 0.05", "set InputControl.selectNextPress false", "wait 0.2");
		Assert.True(Shown("M1911Img") && !Shown("KnifeImg"));
		Assert.Equal("30 / 90", Text("Bullets"));
		// Six more presses reach UnamedImg, which shows 1 / 5.
		for (int i = 0; i < 6; i++)
		{
			Type("set InputControl.selectNextPress true", "wait 0.05", "set InputControl.selectNextPress false", "wait 0.05");
		}
		Type("wait 0.2");
		Assert.True(Shown("UnamedImg"));
		Assert.Equal("1 / 5", Text("Bullets"));
	}

	[Fact]
	public void HudPausesDiesAndCompletes()
	{
		Level("Level_1");
		// Escape pauses: the dialog replaces the top bar, time nearly stops and sound is muted.
		// onPauseClick undoes all of it.
		Type("key Escape");
		Assert.True(Shown("PausedDialog") && !Shown("TopBar") && Time.timeScale < 1e-6f && AudioListener.volume == 0f);
		Type("click Gui_Manager.onPauseClick");
		Assert.True(!Shown("PausedDialog") && Shown("TopBar") && Time.timeScale == 1f && AudioListener.volume == 1f);
		// diePlayer 1 shows MissionFailed, and after 4.1 s time is held at 0.00001 rather than
		// zero.
		Type("click Gui_Manager.onNextClick", "wait 0.1");
		Assert.Equal("Level_2", Application.loadedLevelName);
		Type("click Gui_Manager.diePlayer 1");
		Assert.True(Shown("MissionFailed") && !Shown("TopBar") && AudioListener.volume == 0f);
		Type("wait 4.1");
		Assert.Equal(0.00001f, Time.timeScale);
		// The restart loads Level_2 again as scene 3, which is the second such event.
		Type("click Gui_Manager.onRestartClick", "wait 0.1");
		Assert.Equal(2, Host.Events.Count(e => e == "scene 3 Level_2"));
		// With every enemy tag destroyed, level 2 completes after 4.1 s. Escape shows no pause
		// over it, and Active_Level2 becomes 2.
		foreach (string tag in new[] { "PatrolEnemy", "TankBody", "StaticEnemyGun", "StaticEnemyRifle" })
		{
			GameObject.FindGameObjectsWithTag(tag).ToList().ForEach(UnityEngine.Object.Destroy);
		}
		Type("wait 4.1", "key Escape");
		Assert.True(Shown("MissionCompleted") && !Shown("PausedDialog"));
		Assert.Equal(2, PlayerPrefs.GetInt("Active_Level2"));
		Level("Level_1");
		// Level_1 completes once only its patrol enemies and tanks are gone, and it sets
		// Active_Levell to 1.
		GameObject.FindGameObjectsWithTag("PatrolEnemy").Concat(GameObject.FindGameObjectsWithTag("TankBody")).ToList().ForEach(UnityEngine.Object.Destroy);
		Type("wait 4.1");
		Assert.Equal(1, PlayerPrefs.GetInt("Active_Levell"));
		Type("click Gui_Manager.onMenuClick", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ListenerFollowsSoundOnUnlessADialogIsUp()
	{
		Level("Level_1");
		Assert.Equal(1f, AudioListener.volume);
		// SoundOn "False" mutes the listener after a frame.
		PlayerPrefs.SetString("SoundOn", "False");
		Type("wait 0.1");
		Assert.Equal(0f, AudioListener.volume);
		PlayerPrefs.SetString("SoundOn", "True");
		// Even with sound on, the pause dialog keeps the volume at 0, as read from the first line
		// of show. Resuming restores 1.
		Type("click Gui_Manager.onPauseClick");
		Assert.EndsWith(", listener volume 0", Type("show").Split('\n')[0]);
		Type("click Gui_Manager.onResumeClick");
		Assert.Equal(1f, AudioListener.volume);
	}
}
