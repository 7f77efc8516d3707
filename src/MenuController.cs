/*
 * Runs the main menu scene: it switches between the main, settings, quit, mission and store
 * panels, applies the sound and music settings, shows mission and weapon lock state, sells weapons
 * for coins and starts the asynchronous load of the chosen mission's scene. Saved state lives in
 * PlayerPrefs keys such as soundstatus, musicstatus, the MissionNActivationStatus keys, the weapon
 * unlocked keys, totalCoins and RemoveAds. The static CurrentLevel and selectedWeapon carry the
 * chosen mission and gun across scene loads. Start rebuilds the UI from those keys and from
 * GamePlayManager's isNextMission and isShop flags. Update repaints locks, coins and loading
 * progress every frame and routes the Escape key. A mission button sets CurrentLevel,
 * StartMissionBtn opens the store, and SelectMissionBtn loads that mission's scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuController : MonoBehaviour
{

	public GameObject SettingsPanel;

	public GameObject QuitPanel;

	public GameObject MissionPanel;

	public GameObject StorePanel;

	public GameObject loadingscreen;

	/// <summary>
	/// Short-lived overlay shown for three seconds after Play. Every escape_ branch requires it to
	/// be hidden, so while it is up an Escape press changes only the isEscape toggle.
	/// </summary>
	public GameObject loadingscreenTemp;

	public GameObject Menu_Panel;

	/// <summary>
	/// Flips on every Escape press. A press that makes it true opens the quit panel or steps back
	/// from settings, missions or store, and the step-back branches flip it again so the next press
	/// also counts as a first press. A press that makes it false can only close the quit panel.
	/// </summary>
	private bool isEscape;

	/// <summary>
	/// The main menu buttons, switched as a group apart from Menu_Panel. Update disables the Button
	/// on index 3 once RemoveAds exists, so the array needs at least four entries.
	/// </summary>
	public GameObject[] MainPanel;

	public GameObject soundONbtn;

	public GameObject soundOFFbtn;

	public GameObject musicONbtn;

	public GameObject musicOFFbtn;

	public GameObject[] missionBtns;

	/// <summary>
	/// Index n-1 holds Mission n's details. The loops walk missionObjectives with the same index up
	/// to missionWindows.Length, so missionObjectives must be at least as long; mission 8 uses
	/// index 7, so both need eight entries.
	/// </summary>
	public GameObject[] missionWindows;

	public GameObject[] missionObjectives;

	/// <summary>
	/// Weapon previews. Each weapon button leaves exactly one index on: M1911 0, AK47 1, M4 2, MP5
	/// 3, shotgun 4, sniper 5.
	/// </summary>
	public GameObject[] shopItems;

	/// <summary>
	/// Buttons with a lock child named after the weapon plus Lock, found by name: AK47 0, M4 1, MP5
	/// 2, shotgun 3, sniper 4.
	/// </summary>
	public GameObject[] weaponBtns;

	/// <summary>
	/// Indexed by mission number 1 to 8, and index 0 is never touched, so the array needs at least
	/// nine entries.
	/// </summary>
	public GameObject[] recommendedWeapon;

	public Sprite[] missionBtnsUnlockedSprites;

	public GameObject startMissionBtn;

	/// <summary>
	/// Mission number picked in the menu. It is static, so it keeps its value across scene loads,
	/// and Start can advance it when GamePlayManager.isNextMission is set.
	/// </summary>
	public static int CurrentLevel;

	/// <summary>
	/// Stat labels that each weapon button overwrites with literal strings chosen per weapon.
	/// </summary>
	public Text relaodGunsText;

	public Text magzineGunsText;

	public Text accuracyGunsText;

	/// <summary>
	/// Shown while the previewed weapon is owned and hidden while the purchase popup for a locked
	/// weapon is open.
	/// </summary>
	public GameObject selectBtn;

	public AudioClip btnClickSound;

	public Slider loadingWindowSlider;

	/// <summary>
	/// Stays null until SelectMissionBtn starts a scene load. Update treats a non-null value as the
	/// signal to drive the loading bar and label.
	/// </summary>
	private AsyncOperation asyncLoadingOperation;

	public Text loadingText;

	private static bool isStartUpAd;

	/// <summary>
	/// Five label frames. Update steps loadingIndex through 0 to 4 and wraps back to 0.
	/// </summary>
	private string[] loadingTextArr = new string[]
	{
		"Loading",
		"Loading.",
		"Loading..",
		"Loading...",
		"Loading...."
	};

	/// <summary>
	/// Weapon id handed to the mission: M1911 1, AK47 2, M4 3, MP5 4, shotgun 5, sniper 6. Start
	/// resets it to 1, so every menu visit begins with the pistol selected.
	/// </summary>
	public static int selectedWeapon = 1;

	public GameObject purchasePopUp;

	/// <summary>
	/// Tells onPurchasePopUpBuyBtnClick which gun the popup is for: 1 AK47, 2 M4, 3 sniper, 4 MP5,
	/// 5 shotgun. The pistol's 0 matches no buy branch. This numbering differs from both
	/// selectedWeapon and shopItems.
	/// </summary>
	private int weaponIndex;

	public GameObject coinsBarText;

	/// <summary>
	/// Set when a purchase popup opens. All weapon buttons ignore clicks until
	/// onPurchasePopUpCrossBtnClick clears it, and a successful buy does not clear it.
	/// </summary>
	private bool isWeaponBtnsLock;

	private bool isshopmenu;

	/// <summary>
	/// Set by the first SelectMissionBtn call so that later presses cannot start a second scene
	/// load; Start clears it.
	/// </summary>
	private bool isSelectBtnPress;

	/// <summary>
	/// Sources muted and unmuted together with the sound setting.
	/// </summary>
	public AudioSource[] Audio_sources;

	private int loadingIndex;

	private void mute_robo_sounds(bool mute)
	{
		foreach (AudioSource audioSource in this.Audio_sources)
		{
			// The Unity object bool test skips entries that are unassigned or destroyed, so gaps
			// in the array are harmless.
			if (audioSource)
			{
				audioSource.mute = mute;
			}
		}
	}

	private void Start()
	{
		// Resets per-visit state first: the escape toggle, a normal game speed whatever timeScale
		// was on arrival, and the one-load guard.
		this.isEscape = false;
		Time.timeScale = 1f;
		// Keeps the screen from dimming while the menu is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		this.isSelectBtnPress = false;
		// A mission whose key equals 1 loses its lock child and gets its unlocked sprite. A
		// missing key reads as 0, so missions stay locked by default. Mission 1 has no check here.
		if (PlayerPrefs.GetInt("Mission2ActivationStatus") == 1)
		{
			// missionBtns index n-1 holds Mission n, and the unlocked sprite index is n-2, so
			// missionBtns needs at least six entries and missionBtnsUnlockedSprites at least
			// five.
			this.missionBtns[1].transform.FindChild("LockBtnM2").gameObject.SetActive(false);
			this.missionBtns[1].GetComponent<Image>().sprite = this.missionBtnsUnlockedSprites[0];
		}
		if (PlayerPrefs.GetInt("Mission3ActivationStatus") == 1)
		{
			this.missionBtns[2].transform.FindChild("LockBtnM3").gameObject.SetActive(false);
			this.missionBtns[2].GetComponent<Image>().sprite = this.missionBtnsUnlockedSprites[1];
		}
		if (PlayerPrefs.GetInt("Mission4ActivationStatus") == 1)
		{
			this.missionBtns[3].transform.FindChild("LockBtnM4").gameObject.SetActive(false);
			this.missionBtns[3].GetComponent<Image>().sprite = this.missionBtnsUnlockedSprites[2];
		}
		if (PlayerPrefs.GetInt("Mission5ActivationStatus") == 1)
		{
			this.missionBtns[4].transform.FindChild("LockBtnM5").gameObject.SetActive(false);
			this.missionBtns[4].GetComponent<Image>().sprite = this.missionBtnsUnlockedSprites[3];
		}
		if (PlayerPrefs.GetInt("Mission6ActivationStatus") == 1)
		{
			this.missionBtns[5].transform.FindChild("LockBtnM6").gameObject.SetActive(false);
			this.missionBtns[5].GetComponent<Image>().sprite = this.missionBtnsUnlockedSprites[4];
		}
		// A missing key reads as 0, so this runs only while the marker was never saved. It turns
		// sound and music on before the checks below read them.
		if (PlayerPrefs.GetInt("frsttymgameisntallation") == 0)
		{
			PlayerPrefs.SetInt("soundstatus", 1);
			PlayerPrefs.SetInt("musicstatus", 1);
			PlayerPrefs.SetInt("frsttymgameisntallation", 1);
		}
		// The real loading screen stays hidden until SelectMissionBtn shows it.
		this.loadingscreen.SetActive(false);
		MenuController.selectedWeapon = 1;
		// Any value other than 1 counts as off, both for the button pair shown and for muting
		// Audio_sources.
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			this.soundONbtn.SetActive(true);
			this.soundOFFbtn.SetActive(false);
			this.mute_robo_sounds(false);
		}
		else
		{
			this.soundONbtn.SetActive(false);
			this.soundOFFbtn.SetActive(true);
			this.mute_robo_sounds(true);
		}
		if (PlayerPrefs.GetInt("musicstatus") == 1)
		{
			this.musicONbtn.SetActive(true);
			this.musicOFFbtn.SetActive(false);
			// Play is skipped while the music already runs, so the track does not restart from the
			// beginning.
			if (!base.audio.isPlaying)
			{
				base.GetComponent<AudioSource>().Play();
			}
		}
		else
		{
			this.musicONbtn.SetActive(false);
			this.musicOFFbtn.SetActive(true);
			base.audio.Stop();
		}
		// When returning for the next mission, CurrentLevel moves up by one and that mission is
		// preselected. Levels 2 to 6 have a preselect call; after the last mission the panel
		// opens with nothing selected.
		if (GamePlayManager.isNextMission)
		{
			this.MissionPanel.SetActive(true);
			this.Menu_Panel.SetActive(false);
			// Example: returning from mission 3 with CurrentLevel 3 makes it 4. OnMission4BtnClick
			// then shows window 3 and shows the start button only if Mission4ActivationStatus is
			// 1.
			MenuController.CurrentLevel++;
			if (MenuController.CurrentLevel == 2)
			{
				this.OnMission2BtnClick();
			}
			else if (MenuController.CurrentLevel == 3)
			{
				this.OnMission3BtnClick();
			}
			else if (MenuController.CurrentLevel == 4)
			{
				this.OnMission4BtnClick();
			}
			else if (MenuController.CurrentLevel == 5)
			{
				this.OnMission5BtnClick();
			}
			else if (MenuController.CurrentLevel == 6)
			{
				this.OnMission6BtnClick();
			}
		}
		else if (!GamePlayManager.isShop)
		{
			// A plain menu visit resets to mission 1. A return for the store keeps the old
			// CurrentLevel, so SelectMissionBtn loads that same mission again.
			MenuController.CurrentLevel = 1;
		}
		// Returning with GamePlayManager.isShop opens the store directly and hides the mission
		// panel behind it.
		if (GamePlayManager.isShop && !this.isshopmenu)
		{
			this.StorePanel.SetActive(true);
			this.MissionPanel.SetActive(false);
			this.isshopmenu = true;
		}
		// HasKey ignores the stored value, so any saved RemoveAds value stops the banner.
		if (!PlayerPrefs.HasKey("RemoveAds"))
		{
			AdsManager.Instance.ShowBannerAtTop();
			this.hide_intes();
			base.Invoke("hide_intes", 1f);
		}
	}

	private void hide_intes()
	{
	}

	private void Update()
	{
		// Runs every frame, so a key written by the buy popup or the remove-ads purchase shows up
		// by the next frame without a separate refresh call.
		if (PlayerPrefs.HasKey("RemoveAds"))
		{
			this.MainPanel[3].gameObject.GetComponent<Button>().interactable = false;
		}
		// Lock overlays are hidden by key presence alone. The buy handler only writes 1, so this
		// agrees with the == 1 checks in the weapon buttons.
		if (PlayerPrefs.HasKey("AK47unlocked"))
		{
			this.weaponBtns[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
		}
		if (PlayerPrefs.HasKey("M4unlocked"))
		{
			this.weaponBtns[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
		}
		if (PlayerPrefs.HasKey("SnipperGununlocked"))
		{
			this.weaponBtns[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
		}
		if (PlayerPrefs.HasKey("MP5unlocked"))
		{
			this.weaponBtns[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
		}
		if (PlayerPrefs.HasKey("ShotGununlocked"))
		{
			this.weaponBtns[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
		}
		// The coin label is rebuilt every frame. Concatenating the int with an empty string turns
		// it into text, and a missing key shows 0.
		this.coinsBarText.GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("totalCoins");
		if (this.asyncLoadingOperation != null)
		{
			// The bar mirrors the load's progress value directly, with no smoothing.
			this.loadingWindowSlider.value = this.asyncLoadingOperation.progress;
			// The label advances one step per rendered frame: index 3 goes to 4 ("Loading...."),
			// then 4 wraps to 0 ("Loading").
			if (this.loadingIndex != 4)
			{
				this.loadingIndex++;
				this.loadingText.text = this.loadingTextArr[this.loadingIndex];
			}
			else
			{
				this.loadingIndex = 0;
				this.loadingText.text = this.loadingTextArr[this.loadingIndex];
			}
		}
		// Escape is handled after the display refresh, once per frame.
		this.escape_();
	}

	private void escape_()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			this.isEscape = !this.isEscape;
			if (this.isEscape)
			{
				// Each branch fires only when exactly one of the six checked objects is active and
				// it is the expected one. Any other mix, for example mission and store panels both
				// open, changes nothing except the toggle.
				if (this.Menu_Panel.activeSelf && !this.SettingsPanel.activeSelf && !this.QuitPanel.activeSelf && !this.loadingscreenTemp.activeSelf && !this.MissionPanel.activeSelf && !this.StorePanel.activeSelf)
				{
					// From the main menu this shows the quit panel, hides the menu buttons and
					// schedules the quit-time ad 0.15 seconds later through Invoke.
					this.QuitPanel.SetActive(true);
					for (int i = 0; i < this.MainPanel.Length; i++)
					{
						this.MainPanel[i].SetActive(false);
					}
					this.Menu_Panel.SetActive(false);
					base.Invoke("show_aplovin_startApp", 0.15f);
				}
				else if (!this.Menu_Panel.activeSelf && this.SettingsPanel.activeSelf && !this.QuitPanel.activeSelf && !this.loadingscreenTemp.activeSelf && !this.MissionPanel.activeSelf && !this.StorePanel.activeSelf)
				{
					// Flipping back before the handler leaves isEscape false, so the next Escape
					// is again treated as a first press.
					this.isEscape = !this.isEscape;
					this.onSettingsCrossBtnClick();
				}
				else if (!this.Menu_Panel.activeSelf && !this.SettingsPanel.activeSelf && !this.QuitPanel.activeSelf && !this.loadingscreenTemp.activeSelf && this.MissionPanel.activeSelf && !this.StorePanel.activeSelf)
				{
					// Goes back from missions to the main menu. Unlike BackBtnFromMissionPanel, it
					// leaves the mission windows and start button as they were.
					this.isEscape = !this.isEscape;
					this.Menu_Panel.SetActive(true);
					this.MissionPanel.SetActive(false);
					for (int j = 0; j < this.MainPanel.Length; j++)
					{
						this.MainPanel[j].SetActive(true);
					}
				}
				else if (!this.Menu_Panel.activeSelf && !this.SettingsPanel.activeSelf && !this.QuitPanel.activeSelf && !this.loadingscreenTemp.activeSelf && !this.MissionPanel.activeSelf && this.StorePanel.activeSelf)
				{
					// Goes back from the store to the mission panel. Unlike
					// onBackFrmStorePanelClick, it leaves the purchase popup and isWeaponBtnsLock
					// as they were.
					this.isEscape = !this.isEscape;
					this.StorePanel.SetActive(false);
					this.MissionPanel.SetActive(true);
				}
			}
			else if (!this.Menu_Panel.activeSelf && !this.SettingsPanel.activeSelf && this.QuitPanel.activeSelf && !this.loadingscreenTemp.activeSelf && !this.MissionPanel.activeSelf && !this.StorePanel.activeSelf)
			{
				// Reached on the press that turns isEscape false while only the quit panel shows.
				// Unlike onQuitNoBtnClick, it neither resets timeScale nor restarts music.
				this.Menu_Panel.SetActive(true);
				this.QuitPanel.SetActive(false);
				for (int k = 0; k < this.MainPanel.Length; k++)
				{
					this.MainPanel[k].SetActive(true);
				}
			}
		}
	}

	private void startAD()
	{
	}

	public void onBackFrmStorePanelClick()
	{
		this.StorePanel.SetActive(false);
		// The click plays at volume scale 2 and only while soundstatus is 1; most handlers below
		// repeat this check.
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
		this.MissionPanel.SetActive(true);
		// Closing the purchase popup here also clears isWeaponBtnsLock, so weapon buttons work
		// again on the next store visit.
		this.onPurchasePopUpCrossBtnClick();
	}

	public void onSettingsBtnClick()
	{
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
		// MainPanel entries are switched separately from Menu_Panel, so every panel change here
		// toggles both.
		for (int i = 0; i < this.MainPanel.Length; i++)
		{
			this.MainPanel[i].SetActive(false);
		}
		this.Menu_Panel.SetActive(false);
		this.SettingsPanel.SetActive(true);
	}

	public void onSettingsCrossBtnClick()
	{
		this.SettingsPanel.SetActive(false);
		this.Menu_Panel.SetActive(true);
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
		for (int i = 0; i < this.MainPanel.Length; i++)
		{
			this.MainPanel[i].SetActive(true);
		}
	}

	public void onPlayBtnClick()
	{
		// The three-second overlay covers the mission panel, and Escape matches no branch while it
		// is up.
		this.loadingscreenTemp.SetActive(true);
		base.Invoke("disable_loadingTemp", 3f);
		this.MissionPanel.SetActive(true);
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
		for (int i = 0; i < this.MainPanel.Length; i++)
		{
			this.MainPanel[i].SetActive(false);
		}
		this.Menu_Panel.SetActive(false);
		if (!MenuController.isStartUpAd)
		{
			MenuController.isStartUpAd = true;
		}
		// The interstitial is requested one second later, and show_interstitial checks RemoveAds
		// again at that moment.
		base.Invoke("show_interstitial", 1f);
	}

	private void show_interstitial()
	{
		// The key is read when the delayed call runs, not when it was scheduled, so a remove-ads
		// key saved during the delay stops the ad.
		if (!PlayerPrefs.HasKey("RemoveAds"))
		{
			AdsManager.Instance.ShowInterstitial();
		}
	}

	private void show_aplovin_startApp()
	{
		if (!PlayerPrefs.HasKey("RemoveAds"))
		{
			AdsManager.Instance.ShowAppLovin_StartApp();
		}
	}

	private void disable_loadingTemp()
	{
		this.loadingscreenTemp.SetActive(false);
	}

	public void onMoreBtnClick()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
	}

	public void onShareBtnClick()
	{
		SocialNetworks.ShareURL("Commando Robo Shooting", "https://play.google.com/store/apps/details?id=com.commando.robo.shooting");
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
	}

	public void linkSilent_killer()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.commando.silent.killer");
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
	}

	public void linkCity_sniper()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.city.sniper.legend");
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
	}

	/// <summary>
	/// Asks the store for the remove-ads purchase; only a paid answer saves RemoveAds.
	/// </summary>
	public void onRemoveADSBtnClick()
	{
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
		// A false result leaves the prefs untouched. Update and the ad helpers react only once the
		// key exists.
		if (InAppBilling.Purchase("remove_ads"))
		{
			PlayerPrefs.SetInt("RemoveAds", 1);
		}
	}

	public void onFbBtnClick()
	{
		Application.OpenURL("https://www.facebook.com/Caldeza");
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
	}

	/// <summary>
	/// Named for the button pressed: pressing the on button turns sound off, saves 0 and mutes
	/// Audio_sources. No click plays, because sound is now off.
	/// </summary>
	public void onSoundONBtnClick()
	{
		this.soundONbtn.SetActive(false);
		this.soundOFFbtn.SetActive(true);
		PlayerPrefs.SetInt("soundstatus", 0);
		this.mute_robo_sounds(true);
	}

	public void onSoundOFFBtnClick()
	{
		this.soundONbtn.SetActive(true);
		this.soundOFFbtn.SetActive(false);
		PlayerPrefs.SetInt("soundstatus", 1);
		// The click plays without the soundstatus check, because sound has just been switched on.
		base.audio.PlayOneShot(this.btnClickSound, 2f);
		this.mute_robo_sounds(false);
	}

	public void onMusicONBtnClick()
	{
		this.musicONbtn.SetActive(false);
		this.musicOFFbtn.SetActive(true);
		PlayerPrefs.SetInt("musicstatus", 0);
		// Stops the same AudioSource that plays the button clicks. The off state persists as
		// musicstatus 0 and Start reads it on the next visit.
		base.audio.Stop();
	}

	public void onMusicOFFBtnClick()
	{
		this.musicONbtn.SetActive(true);
		this.musicOFFbtn.SetActive(false);
		PlayerPrefs.SetInt("musicstatus", 1);
		if (!base.audio.isPlaying)
		{
			base.GetComponent<AudioSource>().Play();
		}
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
	}

	public void onQuitYesBtnClick()
	{
		Application.Quit();
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
	}

	/// <summary>
	/// timeScale is set back to 1 and music restarts if it is enabled, as it may have stopped while
	/// the quit panel was open. isEscape is cleared, so the next Escape opens the quit panel again.
	/// </summary>
	public void onQuitNoBtnClick()
	{
		this.isEscape = false;
		Time.timeScale = 1f;
		this.QuitPanel.SetActive(false);
		this.Menu_Panel.SetActive(true);
		if (PlayerPrefs.GetInt("musicstatus") == 1 && !base.audio.isPlaying)
		{
			base.GetComponent<AudioSource>().Play();
		}
		for (int i = 0; i < this.MainPanel.Length; i++)
		{
			this.MainPanel[i].SetActive(true);
		}
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
	}

	public void BackBtnFromMissionPanel()
	{
		this.MissionPanel.SetActive(false);
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
		this.Menu_Panel.SetActive(true);
		for (int i = 0; i < this.MainPanel.Length; i++)
		{
			this.MainPanel[i].SetActive(true);
		}
		// Hides every mission window and objective and the start button, so the panel shows no
		// mission until one is clicked again. CurrentLevel keeps its value.
		for (int j = 0; j < this.missionWindows.Length; j++)
		{
			this.missionWindows[j].SetActive(false);
			this.missionObjectives[j].SetActive(false);
		}
		this.startMissionBtn.SetActive(false);
	}

	public void SelectMissionBtn()
	{
		// Only the first call per menu visit starts a load. Later calls go straight to the
		// interstitial check below.
		if (!this.isSelectBtnPress)
		{
			// When arriving from the in-game shop, the loading screen stays hidden and MainPanel
			// is left alone.
			if (!GamePlayManager.isShop)
			{
				this.StorePanel.SetActive(false);
				this.loadingscreen.SetActive(true);
				this.loadingText.gameObject.SetActive(true);
				this.loadingWindowSlider.gameObject.SetActive(true);
			}
			// The build index is CurrentLevel plus one; for example, mission 3 loads scene 4.
			// CurrentLevel 7 or 8 matches no branch, so asyncLoadingOperation stays null and no
			// load starts, though the guard flag is still set.
			if (MenuController.CurrentLevel == 1)
			{
				this.asyncLoadingOperation = Application.LoadLevelAsync(2);
			}
			else if (MenuController.CurrentLevel == 2)
			{
				this.asyncLoadingOperation = Application.LoadLevelAsync(3);
			}
			else if (MenuController.CurrentLevel == 3)
			{
				this.asyncLoadingOperation = Application.LoadLevelAsync(4);
			}
			else if (MenuController.CurrentLevel == 4)
			{
				this.asyncLoadingOperation = Application.LoadLevelAsync(5);
			}
			else if (MenuController.CurrentLevel == 5)
			{
				this.asyncLoadingOperation = Application.LoadLevelAsync(6);
			}
			else if (MenuController.CurrentLevel == 6)
			{
				this.asyncLoadingOperation = Application.LoadLevelAsync(7);
			}
			if (PlayerPrefs.GetInt("soundstatus") == 1)
			{
				base.audio.PlayOneShot(this.btnClickSound, 2f);
			}
			this.isSelectBtnPress = true;
			if (!GamePlayManager.isShop)
			{
				for (int i = 0; i < this.MainPanel.Length; i++)
				{
					this.MainPanel[i].SetActive(true);
				}
			}
		}
		// This sits outside the guard, so while continuing to the next mission every press
		// schedules another interstitial.
		if (GamePlayManager.isNextMission)
		{
			base.Invoke("show_interstitial", 1f);
		}
	}

	public void StartMissionBtn()
	{
		// The scene load waits until SelectMissionBtn runs from the store.
		this.StorePanel.SetActive(true);
		this.MissionPanel.SetActive(false);
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
	}

	public void OnMission1BtnClick()
	{
		// Mission 1 has no activation key, so its start button is shown without a check.
		this.startMissionBtn.SetActive(true);
		MenuController.CurrentLevel = 1;
		// Only the recommendedWeapon entry whose index equals CurrentLevel stays on; indexes 1 to
		// 8 are all visited.
		for (int i = 1; i <= 8; i++)
		{
			if (i == MenuController.CurrentLevel)
			{
				this.recommendedWeapon[i].SetActive(true);
			}
			else
			{
				this.recommendedWeapon[i].SetActive(false);
			}
		}
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
		// The window and objectives at index 0 are shown and all other indexes are hidden; the
		// loop length comes from missionWindows.
		for (int j = 0; j < this.missionWindows.Length; j++)
		{
			if (j == 0)
			{
				this.missionWindows[0].SetActive(true);
				this.missionObjectives[0].SetActive(true);
			}
			else
			{
				this.missionWindows[j].SetActive(false);
				this.missionObjectives[j].SetActive(false);
			}
		}
	}

	public void OnMission2BtnClick()
	{
		MenuController.CurrentLevel = 2;
		// The start button needs Mission2ActivationStatus to be exactly 1, and a missing key hides
		// it.
		if (PlayerPrefs.GetInt("Mission2ActivationStatus") == 1)
		{
			this.startMissionBtn.SetActive(true);
		}
		else
		{
			this.startMissionBtn.SetActive(false);
		}
		for (int i = 1; i <= 8; i++)
		{
			if (i == MenuController.CurrentLevel)
			{
				this.recommendedWeapon[MenuController.CurrentLevel].SetActive(true);
			}
			else
			{
				this.recommendedWeapon[i].SetActive(false);
			}
		}
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
		// Same pattern as mission 1, with index 1 shown.
		for (int j = 0; j < this.missionWindows.Length; j++)
		{
			if (j == 1)
			{
				this.missionWindows[1].SetActive(true);
				this.missionObjectives[1].SetActive(true);
			}
			else
			{
				this.missionWindows[j].SetActive(false);
				this.missionObjectives[j].SetActive(false);
			}
		}
	}

	public void OnMission3BtnClick()
	{
		MenuController.CurrentLevel = 3;
		for (int i = 1; i <= 8; i++)
		{
			if (i == MenuController.CurrentLevel)
			{
				this.recommendedWeapon[i].SetActive(true);
			}
			else
			{
				this.recommendedWeapon[i].SetActive(false);
			}
		}
		// The weapon hint is set before the lock check here; the order does not change the result.
		if (PlayerPrefs.GetInt("Mission3ActivationStatus") == 1)
		{
			this.startMissionBtn.SetActive(true);
		}
		else
		{
			this.startMissionBtn.SetActive(false);
		}
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
		for (int j = 0; j < this.missionWindows.Length; j++)
		{
			if (j == 2)
			{
				this.missionWindows[2].SetActive(true);
				this.missionObjectives[2].SetActive(true);
			}
			else
			{
				this.missionWindows[j].SetActive(false);
				this.missionObjectives[j].SetActive(false);
			}
		}
	}

	public void OnMission4BtnClick()
	{
		MenuController.CurrentLevel = 4;
		for (int i = 1; i <= 8; i++)
		{
			if (i == MenuController.CurrentLevel)
			{
				this.recommendedWeapon[i].SetActive(true);
			}
			else
			{
				this.recommendedWeapon[i].SetActive(false);
			}
		}
		// Mission 4 has the same structure as mission 3: hint entry 4, then its key, then window
		// index 3.
		if (PlayerPrefs.GetInt("Mission4ActivationStatus") == 1)
		{
			this.startMissionBtn.SetActive(true);
		}
		else
		{
			this.startMissionBtn.SetActive(false);
		}
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
		for (int j = 0; j < this.missionWindows.Length; j++)
		{
			if (j == 3)
			{
				this.missionWindows[3].SetActive(true);
				this.missionObjectives[3].SetActive(true);
			}
			else
			{
				this.missionWindows[j].SetActive(false);
				this.missionObjectives[j].SetActive(false);
			}
		}
	}

	public void OnMission5BtnClick()
	{
		MenuController.CurrentLevel = 5;
		for (int i = 1; i <= 8; i++)
		{
			if (i == MenuController.CurrentLevel)
			{
				this.recommendedWeapon[i].SetActive(true);
			}
			else
			{
				this.recommendedWeapon[i].SetActive(false);
			}
		}
		// Mission 5 shows window index 4 and reads Mission5ActivationStatus.
		if (PlayerPrefs.GetInt("Mission5ActivationStatus") == 1)
		{
			this.startMissionBtn.SetActive(true);
		}
		else
		{
			this.startMissionBtn.SetActive(false);
		}
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
		for (int j = 0; j < this.missionWindows.Length; j++)
		{
			if (j == 4)
			{
				this.missionWindows[4].SetActive(true);
				this.missionObjectives[4].SetActive(true);
			}
			else
			{
				this.missionWindows[j].SetActive(false);
				this.missionObjectives[j].SetActive(false);
			}
		}
	}

	public void OnMission6BtnClick()
	{
		MenuController.CurrentLevel = 6;
		for (int i = 1; i <= 8; i++)
		{
			if (i == MenuController.CurrentLevel)
			{
				this.recommendedWeapon[i].SetActive(true);
			}
			else
			{
				this.recommendedWeapon[i].SetActive(false);
			}
		}
		// Mission 6 reads its key like the others and shows window index 5. Level 6 is the highest
		// level SelectMissionBtn loads.
		if (PlayerPrefs.GetInt("Mission6ActivationStatus") == 1)
		{
			this.startMissionBtn.SetActive(true);
		}
		else
		{
			this.startMissionBtn.SetActive(false);
		}
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
		for (int j = 0; j < this.missionWindows.Length; j++)
		{
			if (j == 5)
			{
				this.missionWindows[5].SetActive(true);
				this.missionObjectives[5].SetActive(true);
			}
			else
			{
				this.missionWindows[j].SetActive(false);
				this.missionObjectives[j].SetActive(false);
			}
		}
	}

	public void OnMission7BtnClick()
	{
		MenuController.CurrentLevel = 7;
		for (int i = 1; i <= 8; i++)
		{
			if (i == MenuController.CurrentLevel)
			{
				this.recommendedWeapon[i].SetActive(true);
			}
			else
			{
				this.recommendedWeapon[i].SetActive(false);
			}
		}
		// Mission 7 never shows the start button, and SelectMissionBtn has no scene for
		// CurrentLevel 7.
		this.startMissionBtn.SetActive(false);
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
		for (int j = 0; j < this.missionWindows.Length; j++)
		{
			if (j == 6)
			{
				this.missionWindows[6].SetActive(true);
				this.missionObjectives[6].SetActive(true);
			}
			else
			{
				this.missionWindows[j].SetActive(false);
				this.missionObjectives[j].SetActive(false);
			}
		}
	}

	public void OnMission8BtnClick()
	{
		MenuController.CurrentLevel = 8;
		for (int i = 1; i <= 8; i++)
		{
			if (i == MenuController.CurrentLevel)
			{
				this.recommendedWeapon[i].SetActive(true);
			}
			else
			{
				this.recommendedWeapon[i].SetActive(false);
			}
		}
		this.startMissionBtn.SetActive(false);
		// The start button follows the mission8status key rather than the MissionNActivationStatus
		// pattern, and the assignment on the line above is always replaced. Even when shown,
		// SelectMissionBtn has no scene for level 8.
		if (PlayerPrefs.GetInt("mission8status") == 1)
		{
			this.startMissionBtn.SetActive(true);
		}
		else
		{
			this.startMissionBtn.SetActive(false);
		}
		if (PlayerPrefs.GetInt("soundstatus") == 1)
		{
			base.audio.PlayOneShot(this.btnClickSound, 2f);
		}
		for (int j = 0; j < this.missionWindows.Length; j++)
		{
			if (j == 7)
			{
				this.missionWindows[7].SetActive(true);
				this.missionObjectives[7].SetActive(true);
			}
			else
			{
				this.missionWindows[j].SetActive(false);
				this.missionObjectives[j].SetActive(false);
			}
		}
	}

	public void onM1911btnClick()
	{
		// The pistol needs no purchase. It sets selectedWeapon 1 and weaponIndex 0, shows the
		// select button and never opens the popup.
		if (!this.isWeaponBtnsLock)
		{
			MenuController.selectedWeapon = 1;
			this.weaponIndex = 0;
			if (PlayerPrefs.GetInt("soundstatus") == 1)
			{
				base.audio.PlayOneShot(this.btnClickSound, 2f);
			}
			for (int i = 0; i < this.shopItems.Length; i++)
			{
				if (i == 0)
				{
					this.shopItems[i].SetActive(true);
				}
				else
				{
					this.shopItems[i].SetActive(false);
				}
			}
			// Stat labels are literal strings for each weapon, not read from weapon data.
			this.accuracyGunsText.text = "50%";
			this.magzineGunsText.text = "10";
			this.relaodGunsText.text = "10";
			this.selectBtn.SetActive(true);
		}
	}

	public void onAK47btnClick()
	{
		if (!this.isWeaponBtnsLock)
		{
			// Clears the last purchase message first. An owned AK47 becomes selectedWeapon 2;
			// otherwise the popup opens at 4000 coins and the weapon buttons lock until it closes.
			this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			this.weaponIndex = 1;
			if (PlayerPrefs.GetInt("AK47unlocked") == 1)
			{
				this.selectBtn.SetActive(true);
				MenuController.selectedWeapon = 2;
			}
			else
			{
				this.isWeaponBtnsLock = true;
				this.selectBtn.SetActive(false);
				this.purchasePopUp.SetActive(true);
				this.purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "4000";
			}
			if (PlayerPrefs.GetInt("soundstatus") == 1)
			{
				base.audio.PlayOneShot(this.btnClickSound, 2f);
			}
			// Preview index 1 is shown even while the gun is still locked.
			for (int i = 0; i < this.shopItems.Length; i++)
			{
				if (i == 1)
				{
					this.shopItems[i].SetActive(true);
				}
				else
				{
					this.shopItems[i].SetActive(false);
				}
			}
			this.accuracyGunsText.text = "60%";
			this.magzineGunsText.text = "4";
			this.relaodGunsText.text = "15";
		}
	}

	public void onMP5btnClick()
	{
		if (!this.isWeaponBtnsLock)
		{
			this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			// The MP5 uses weaponIndex 4 and selectedWeapon 4, while its preview is shopItems[3]
			// and its lock sits on weaponBtns[2]. The popup price is 6000.
			this.weaponIndex = 4;
			if (PlayerPrefs.GetInt("MP5unlocked") == 1)
			{
				this.selectBtn.SetActive(true);
				MenuController.selectedWeapon = 4;
			}
			else
			{
				this.isWeaponBtnsLock = true;
				this.selectBtn.SetActive(false);
				this.purchasePopUp.SetActive(true);
				this.purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "6000";
			}
			if (PlayerPrefs.GetInt("soundstatus") == 1)
			{
				base.audio.PlayOneShot(this.btnClickSound, 2f);
			}
			for (int i = 0; i < this.shopItems.Length; i++)
			{
				if (i == 3)
				{
					this.shopItems[i].SetActive(true);
				}
				else
				{
					this.shopItems[i].SetActive(false);
				}
			}
			this.accuracyGunsText.text = "80%";
			this.magzineGunsText.text = "5";
			this.relaodGunsText.text = "10";
		}
	}

	public void onShotGunbtnClick()
	{
		if (!this.isWeaponBtnsLock)
		{
			this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			// The shotgun uses weaponIndex 5 and selectedWeapon 5, with preview shopItems[4] and a
			// popup price of 10000.
			this.weaponIndex = 5;
			if (PlayerPrefs.GetInt("ShotGununlocked") == 1)
			{
				this.selectBtn.SetActive(true);
				MenuController.selectedWeapon = 5;
			}
			else
			{
				this.isWeaponBtnsLock = true;
				this.selectBtn.SetActive(false);
				this.purchasePopUp.SetActive(true);
				this.purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "10000";
			}
			if (PlayerPrefs.GetInt("soundstatus") == 1)
			{
				base.audio.PlayOneShot(this.btnClickSound, 2f);
			}
			for (int i = 0; i < this.shopItems.Length; i++)
			{
				if (i == 4)
				{
					this.shopItems[i].SetActive(true);
				}
				else
				{
					this.shopItems[i].SetActive(false);
				}
			}
			this.accuracyGunsText.text = "90%";
			this.magzineGunsText.text = "4";
			this.relaodGunsText.text = "6";
		}
	}

	public void onSinpperGunbtnClick()
	{
		if (!this.isWeaponBtnsLock)
		{
			this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			// The sniper uses weaponIndex 3 but selectedWeapon 6 and preview shopItems[5]. The
			// popup price is 7000.
			this.weaponIndex = 3;
			if (PlayerPrefs.GetInt("SnipperGununlocked") == 1)
			{
				this.selectBtn.SetActive(true);
				MenuController.selectedWeapon = 6;
			}
			else
			{
				this.isWeaponBtnsLock = true;
				this.selectBtn.SetActive(false);
				this.purchasePopUp.SetActive(true);
				this.purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "7000";
			}
			if (PlayerPrefs.GetInt("soundstatus") == 1)
			{
				base.audio.PlayOneShot(this.btnClickSound, 2f);
			}
			for (int i = 0; i < this.shopItems.Length; i++)
			{
				if (i == 5)
				{
					this.shopItems[i].SetActive(true);
				}
				else
				{
					this.shopItems[i].SetActive(false);
				}
			}
			this.accuracyGunsText.text = "100%";
			this.magzineGunsText.text = "3";
			this.relaodGunsText.text = "10";
		}
	}

	public void onM4btnClick()
	{
		if (!this.isWeaponBtnsLock)
		{
			// The M4 uses weaponIndex 2, selectedWeapon 3 and preview shopItems[2]. The lock flag
			// is set last in its branch, with the same effect as in the other buttons.
			this.weaponIndex = 2;
			this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			if (PlayerPrefs.GetInt("M4unlocked") == 1)
			{
				this.selectBtn.SetActive(true);
				MenuController.selectedWeapon = 3;
			}
			else
			{
				this.selectBtn.SetActive(false);
				this.purchasePopUp.SetActive(true);
				this.purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "5000";
				this.isWeaponBtnsLock = true;
			}
			if (PlayerPrefs.GetInt("soundstatus") == 1)
			{
				base.audio.PlayOneShot(this.btnClickSound, 2f);
			}
			for (int i = 0; i < this.shopItems.Length; i++)
			{
				if (i == 2)
				{
					this.shopItems[i].SetActive(true);
				}
				else
				{
					this.shopItems[i].SetActive(false);
				}
			}
			this.accuracyGunsText.text = "70%";
			this.magzineGunsText.text = "5";
			this.relaodGunsText.text = "10";
		}
	}

	public void onPurchasePopUpCrossBtnClick()
	{
		this.purchasePopUp.SetActive(false);
		this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
		// The only place that clears isWeaponBtnsLock, so closing the popup, directly or through
		// onBackFrmStorePanelClick, is what re-enables the weapon buttons.
		this.isWeaponBtnsLock = false;
	}

	public void onPurchasePopUpBuyBtnClick()
	{
		// The branch is picked by weaponIndex. If the key is absent and totalCoins covers the
		// price, it writes the key, hides the lock, selects the gun and deducts the price;
		// otherwise it only shows a red or white message. weaponIndex 0 matches no branch.
		if (this.weaponIndex == 1)
		{
			if (!PlayerPrefs.HasKey("AK47unlocked"))
			{
				// Example: 4500 coins buy the AK47 for 4000 and leave 500. With 3999 coins, NOT
				// ENOUGH COINS shows and nothing is saved.
				if (PlayerPrefs.GetInt("totalCoins") >= 4000)
				{
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
					this.weaponBtns[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
					PlayerPrefs.SetInt("AK47unlocked", 1);
					this.selectBtn.SetActive(true);
					MenuController.selectedWeapon = 2;
					// totalCoins is read again here and the price is deducted after the unlock key
					// is written.
					PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 4000);
				}
				else
				{
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
				}
			}
			else
			{
				// HasKey means any saved value counts as owned.
				this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
				this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
			}
		}
		else if (this.weaponIndex == 2)
		{
			if (!PlayerPrefs.HasKey("M4unlocked"))
			{
				if (PlayerPrefs.GetInt("totalCoins") >= 5000)
				{
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
					this.weaponBtns[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
					PlayerPrefs.SetInt("M4unlocked", 1);
					this.selectBtn.SetActive(true);
					MenuController.selectedWeapon = 3;
					PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 5000);
				}
				else
				{
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
				}
			}
			else
			{
				this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
				this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
			}
		}
		else if (this.weaponIndex == 3)
		{
			if (!PlayerPrefs.HasKey("SnipperGununlocked"))
			{
				// The threshold matches the 7000 that onSinpperGunbtnClick shows in the popup.
				if (PlayerPrefs.GetInt("totalCoins") >= 7000)
				{
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
					this.weaponBtns[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
					PlayerPrefs.SetInt("SnipperGununlocked", 1);
					this.selectBtn.SetActive(true);
					MenuController.selectedWeapon = 6;
					PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 7000);
				}
				else
				{
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
				}
			}
			else
			{
				this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
				this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
			}
		}
		else if (this.weaponIndex == 4)
		{
			if (!PlayerPrefs.HasKey("MP5unlocked"))
			{
				if (PlayerPrefs.GetInt("totalCoins") >= 6000)
				{
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
					this.weaponBtns[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
					PlayerPrefs.SetInt("MP5unlocked", 1);
					this.selectBtn.SetActive(true);
					MenuController.selectedWeapon = 4;
					PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 6000);
				}
				else
				{
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
				}
			}
			else
			{
				this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
				this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
			}
		}
		else if (this.weaponIndex == 5)
		{
			if (!PlayerPrefs.HasKey("ShotGununlocked"))
			{
				// The comparison is >=, so exactly 10000 coins are enough and leave 0.
				if (PlayerPrefs.GetInt("totalCoins") >= 10000)
				{
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
					this.weaponBtns[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
					PlayerPrefs.SetInt("ShotGununlocked", 1);
					this.selectBtn.SetActive(true);
					MenuController.selectedWeapon = 5;
					PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 10000);
				}
				else
				{
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
					this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
				}
			}
			else
			{
				this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
				this.purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
			}
		}
	}

	public void onCashBtnClick()
	{
	}
}
