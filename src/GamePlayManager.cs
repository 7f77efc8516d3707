/*
 * Runs one mission scene. Start resets the static flags that other scripts share, sets the kill
 * target for the current level and equips the weapon chosen in the menu. Each frame, Update then
 * refreshes the HUD (coins, kills, ammo, health sprites, reload and weapon-change prompts),
 * handles pause through touch or Escape, and watches for death, running out of ammo or reaching
 * the kill target. Success and failure run through chained Invoke delays: a flag is set after 2 s,
 * a dialog opens 0.85 s after that, and 0.1 s later timeScale drops to 0. Store and button
 * handlers only set fields such as isWeaponSelection or isWeaponBtnsLock, which Update acts on in
 * the next frame. Coins, unlocks, sound settings and mission activation are kept in PlayerPrefs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;



public class GamePlayManager : MonoBehaviour
{
   
	/// <summary>
	/// Static, so it survives scene loads; Start and the menu, next and restart handlers reset it.
	/// While true and no mission has ended, Update locks input and shows pause ads once per pause.
	/// </summary>
	public static bool isGamePause = false;

	public GameObject mainPanel;
	public GameObject pausePanel;
	public GameObject missionCompletePanel;
	public GameObject missionFailedPanel;
	/// <summary>
	/// Not set directly by the death check. missionfailed sets it 2 s later, and from then on
	/// Update hides the HUD and schedules the failure dialog.
	/// </summary>
	public static bool isMissionFailed;
	/// <summary>
	/// Set by the delayed missionComplete. The completion block in Update also writes it again on
	/// every frame it runs.
	/// </summary>
	public static bool isMissionComplete;
	public GameObject healthbar;
	public bool areControlsAllowedd;
	/// <summary>
	/// Start sets this and TotalNoOfEnemies to the same level target. Update only displays them as
	/// "killed / total"; being public static, other scripts can change this value.
	/// </summary>
	public static int NoOfEnemiesKilled;
	private int TotalNoOfEnemies;
	public GameObject llf;
	/// <summary>
	/// Latch so the fade prefab (llf) is instantiated only once, on either the death path or the
	/// completion path.
	/// </summary>
	private bool isFadeIn;
	/// <summary>
	/// Holds the instantiated fade object so that MissionCompleteDialog can destroy it when the
	/// dialog appears.
	/// </summary>
	private GameObject fadeIn;
	public GameObject textOutOfAmmo;
	public GameObject enemiesKilledText;
	public PlayerWeapons playerWeaponsScript;
	public FPSPlayer fpsp;
	public static bool zoomActive;
	/// <summary>
	/// Latched true once the chosen weapon and the slot 2 weapon are both empty. Only Start, the
	/// menu handler and the restart handler clear it, so the failure path keeps running every frame
	/// after that.
	/// </summary>
	private bool outOfAmmos;
	public static bool isReloadGun;
	public bool isGameRunningStatus = true;
	/// <summary>
	/// Given as fractions of the screen; Start converts it once to pixels. On a 1920x1080 screen it
	/// becomes x 0, y 0, width 172.8, height 118.8.
	/// </summary>
	public Rect pauseRect =new Rect (0, 0, 0.09f, 0.11f);
	/// <summary>
	/// Converted the same way. On 1920x1080 this is x 215.04, y 0, width 96, height 118.8.
	/// </summary>
	public Rect healthRect = new Rect (0.112f, 0f, 0.05f, 0.11f);
	/// <summary>
	/// Latches that limit ad calls to one per pause, per death and per completion. Only the pause
	/// latch is cleared, on resume.
	/// </summary>
	private bool isPauseAds;
	private bool isDeathAds;
	private bool isCompleteAds;
	public GameObject callUnityAdScript;
	private bool testingFpsScript;
	public Text bulletsLefttext;
	public GameObject[] playerHealthSprites;
	public GameObject[] weaponsBtns;
	public GameObject currenthealth;
	private float health;

	public GameObject currentlevelText;
	public GameObject reloadGunText;
	public GameObject enemieswave1;
	public AudioClip btnClickSound;
	public GameObject guiControls;
	public GameObject guiControlsbtns;
	public GameObject[] fbBanners;
	public GameObject[] crouchBtns;
	public GameObject gunchangerBtn;
	/// <summary>
	/// Real time of the last swap for each banner pair: fbBanners 0/1, 2/3 and 4/5.
	/// </summary>
	private float tempTimeForBannerPause;
	private float tempTimeForBannerComplete;
	private float tempTimeForBannerFialed;
	public static bool isNextMission;
	public static bool isShop;
	private GameObject crossHair;
	public GameObject healthpurchaseBtn;
	public GameObject healthpurhaseText;
	public GameObject shopBtn;
	public GameObject coinsDeducted;
	private bool isAddCash;
	public Text currentCoins;
	public GameObject[] weaponBtns;
	public Text relaodGunsText;
	public Text magzineGunsText;
	public Text accuracyGunsText;
	public GameObject selectBtn;
	public GameObject purchasePopUp;
	/// <summary>
	/// Shop item that the purchase popup acts on: 0 M1911, 1 AK47, 2 M4, 3 sniper, 4 MP5, 5
	/// shotgun. These codes differ from the MenuController.selectedWeapon values.
	/// </summary>
	private int weaponIndex ;
	public GameObject coinsBarText;
	private Text coinsBar_Text;
	/// <summary>
	/// While true, every shop weapon button ignores clicks. A locked weapon's button sets it when
	/// it opens the purchase popup, and only the popup's cross button clears it.
	/// </summary>
	private bool isWeaponBtnsLock;
	public GameObject[] shopItems;
	public GameObject storePanel;
	public GameObject reloadObject;
	public GameObject reloadBtn;
	public GameObject reloadBtnArrow;
	public GameObject ChangeWeapon;
	/// <summary>
	/// Set false by OnselectBtnClick to ask Update to re-equip from MenuController.selectedWeapon.
	/// Update sets it back to true after doing so.
	/// </summary>
	private bool isWeaponSelection= true;
	public static bool isStore ;
	/// <summary>
	/// Once true, Update hides the ChangeWeapon prompt every frame and stops re-showing it.
	/// OnShopBtnClick sets it while the prompt is visible, and both gun changer handlers set it;
	/// only Start clears it.
	/// </summary>
	private bool waringCheckForChangeWeapon;
	/// <summary>
	/// Blocks the Escape pause for the first 2 s after Start, until the StartUpPause Invoke clears
	/// it.
	/// </summary>
	private bool isStartUpPause=true;
	private bool isHealthPurchase;
	public AudioSource[] enemy_audios;
	
	//enbale Enemy audios

	void enable_E_Audios()
	{
		// GetInt returns 0 for a missing key, so a fresh install counts as sound off and the enemy
		// sources keep their scene mute state.
		if(PlayerPrefs.GetInt("soundstatus")==0)
		{
			return;
		}

		foreach (AudioSource enemyAudio in enemy_audios) {
			
			// Unity's object bool check skips unassigned or destroyed entries in the array.
			if(enemyAudio)
			{
				enemyAudio.mute=false;
				
			}
			
			
		}
	}
	
	void Start ()
	{
		// timeScale is engine-wide and persists across scene loads, so a scene entered after a
		// frozen dialog must start running again.
		Time.timeScale = 1;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// enable all enemy audios
		enable_E_Audios ();
        // coinsBar_Text is cached only when the object is assigned in the inspector.
        if (coinsBarText) {
			coinsBar_Text =coinsBarText.GetComponent<Text>();
		}
		isStartUpPause = true;
		// Escape cannot pause during the first 2 s; see isStartUpPause.
		Invoke ("StartUpPause",2f);
		isWeaponSelection = true;
		isStore = false;
		waringCheckForChangeWeapon = false;
		// Converts the inspector fractions to pixels once, using the screen size at Start. A later
		// change in resolution does not rescale these rects.
		pauseRect = new Rect (pauseRect.x * Screen.width,pauseRect.y * Screen.height,pauseRect.width * Screen.width,pauseRect.height * Screen.height);
		healthRect = new Rect( healthRect.x * Screen.width,healthRect.y * Screen.height,healthRect.width * Screen.width,healthRect.height * Screen.height);
		isGamePause = false;
		isDeathAds = false;
		isCompleteAds = false;
		isFadeIn = false;
		isGameRunningStatus = true;
		isMissionComplete = false;
		isMissionFailed = false;
		isPauseAds = false;
		isAddCash = false;
		// These static wave indices are reset to -1 here and on every scene exit, because static
		// values carry over between scene loads.
		GroundEnemiesActivation.GroundEnemiesIndex = -1;
		GroundEnemiesActivation.GroundEnemiesIndexwave2 = -1;
		isNextMission = false;
		isShop = false;          
		// Both counters start at the level's target. Level values outside 1–6 leave them at their
		// previous values: NoOfEnemiesKilled keeps its static value and TotalNoOfEnemies stays 0.
		if (MenuController.CurrentLevel == 1)
		{
			NoOfEnemiesKilled = GameConstants.TARGET_KILLS_MISSION_LEVEL_1;
			TotalNoOfEnemies=GameConstants.TARGET_KILLS_MISSION_LEVEL_1;
		}
		else if (MenuController.CurrentLevel == 2)
		{
			NoOfEnemiesKilled = GameConstants.TARGET_KILLS_MISSION_LEVEL_2;
			TotalNoOfEnemies=GameConstants.TARGET_KILLS_MISSION_LEVEL_2;
		}
		else if (MenuController.CurrentLevel == 3)
		{
           
			NoOfEnemiesKilled = GameConstants.TARGET_KILLS_MISSION_LEVEL_3;
			TotalNoOfEnemies=GameConstants.TARGET_KILLS_MISSION_LEVEL_3;
		}
		else if (MenuController.CurrentLevel == 4)
		{
		
			NoOfEnemiesKilled = GameConstants.TARGET_KILLS_MISSION_LEVEL_4;
			TotalNoOfEnemies=GameConstants.TARGET_KILLS_MISSION_LEVEL_4;
		}
		else if (MenuController.CurrentLevel == 5)
		{
			NoOfEnemiesKilled = GameConstants.TARGET_KILLS_MISSION_LEVEL_5;
			TotalNoOfEnemies=GameConstants.TARGET_KILLS_MISSION_LEVEL_5;
		}
		else if (MenuController.CurrentLevel == 6)
		{
			NoOfEnemiesKilled = GameConstants.TARGET_KILLS_MISSION_LEVEL_6;
			TotalNoOfEnemies=GameConstants.TARGET_KILLS_MISSION_LEVEL_6;
		}

		// enable first enemy wave after some time 		
		Invoke("enemieswave1act",3f);
		// Music plays only when musicstatus is exactly 1; a missing key reads as 0 and stops it.
		if (PlayerPrefs.GetInt ("musicstatus") == 1)
		{
			audio.Play();
		}
		else
		{
			audio.Stop();
		}
		currentlevelText.GetComponent<Text> ().text =""+ MenuController.CurrentLevel;
		// this variable is for zoom script
		zoomActive = false;
		// script variable for no ammo
		outOfAmmos=false;
		// The second-wave flag is cleared, since the static value may remain from an earlier run.
		PlayerMovement.isEnemyScndWave = false;

		// check for the weapon selected 
		if (MenuController.selectedWeapon == 2) {
			playerWeaponsScript.weaponOrder [6].gameObject.GetComponent<WeaponBehavior> ().haveWeapon = true;
			StartCoroutine (playerWeaponsScript.SelectWeapon (6));
			gunchangerBtn.SetActive(true);
		} else if (MenuController.selectedWeapon == 3) {
			playerWeaponsScript.weaponOrder [3].gameObject.GetComponent<WeaponBehavior> ().haveWeapon = true;
			StartCoroutine (playerWeaponsScript.SelectWeapon (3));
			gunchangerBtn.SetActive(true);
		} else if (MenuController.selectedWeapon == 4) {
			playerWeaponsScript.weaponOrder [5].gameObject.GetComponent<WeaponBehavior> ().haveWeapon = true;
			StartCoroutine (playerWeaponsScript.SelectWeapon (5));
			gunchangerBtn.SetActive(true);
		} else if (MenuController.selectedWeapon == 5) {
			playerWeaponsScript.weaponOrder [4].gameObject.GetComponent<WeaponBehavior> ().haveWeapon = true;
			StartCoroutine (playerWeaponsScript.SelectWeapon (4));
			gunchangerBtn.SetActive(true);
		} else if (MenuController.selectedWeapon == 6) {
			playerWeaponsScript.weaponOrder [8].gameObject.GetComponent<WeaponBehavior> ().haveWeapon = true;
			StartCoroutine (playerWeaponsScript.SelectWeapon (8));
			gunchangerBtn.SetActive(true);
		}

		// The three ad calls at the end keep gameplay free of banners; the empty hide stubs do
		// nothing.
		shopBtn.GetComponent<Animator> ().SetBool ("shopbtnActive",true);
		crossHair  = GameObject.FindGameObjectWithTag("crosshair");
		hide_banner ();
		hide_intestitial ();
		hide_heyzap_med ();
	}
	void StartUpPause()
	{
		isStartUpPause = false;

	}
	void hide_banner()
	{
		AdsManager.Instance.HideBanner ();
	}
	/// <summary>
	/// Banner and the interstitial ads below are skipped once the RemoveAds key exists, whatever
	/// value it holds.
	/// </summary>
	void show_banner()
	{
		if(!PlayerPrefs.HasKey("RemoveAds"))
		{
			AdsManager.Instance.ShowBannerAtTop ();
		}
	}
	void show_UnityOR_Aplovin()
	{
		if (!PlayerPrefs.HasKey ("RemoveAds"))
		{
            AdsManager.Instance.ShowUnityApplovin_Admob();
		}
	}
	void hide_intestitial()
	{
	}
	void heyzap_appLovin()
	{
		if(!PlayerPrefs.HasKey("RemoveAds"))
		{
            AdsManager.Instance.ShowHeyzapp_applovin();


		}
	}
	void hide_heyzap_med()
	{
	}



	/// <summary>
	/// Runs once per frame: pause and ads, weapon re-equip, lock icons, touch pause, HUD text,
	/// Escape handling, weapon buttons and reload, out-of-ammo checks, health and failure, kill
	/// target and completion, then the ammo text.
	/// </summary>
	void Update ()
	{


		// isPauseAds makes the ad and banner calls fire once per pause. Resuming clears it, so the
		// next pause shows ads again.
		if (isGamePause && !isMissionFailed && !isMissionComplete ) 
		{
			InputControl.lockControls=true;
			if(!isPauseAds)
			{
				isPauseAds = true;
				delayads();
				show_banner();
			}
		}




		coinsBar_Text.text =""+PlayerPrefs.GetInt("totalCoins");

	#region wapons Btns

		// Runs only after OnselectBtnClick clears isWeaponSelection. It grants the chosen slot,
		// revokes the other four shop slots, switches weapons with the coroutine and latches the
		// flag. Example: choosing 4 grants slot 5 and revokes slots 6, 3, 4 and 8.
		if(MenuController.selectedWeapon==2 && ! isWeaponSelection)
		{
			playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().haveWeapon=true;
			playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			StartCoroutine (playerWeaponsScript.SelectWeapon (6));
			gunchangerBtn.SetActive(true);
			isWeaponSelection =true;
		}
		else if(MenuController.selectedWeapon==3 && ! isWeaponSelection)
		{
			playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().haveWeapon=true;
			playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			StartCoroutine (playerWeaponsScript.SelectWeapon (3));
			gunchangerBtn.SetActive(true);
			isWeaponSelection =true;
		}
		else if(MenuController.selectedWeapon==4 && ! isWeaponSelection)
		{
			playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().haveWeapon=true;
			playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			StartCoroutine (playerWeaponsScript.SelectWeapon (5));
			gunchangerBtn.SetActive(true);
			isWeaponSelection =true;
		}
		else if(MenuController.selectedWeapon==5 && ! isWeaponSelection)
		{
			playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().haveWeapon=true;
			playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			StartCoroutine (playerWeaponsScript.SelectWeapon (4));
			gunchangerBtn.SetActive(true);
			isWeaponSelection =true;
		}
		else if(MenuController.selectedWeapon==6 && ! isWeaponSelection)
		{
			playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().haveWeapon=true;
			playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			StartCoroutine (playerWeaponsScript.SelectWeapon (8));
			gunchangerBtn.SetActive(true);
			isWeaponSelection =true;
		}
		else if(MenuController.selectedWeapon==1 && ! isWeaponSelection)
		{
			playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().haveWeapon=false;
			playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon=true;
			StartCoroutine (playerWeaponsScript.SelectWeapon (2));
			gunchangerBtn.SetActive(false);
			isWeaponSelection =true;
		}
		// Unlock icons are hidden each frame for any weapon whose PlayerPrefs key exists. This
		// keeps the store in step with purchases.
		if(PlayerPrefs.HasKey("AK47unlocked"))
		{
			weaponBtns[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
		}
		if(PlayerPrefs.HasKey("M4unlocked"))
		{
			weaponBtns[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
		}
		if(PlayerPrefs.HasKey("SnipperGununlocked"))
		{
			weaponBtns[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
		}
		if(PlayerPrefs.HasKey("MP5unlocked"))
		{
			weaponBtns[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
		}
		if(PlayerPrefs.HasKey("ShotGununlocked"))
		{
			weaponBtns[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
		}
#endregion
	#region pause And health Btn1
		// Touch positions have a bottom-left origin, while the GUI-style rects are measured from
		// the top-left. Flipping y makes the Contains test line up: a touch at y 1000 on a 1080
		// screen is tested as y 80.
		foreach (Touch touch in Input.touches)
		{
			
			Vector2 position = touch.position;
			
			position.y = Screen.height - position.y;
			
			
			
			// A touch inside the pause corner pauses only when input is unlocked and the game is
			// not already paused, so held touches do not re-trigger it.
			if(pauseRect.Contains(position) && !InputControl.lockControls && !isGamePause)
			{
				onPauseBtnClick();
			}
			if(healthRect.Contains(position) && !InputControl.lockControls)
			{
				
			}
			
			
		}
		#endregion

		currentCoins.GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("totalCoins");

		crossHair.GetComponent<GUITexture> ().color = Color.red;

		// Each of the three banner pairs is rotated every frame, whether or not its panel is
		// showing.
		bannerChangePause ();
		bannerChangeComplete ();
		bannerChangeFailed ();

		// Example: with NoOfEnemiesKilled 4 and TotalNoOfEnemies 10 this shows "4 / 10".
		enemiesKilledText.GetComponent<Text> ().text = "" + NoOfEnemiesKilled + " / " + TotalNoOfEnemies;

		// Escape handling is disabled once a mission has failed or completed. Within it, Escape
		// pauses, resumes, closes the store or closes the purchase popup, depending on which
		// panels are active.
		if (!isMissionFailed && !isMissionComplete) {
			// timeScale drops to 0 only 0.2 s later through the timescale Invoke, so the game
			// keeps running for that moment after the pause panel appears.
			if (Input.GetKeyDown (KeyCode.Escape) && !isGamePause && ! storePanel.activeInHierarchy && !isStartUpPause) {
				pausePanel.SetActive (true);
				mainPanel.SetActive (false);
				isGameRunningStatus = false;
				isGamePause = true;
				crossHair.SetActive(false);
				audio.Pause ();
				shopBtn.GetComponent<Animator> ().SetBool ("shopbtnActive",false);
				Invoke ("timescale", 0.2f);
				reloadObject.GetComponent<Animator>().SetBool("ReloadActive",true);
				
			}
			
			else if (Input.GetKeyDown (KeyCode.Escape) && isGamePause && !storePanel.activeInHierarchy && !isStartUpPause) {
				// A quick pause-resume cancels the pending 0.2 s freeze, so the game does not stay
				// frozen; timeScale is restored at once.
				CancelInvoke ("timescale");
				Time.timeScale =  1;
				// timescale1 sets timeScale to 1 again after 0.21 s.
				Invoke ("timescale1",0.21f);
				pausePanel.SetActive (false);
				// When PlayerMovement reports the reload text state, the main panel stays hidden
				// and controls stay locked after resuming.
				if (!PlayerMovement.isReloadGunText)
				{
					mainPanel.SetActive (true);
					InputControl.lockControls = false;
				}
				else
				{
					mainPanel.SetActive (false);
				}
				
				crossHair.SetActive(true);
				isGamePause = false;
				isGameRunningStatus = true;
				shopBtn.GetComponent<Animator> ().SetBool ("shopbtnActive",true);
				
				if (PlayerPrefs.GetInt ("musicstatus") == 1)
				{
					audio.Play ();
				}
				if (PlayerPrefs.GetInt ("soundstatus") == 1)
				{
					// Re-enables the AudioSource on the object tagged soundManager.
					// FindGameObjectWithTag is called on every resume.
					GameObject.FindGameObjectWithTag("soundManager").GetComponent<AudioSource>().enabled=true;
				}
				reloadObject.GetComponent<Animator>().SetBool("ReloadActive",false);
				isPauseAds = false;
				hide_banner();
				hide_heyzap_med();

				
			}

			// Escape closes the store only when no purchase popup is open. With a popup open, the
			// next check closes just the popup.
			if(Input.GetKeyDown(KeyCode.Escape) && storePanel.activeInHierarchy  && !purchasePopUp.activeInHierarchy)
			{
				backFromStorePanel();
				InputControl.lockControls = false;
			}
			if(Input.GetKeyDown(KeyCode.Escape) && purchasePopUp.activeInHierarchy)
			{
				onPurchasePopUpCrossBtnClick ();
				
			}

		}
		// render weapons
		
	if (playerWeaponsScript.currentWeapon == 2)
	{
		// Shows the one HUD weapon button for the current slot: slot 2→button 0, 3→2, 5→3, 6→1,
		// 4→4, 8→5. Each slot also sets the reload prompt from that weapon's rounds.
		weaponsBtns[0].SetActive(true);	
		weaponsBtns[1].SetActive(false);	
		weaponsBtns[2].SetActive(false);
		weaponsBtns[3].SetActive(false);
		weaponsBtns[4].SetActive(false);
		weaponsBtns[5].SetActive(false);
		// Reload is due when the magazine is empty but reserve ammo remains. Example: bulletsLeft
		// 0 and ammo 30 set isReloadGun; bulletsLeft 0 and ammo 0 clear it and hide the prompt.
		if (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft <= 0 && playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo > 0 )
		{
			isReloadGun = true;
			if (!PlayerMovement.isReloadGunText)
			{
			reloadGunText.SetActive(true);
			}
		}
		else
		{
			isReloadGun = false;
			reloadGunText.SetActive(false);
		}
	}
	else if (playerWeaponsScript.currentWeapon == 3)
	{
		weaponsBtns[2].SetActive(true);
		weaponsBtns[0].SetActive(false);	
		weaponsBtns[3].SetActive(false);
		weaponsBtns[1].SetActive(false);
		weaponsBtns[4].SetActive(false);
		weaponsBtns[5].SetActive(false);
		if (playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().bulletsLeft <= 0 && playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().ammo > 0)
		{
			isReloadGun = true;
			if (!PlayerMovement.isReloadGunText)
			{
			reloadGunText.SetActive(true);
			}
		}
		else
		{
			isReloadGun = false;
			reloadGunText.SetActive(false);
		}
	}
	else if (playerWeaponsScript.currentWeapon == 5)
	{
		weaponsBtns[3].SetActive(true);
		weaponsBtns[0].SetActive(false);	
		weaponsBtns[1].SetActive(false);
		weaponsBtns[2].SetActive(false);
		weaponsBtns[4].SetActive(false);
		weaponsBtns[5].SetActive(false);
		if (playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().bulletsLeft <= 0 && playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().ammo > 0)
		{
			isReloadGun = true;
			if (!PlayerMovement.isReloadGunText)
			{
			reloadGunText.SetActive(true);
			}
		}
		else
		{
			isReloadGun = false;
			reloadGunText.SetActive(false);
		}
	}
	else if (playerWeaponsScript.currentWeapon == 6)
	{
		weaponsBtns[1].SetActive(true);	
		weaponsBtns[0].SetActive(false);	
		weaponsBtns[2].SetActive(false);
		weaponsBtns[3].SetActive(false);
		weaponsBtns[4].SetActive(false);
		weaponsBtns[5].SetActive(false);

		if (playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().bulletsLeft <= 0 && playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().ammo > 0 )
		{
			isReloadGun = true;
			if (!PlayerMovement.isReloadGunText)
			{
			reloadGunText.SetActive(true);
			}
		}
		else
		{
			isReloadGun = false;
			reloadGunText.SetActive(false);
		}
	}
	else if (playerWeaponsScript.currentWeapon == 4)
	{
		weaponsBtns[1].SetActive(false);
		weaponsBtns[0].SetActive(false);	
		weaponsBtns[2].SetActive(false);
		weaponsBtns[3].SetActive(false);
		weaponsBtns[4].SetActive(true);
		weaponsBtns[5].SetActive(false);
		if (playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().bulletsLeft <= 0 && playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().ammo > 0)
		{
			isReloadGun = true;
			if (!PlayerMovement.isReloadGunText)
			{
			reloadGunText.SetActive(true);
			}
		}
		else
		{
			isReloadGun = false;
			reloadGunText.SetActive(false);
		}
	}
	else if (playerWeaponsScript.currentWeapon == 8)
	{
		weaponsBtns[1].SetActive(false);
		weaponsBtns[0].SetActive(false);	
		weaponsBtns[2].SetActive(false);
		weaponsBtns[3].SetActive(false);
		weaponsBtns[4].SetActive(false);
		weaponsBtns[5].SetActive(true);
		if (playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().bulletsLeft <= 0 && playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().ammo > 0)
		{
			isReloadGun = true;
			if (!PlayerMovement.isReloadGunText)
			{
			reloadGunText.SetActive(true);
			}
		}
		else
		{
			isReloadGun = false;
			reloadGunText.SetActive(false);
		}
	}
		// A due reload crouches the player through FPSRigidBodyWalker, unless PlayerMovement's
		// reload-text flag is set, and animates the reload buttons. Otherwise it stands the player
		// up and stops those animators, every frame.
		if (isReloadGun)
		{
			if (!PlayerMovement.isReloadGunText)
			{
				fpsp.GetComponent<FPSRigidBodyWalker>().crouched =true;
			}
			reloadBtn.GetComponent<Animator> ().enabled = true;
			reloadBtnArrow.GetComponent<Animator> ().enabled = true;
		} 
		else
		{
			reloadBtn.GetComponent<Animator> ().enabled =false;
			reloadBtnArrow.GetComponent<Animator> ().enabled = false;
			fpsp.GetComponent<FPSRigidBodyWalker>().crouched =false;
		}
		// The reload buttons show only during normal play; pause, either mission end or the
		// reload-text state hides them.
		if (!PlayerMovement.isReloadGunText && !isGamePause && !isMissionFailed && !isMissionComplete)
		{
			reloadBtn.SetActive (true);
			reloadBtnArrow.SetActive (true);
			reloadObject.GetComponent<Animator>().SetBool("ReloadActive",false);
		} else {
			reloadBtn.SetActive (false);
			reloadBtnArrow.SetActive (false);
			reloadObject.GetComponent<Animator>().SetBool("ReloadActive",true);
		}
		// Once the warning latch is set, the ChangeWeapon prompt is forced off every frame,
		// overriding the checks below.
		if (waringCheckForChangeWeapon) 
		{
			ChangeWeapon.SetActive(false);
			gunchangerBtn.GetComponent<Animator>().enabled = false;
		}
	// change weapons at 0 ammo
		if (MenuController.selectedWeapon == 2)
		{
			// For shop weapon choices, the game counts as out of ammo only when the chosen slot
			// and slot 2 together have no reserve and no loaded rounds. Example: slot 6 at 0/0 and
			// slot 2 with 20 reserve is not out, so the ChangeWeapon prompt appears instead.
			if ((playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().ammo + playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0) && (playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().bulletsLeft + playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0))
			{
				outOfAmmos= true;
			}
			else if (!waringCheckForChangeWeapon)
			{
			if (playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
			{
				ChangeWeapon.SetActive(true);
				gunchangerBtn.GetComponent<Animator>().enabled = true;
			}

			else if  (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
			{
				ChangeWeapon.SetActive(true);
				gunchangerBtn.GetComponent<Animator>().enabled = true;
			}
			}
		}
		
		else if (MenuController.selectedWeapon == 3)
		{
			if ((playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().ammo + playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0) && (playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().bulletsLeft+ playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0))
			{
				outOfAmmos= true;
			}
			else if (!waringCheckForChangeWeapon)
			{
				
			if (playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
			{
				ChangeWeapon.SetActive(true);
				gunchangerBtn.GetComponent<Animator>().enabled = true;
			}

			else if (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
			{
				ChangeWeapon.SetActive(true);
				gunchangerBtn.GetComponent<Animator>().enabled = true;
			}
			}
		}

		else if (MenuController.selectedWeapon == 4)
		{
			if ((playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().ammo + playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0) && (playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().bulletsLeft+ playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0))
			{
				outOfAmmos= true;
			}
			else if (!waringCheckForChangeWeapon)
			{
			if (playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
			{
				ChangeWeapon.SetActive(true);
				gunchangerBtn.GetComponent<Animator>().enabled = true;
			}

			else if  (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
			{
				ChangeWeapon.SetActive(true);
				gunchangerBtn.GetComponent<Animator>().enabled = true;
			}
			}
		}

		else if (MenuController.selectedWeapon == 5)
		{
			if ((playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().ammo+ playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0) && (playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().bulletsLeft+ playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0))
			{
				outOfAmmos= true;
			}
			else if (!waringCheckForChangeWeapon)
			{
			if (playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
			{
				ChangeWeapon.SetActive(true);
				gunchangerBtn.GetComponent<Animator>().enabled = true;
			}

			else if  (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
			{
				ChangeWeapon.SetActive(true);
				gunchangerBtn.GetComponent<Animator>().enabled = true;
			}
			}
			
		}

		else if (MenuController.selectedWeapon == 6)
		{
			if ((playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().ammo + playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0) && (playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().bulletsLeft+ playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0))
			{
				outOfAmmos= true;
			}
			else if (!waringCheckForChangeWeapon)
			{
				
			if (playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
			{
				ChangeWeapon.SetActive(true);
				gunchangerBtn.GetComponent<Animator>().enabled = true;
			}

			else if  (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
			{
				ChangeWeapon.SetActive(true);
				gunchangerBtn.GetComponent<Animator>().enabled = true;
			}
			}
		}
		else if(playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
		{
			// For choice 1, or any other value, only slot 2 is checked.
			outOfAmmos = true;
		}

		
		// hitPoints is read as a float and drives both the health sprites and the health purchase
		// animator at the end of Update.
		health = fpsp.GetComponent<FPSPlayer> ().hitPoints;
		
		// Shows one health sprite by integer hundreds of hitPoints. Example: 350 → (int)350 / 100
		// = 3, so playerHealthSprites[3] is shown and the others are hidden.
		if (health > 0 && !outOfAmmos && !isMissionComplete)
		{
			foreach (GameObject sprite in playerHealthSprites)
			{
				
				if (sprite == playerHealthSprites[(int)health / 100].gameObject)
				{
					sprite.SetActive(true);	
				} else
				{
					sprite.SetActive(false);	
				}
				
			}
        } else
		{
			// Entered on death or out of ammo. It runs every frame from then on, so
			// Invoke("missionfailed") is queued again each frame; this only re-sets the flag.
			healthbar.SetActive(false);	
			if (outOfAmmos)
			{
				textOutOfAmmo.GetComponent<Text> ().text = "OUT OF AMMO";
			}
			else
			{
			textOutOfAmmo.GetComponent<Text> ().text = "YOU DIED";
			}

			textOutOfAmmo.SetActive(true);	
			// Failure runs in stages: the message now, isMissionFailed after 2 s, then the dialog
			// 0.85 s after Update sees the flag.
			Invoke("missionfailed" , 2f);
			// disable weapons
			playerWeaponsScript.gameObject.SetActive(false);
			// Weapons are disabled by deactivating the PlayerWeapons object. The control animators
			// are enabled through a zero-delay Invoke, so they take effect on a later frame.
			Invoke ("animatorcontrols", 0f);
			guiControls.GetComponent<Animator>().SetBool("conrolsactive",true);
			guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv",true);
			shopBtn.GetComponent<Animator>().SetBool("shopbtnActive",false);
			reloadObject.GetComponent<Animator>().SetBool("ReloadActive",true);
			reloadGunText.SetActive(false);
			InputControl.lockControls = true;
			// The fade prefab is created once, on whichever ending reaches this first.
			if (!isFadeIn)
			{
				fadeIn = Instantiate (llf, transform.position, transform.rotation) as GameObject;
				fadeIn.GetComponent<LevelLoadFade>().FadeAndLoadLevel(Color.black, 5f, false);
				isFadeIn=true;
			}
		}
		
		// Repeats every frame while failed, so MissionFailedDialog is invoked many times. Its ad
		// calls are latched by isDeathAds.
		if (isMissionFailed)
		{
			mainPanel.SetActive(false);
			audio.Pause();
			isGameRunningStatus=false;
			Invoke("MissionFailedDialog" ,0.85f );

			
		}
		// on reaching enemy count
		if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_1  && MenuController.CurrentLevel == 1)
		{
			// The kill target is compared with WeaponBehavior.enemiesKillCounter, not with
			// NoOfEnemiesKilled. An exact match is needed, so a counter that jumps past the target
			// never completes the level.
			textOutOfAmmo.GetComponent<Text> ().text = "WELLDONE";
			textOutOfAmmo.SetActive(true);	
			Invoke("missionComplete" , 2f);
			Invoke ("animatorcontrols", 0f);
			guiControls.GetComponent<Animator>().SetBool("conrolsactive",true);
			guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv",true);
			shopBtn.GetComponent<Animator>().SetBool("shopbtnActive",false);
			reloadObject.GetComponent<Animator>().SetBool("ReloadActive",true);
			reloadGunText.SetActive(false);
			InputControl.lockControls = true;
		}
		// Levels 1 to 5 show "WELLDONE" and set the complete flag after 2 s. Only levels 1 to 4
		// also invoke animatorcontrols.
		if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_2 && MenuController.CurrentLevel == 2)
		{
			textOutOfAmmo.GetComponent<Text> ().text = "WELLDONE";
			textOutOfAmmo.SetActive(true);	
			Invoke("missionComplete" , 2f);
			Invoke ("animatorcontrols", 0f);
			guiControls.GetComponent<Animator>().SetBool("conrolsactive",true);
			guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv",true);
			shopBtn.GetComponent<Animator>().SetBool("shopbtnActive",false);
			reloadObject.GetComponent<Animator>().SetBool("ReloadActive",true);
			reloadGunText.SetActive(false);
			InputControl.lockControls = true;
		}
		else if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_3 && MenuController.CurrentLevel == 3)
		{
			textOutOfAmmo.GetComponent<Text> ().text = "WELLDONE";
			textOutOfAmmo.SetActive(true);	
			Invoke("missionComplete" , 2f);
			Invoke ("animatorcontrols", 0f);
			guiControls.GetComponent<Animator>().SetBool("conrolsactive",true);
			guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv",true);
			shopBtn.GetComponent<Animator>().SetBool("shopbtnActive",false);
			reloadObject.GetComponent<Animator>().SetBool("ReloadActive",true);
			reloadGunText.SetActive(false);
			InputControl.lockControls = true;
		}
		else if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_4 && MenuController.CurrentLevel == 4)
		{
			textOutOfAmmo.GetComponent<Text> ().text = "WELLDONE";
			textOutOfAmmo.SetActive(true);	
			Invoke("missionComplete" , 2f);
			Invoke ("animatorcontrols", 0f);
			guiControls.GetComponent<Animator>().SetBool("conrolsactive",true);
			guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv",true);
			shopBtn.GetComponent<Animator>().SetBool("shopbtnActive",false);
			reloadObject.GetComponent<Animator>().SetBool("ReloadActive",true);
			reloadGunText.SetActive(false);
			InputControl.lockControls = true;
		}
		else if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_5 && MenuController.CurrentLevel == 5)
		{
			textOutOfAmmo.GetComponent<Text> ().text = "WELLDONE";
			textOutOfAmmo.SetActive(true);	
			Invoke("missionComplete" , 2f);
			guiControls.GetComponent<Animator>().SetBool("conrolsactive",true);
			guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv",true);
			shopBtn.GetComponent<Animator>().SetBool("shopbtnActive",false);
			reloadObject.GetComponent<Animator>().SetBool("ReloadActive",true);
			reloadGunText.SetActive(false);
			InputControl.lockControls = true;
		}
		else if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_6 && MenuController.CurrentLevel == 6)
		{
			// Level 6 shows a different message and waits 3.5 s before setting the complete flag.
			textOutOfAmmo.GetComponent<Text> ().text = "MORE LEVELS ARE COMING SOON";
			textOutOfAmmo.SetActive(true);	
			Invoke("missionComplete" , 3.5f);

			guiControls.GetComponent<Animator>().SetBool("conrolsactive",true);
			guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv",true);
			shopBtn.GetComponent<Animator>().SetBool("shopbtnActive",false);
			reloadObject.GetComponent<Animator>().SetBool("ReloadActive",true);
			reloadGunText.SetActive(false);
			InputControl.lockControls = true;
		}
		
		// Runs every frame once complete. MissionCompleteDialog is queued each time, and its coin
		// reward is guarded by isAddCash so it is paid only once.
		if (isMissionComplete)
		{
			
			if (!isFadeIn)
			{
				isFadeIn = true;
				fadeIn = Instantiate (llf, transform.position, transform.rotation) as GameObject;
				fadeIn.GetComponent<LevelLoadFade>().FadeAndLoadLevel(Color.black, 5f, false);
				// This fade object is destroyed after 1 s, and MissionCompleteDialog destroys
				// fadeIn again when the dialog opens.
				Destroy(fadeIn,1f);
			}
			
			Invoke("MissionCompleteDialog" , 0.85f);
			isMissionComplete = true;
			mainPanel.SetActive (false);
			audio.Pause();
			isGameRunningStatus = false;
		}
		// Shows magazine / reserve for the current weapon slot. Example: 12 loaded and 60 in
		// reserve shows "12 / 60".
		bulletsLefttext.GetComponent<Text>().text=

				playerWeaponsScript.weaponOrder[playerWeaponsScript.currentWeapon].gameObject.GetComponent<WeaponBehavior>().bulletsLeft + " / " +
			playerWeaponsScript.weaponOrder[playerWeaponsScript.currentWeapon].gameObject.GetComponent<WeaponBehavior>().ammo;
	
		// The buy-health button animates while hitPoints are 200 or less.
		if (health <= 200f )
		{
			healthpurchaseBtn.GetComponent<Animator>().enabled =true;
		}
		else
		{
			healthpurchaseBtn.GetComponent<Animator>().enabled =false;
		}


	}


	/// <summary>
	/// Enables the animators whose bools were set by the death or completion branches.
	/// </summary>
	void animatorcontrols()
	{
		guiControls.GetComponent<Animator>().enabled = true;
		guiControlsbtns.GetComponent<Animator>().enabled = true;
		shopBtn.GetComponent<Animator>().enabled = true;

	}
	/// <summary>
	/// Called once per pause from Update. Unless RemoveAds exists, it logs and asks AdsManager for
	/// an interstitial.
	/// </summary>
	void delayads()
	{
		for (int i = 0; i < 50; i++) 
		{
		
		}
		if (!PlayerPrefs.HasKey ("RemoveAds"))
		{
			Debug.Log ("ads");
			AdsManager.Instance.ShowUnityHeyzappApplovin ();
		}
	}

	/// <summary>
	/// Swaps fbBanners 0 and 1 once per real second. realtimeSinceStartup keeps counting while
	/// timeScale is 0, so the banners still rotate in a frozen pause.
	/// </summary>
	void bannerChangePause()
	{
		// Example: at t 5.0 with banner 0 hidden and the last swap at 3.9, banner 0 is shown and
		// the stamp becomes 5.0. The second check then fails because 5.0 + 1 < 5.0 is false. At t
		// 6.01 banner 1 takes over.
		if (!fbBanners [0].activeInHierarchy && tempTimeForBannerPause + 1 < Time.realtimeSinceStartup) 
		{
			fbBanners [1].SetActive (false);
			fbBanners [0].SetActive (true);
			tempTimeForBannerPause = Time.realtimeSinceStartup;
		
		 }
		// While the parent panel is inactive, activeInHierarchy is false for both banners. In that
		// case only the first branch fires, once a second.
		if (!fbBanners [1].activeInHierarchy && tempTimeForBannerPause + 1 < Time.realtimeSinceStartup) 
		{
			fbBanners [0].SetActive (false);
			fbBanners [1].SetActive (true);
			tempTimeForBannerPause = Time.realtimeSinceStartup;
			
		}
		        
	}

	/// <summary>
	/// Same one-second swap for fbBanners 2 and 3 on the completion panel.
	/// </summary>
	void bannerChangeComplete()
	{
		if (!fbBanners [2].activeInHierarchy && tempTimeForBannerComplete + 1 < Time.realtimeSinceStartup)
		{
			fbBanners [3].SetActive (false);
			fbBanners [2].SetActive (true);
			tempTimeForBannerComplete = Time.realtimeSinceStartup;
			
		}
		if (!fbBanners [3].activeInHierarchy && tempTimeForBannerComplete + 1 < Time.realtimeSinceStartup) 
		{
			fbBanners [2].SetActive (false);
			fbBanners [3].SetActive (true);
			tempTimeForBannerComplete = Time.realtimeSinceStartup;
			
		}
	}

	/// <summary>
	/// Same one-second swap for fbBanners 4 and 5 on the failure panel.
	/// </summary>
	void bannerChangeFailed()
	{
		if (!fbBanners [4].activeInHierarchy && tempTimeForBannerFialed + 1 < Time.realtimeSinceStartup)
		{
			fbBanners [5].SetActive (false);
			fbBanners [4].SetActive (true);
			tempTimeForBannerFialed = Time.realtimeSinceStartup;
			
		}
		if (!fbBanners [5].activeInHierarchy && tempTimeForBannerFialed + 1 < Time.realtimeSinceStartup) 
		{
			fbBanners [4].SetActive (false);
			fbBanners [5].SetActive (true);
			tempTimeForBannerFialed = Time.realtimeSinceStartup;
			
		}
	}

	/// <summary>
	/// Opens a fixed web page in the device browser.
	/// </summary>
	public void onFbBtnClick()
	{
		Application.OpenURL ("https://social.example/studio-page");
	}


	/// <summary>
	/// Invoked 3 s after Start to activate the first enemy wave.
	/// </summary>
	void enemieswave1act()
	{
		enemieswave1.SetActive(true);	

	}

	void gamepause()
	{
		isGamePause = true;
	}

	/// <summary>
	/// Target of the delayed Invokes in the kill-target branches. It only sets the flag that
	/// Update's completion block reacts to.
	/// </summary>
	void missionComplete()
	{
		isMissionComplete = true;

	}
	/// <summary>
	/// Called repeatedly through Invoke while the mission is complete. isAddCash and isCompleteAds
	/// keep the coin reward and the ad calls to one each.
	/// </summary>
	void MissionCompleteDialog()
	{


		Destroy (fadeIn,0f);
		missionCompletePanel.SetActive (true);
		crossHair.SetActive (false);
		// Rewards by level: 2000, 3000, 5000, 6000, 7000, 8000 coins. Levels 1 to 5 also set the
		// next mission's activation key to 1. Example: finishing level 3 with 1500 coins leaves
		// 6500 and activates mission 4.
		if (MenuController.CurrentLevel == 1)
		{
			if (!isAddCash)
			{
				PlayerPrefs.SetInt("totalCoins", (PlayerPrefs.GetInt("totalCoins") + 2000) );
				isAddCash = true;
			}
			if (PlayerPrefs.GetInt("Mission2ActivationStatus") != 1)
			{
				PlayerPrefs.SetInt("Mission2ActivationStatus", 1);	
			}


		} 
		else if (MenuController.CurrentLevel == 2)
		{
			if (!isAddCash)
			{
				PlayerPrefs.SetInt("totalCoins", (PlayerPrefs.GetInt("totalCoins") + 3000) );
				isAddCash = true;
			}
			if (PlayerPrefs.GetInt("Mission3ActivationStatus") != 1)
			{
				PlayerPrefs.SetInt("Mission3ActivationStatus", 1);	
			}


		}
		else if (MenuController.CurrentLevel == 3)
		{
			if (!isAddCash)
			{
				PlayerPrefs.SetInt("totalCoins", (PlayerPrefs.GetInt("totalCoins") + 5000) );
				isAddCash = true;
			}
			if (PlayerPrefs.GetInt("Mission4ActivationStatus") != 1)
			{
				PlayerPrefs.SetInt("Mission4ActivationStatus", 1);	
			}
		}
		else if (MenuController.CurrentLevel == 4)
		{
			if (!isAddCash)
			{
				PlayerPrefs.SetInt("totalCoins", (PlayerPrefs.GetInt("totalCoins") + 6000) );
				isAddCash = true;
			}
			if (PlayerPrefs.GetInt("Mission5ActivationStatus") != 1)
			{
				PlayerPrefs.SetInt("Mission5ActivationStatus", 1);	
			}
		}
		else if (MenuController.CurrentLevel == 5)
		{
			if (!isAddCash)
			{
				PlayerPrefs.SetInt("totalCoins", (PlayerPrefs.GetInt("totalCoins") + 7000) );
				isAddCash = true;
			}
			if (PlayerPrefs.GetInt("Mission6ActivationStatus") != 1)
			{
				PlayerPrefs.SetInt("Mission6ActivationStatus", 1);	
			}
		}
		else if (MenuController.CurrentLevel == 6)
		{
			if (!isAddCash)
			{
				PlayerPrefs.SetInt("totalCoins", (PlayerPrefs.GetInt("totalCoins") + 8000) );
				isAddCash = true;
			}
		}
		if (!isCompleteAds)
		{
			isCompleteAds = true;
			show_banner();
			show_UnityOR_Aplovin();
		}

		// The game freezes 0.1 s after the dialog opens.
		Invoke ("timescale", 0.1f);

	}



	/// <summary>
	/// Target of the 2 s Invoke from the death and out-of-ammo branch.
	/// </summary>
	void missionfailed()
	{
		isMissionFailed = true;	
	}

	/// <summary>
	/// Shows the failure panel. Only the first call shows the banner and the interstitial.
	/// </summary>
	void MissionFailedDialog()
	{
		crossHair.SetActive (false);
		missionFailedPanel.SetActive (true);
		if (!isDeathAds)
		{
			show_banner();
		
			isDeathAds = true;
			heyzap_appLovin();
		
		}
		Invoke ("timescale", 0.1f);
	}
	/// <summary>
	/// Both freeze helpers exist as methods so they can be scheduled by name through Invoke and
	/// cancelled with CancelInvoke.
	/// </summary>
	void timescale()
	{
		Time.timeScale = 0;
	}	
	void timescale1()
	{
		Time.timeScale = 1;
	}	

	/// <summary>
	/// Only sets areControlsAllowedd to true.
	/// </summary>
	public void ActivateButtons()
	{
		areControlsAllowedd = true;	
	}
	/// <summary>
	/// Same steps as the Escape pause, except it plays the click sound and does not pause the
	/// reload display through Update's Escape branch. The freeze still follows 0.2 s later.
	/// </summary>
	public void onPauseBtnClick()
	{
		pausePanel.SetActive (true);
		mainPanel.SetActive (false);
		crossHair.SetActive (false);
		isGamePause = true;
		isGameRunningStatus = false;
		audio.Pause ();
		if (PlayerPrefs.GetInt("soundstatus") ==1)
		{
			// PlayOneShot runs right after Pause on the same source, so the click still plays
			// while the music stays paused.
			audio.PlayOneShot(btnClickSound,2f);
		}
		
		reloadObject.GetComponent<Animator>().SetBool("ReloadActive",true);
		shopBtn.GetComponent<Animator> ().SetBool ("shopbtnActive",false);
		Invoke ("timescale", 0.2f);
	}
	/// <summary>
	/// Restores timeScale before loading scene index 1, then clears the statics the next scene
	/// would otherwise inherit.
	/// </summary>
	public void onMenuBtnClick()
	{
		Time.timeScale=1;	
		Invoke ("timescale1", 0.21f);

		Application.LoadLevel (1);
		// enemiesKillCounter is static on WeaponBehavior, so it must be zeroed here or the next
		// mission would start with this run's kills.
		WeaponBehavior.enemiesKillCounter = 0;
		isGamePause = false;
		isMissionFailed = false;
		isMissionComplete = false;
		outOfAmmos = false;
		crossHair.SetActive (true);
		PlayerMovement.isEnemyScndWave = false;

		GroundEnemiesActivation.GroundEnemiesIndex = -1;
		GroundEnemiesActivation.GroundEnemiesIndexwave2 = -1;
		if (PlayerPrefs.GetInt("soundstatus") ==1)
		{
			audio.PlayOneShot(btnClickSound,2f);
		}

		InputControl.lockControls = false;
	}


	/// <summary>
	/// Same as the Escape resume: a pending freeze from a quick pause is cancelled and timeScale
	/// goes back to 1.
	/// </summary>
	public void onResumeBtnClick()
	{
		CancelInvoke ("timescale");
		Time.timeScale =  1;
		Invoke ("timescale1", 0.21f);
		pausePanel.SetActive (false);
		// If PlayerMovement's reload-text flag is set, the main panel stays hidden and input stays
		// locked, matching the Escape resume.
		if (!PlayerMovement.isReloadGunText)
		{
			mainPanel.SetActive (true);
			InputControl.lockControls = false;
		}
		
		
		isGamePause = false;
		isGameRunningStatus = true;
		crossHair.SetActive(true);
		shopBtn.GetComponent<Animator> ().SetBool ("shopbtnActive",true);
		
		if (PlayerPrefs.GetInt ("musicstatus") == 1)
		{
			audio.Play ();
		}
		if (PlayerPrefs.GetInt ("soundstatus") == 1)
		{
			GameObject.FindGameObjectWithTag("soundManager").GetComponent<AudioSource>().enabled=true;
		}
		// This separate soundstatus check plays the click sound after music resumes.
		if (PlayerPrefs.GetInt("soundstatus") ==1)
		{
			audio.PlayOneShot(btnClickSound,2f);
		}
		isPauseAds = false;
		reloadObject.GetComponent<Animator>().SetBool("ReloadActive",false);
		hide_banner();
		hide_heyzap_med();
		
		
	}
	
	/// <summary>
	/// Like the menu handler, it returns to scene index 1 but also sets isNextMission, which
	/// carries over as a static for the loaded scene to read.
	/// </summary>
	public void onNextBtnClick()
	{
		Time.timeScale =  1;
		WeaponBehavior.enemiesKillCounter = 0;
		isGamePause = false;
		isMissionFailed = false;
		isMissionComplete = false;
		crossHair.SetActive(true);
		Application.LoadLevel (1);
		PlayerMovement.isEnemyScndWave = false;
		InputControl.lockControls = false;
		GroundEnemiesActivation.GroundEnemiesIndex = -1;
		GroundEnemiesActivation.GroundEnemiesIndexwave2 = -1;
		isNextMission = true;
		if (PlayerPrefs.GetInt("soundstatus") ==1)
		{
			audio.PlayOneShot(btnClickSound,2f);
		}
	}
	/// <summary>
	/// Reloads the current scene by index after restoring timeScale and clearing the shared
	/// statics, as the menu handler does.
	/// </summary>
	public void onRestartBtnClick()
	{
		Time.timeScale =  1;
		Application.LoadLevel (Application.loadedLevel);
		WeaponBehavior.enemiesKillCounter = 0;
		isGamePause = false;
		isMissionFailed = false;
		isMissionComplete = false;
		outOfAmmos = false;
		crossHair.SetActive(true);
		PlayerMovement.isEnemyScndWave = false;
		InputControl.lockControls = false;
		GroundEnemiesActivation.GroundEnemiesIndex = -1;
		GroundEnemiesActivation.GroundEnemiesIndexwave2 = -1;
		if (PlayerPrefs.GetInt("soundstatus") ==1)
		{
			audio.PlayOneShot(btnClickSound,2f);
		}
	}

	/// <summary>
	/// Costs 1000 coins and sets hitPoints to 1000. Example: 2500 coins become 1500. With less than
	/// 1000 coins, only the red message shows, and both messages hide after 4 s.
	/// </summary>
	public void onBuyHealthBtnClick()
	{
		if (PlayerPrefs.GetInt("totalCoins") >= 1000)
		{
			isHealthPurchase = false;
			if (!isHealthPurchase)
			{
				PlayerPrefs.SetInt("totalCoins", (PlayerPrefs.GetInt("totalCoins") - 1000) );
				isHealthPurchase = true;
			}
			fpsp.GetComponent<FPSPlayer>().hitPoints = 1000;
			healthpurhaseText.SetActive(true);
			healthpurhaseText.GetComponent<Text>().text ="HEALTH RESTORED";
			healthpurhaseText.GetComponent<Text>().color = Color.green;
			coinsDeducted.SetActive(true);
			Invoke("healthhidetext",4f);

		}
		else
		{
			healthpurhaseText.SetActive(true);
			healthpurhaseText.GetComponent<Text>().text ="NOT ENOUGH COINS";
			healthpurhaseText.GetComponent<Text>().color = Color.red;
			Invoke("healthhidetext",4f);
		}
	}

		void healthhidetext()
	{
		healthpurhaseText.SetActive(false);
		coinsDeducted.SetActive(false);
	}

	//only shows store panel , for buy , for enough coins is realtime , not enough coins check happens at buy button

	public void OnShopBtnClick()
	{   

		storePanel.SetActive(true);
		if (PlayerPrefs.GetInt("soundstatus") ==1)
		{
			audio.PlayOneShot(btnClickSound,2f);
		}
		isStore = true;
		InputControl.lockControls = true;
		// Opening the store while the ChangeWeapon prompt is visible sets the warning latch, so
		// the prompt stays hidden afterward.
		if (ChangeWeapon.activeInHierarchy)
		{
			waringCheckForChangeWeapon =true;
		}
	}

	/// <summary>
	/// Closes the store and unlocks input without changing the equipped weapon.
	/// </summary>
	public void backFromStorePanel()
	{
		storePanel.SetActive(false);
		isStore = false;
		InputControl.lockControls = false;
	}
	/// <summary>
	/// Closes the store and clears isWeaponSelection, so the next Update re-equips from
	/// MenuController.selectedWeapon.
	/// </summary>
	public void OnselectBtnClick()
	{
		storePanel.SetActive(false);
		isWeaponSelection =false;
		isStore = false;
		InputControl.lockControls = false;
	}



	/// <summary>
	/// M1911 needs no purchase: it selects choice 1 directly, shows shopItems[0] with its stats and
	/// enables the select button.
	/// </summary>
	public void onM1911btnClick()
	{
		 if (!isWeaponBtnsLock)
		{
			MenuController.selectedWeapon =1;
			weaponIndex =0;
		if (PlayerPrefs.GetInt("soundstatus") ==1)
		{
			audio.PlayOneShot(btnClickSound,2f);
		}
		// Shows only the item at the clicked index and hides the rest of shopItems.
		for (int i = 0; i < shopItems.Length; i++)
		{
			if (i == 0)
			{
				shopItems[i].SetActive(true);
				
			} else
			{
				shopItems[i].SetActive(false);
			}
		}
		
		accuracyGunsText.text ="50%";
		magzineGunsText.text ="10";
		relaodGunsText.text ="10";
		selectBtn.SetActive(true);
		}
	}
	/// <summary>
	/// AK47 is shop code 1 and maps to selectedWeapon 2. If unlocked, it is selected at once.
	/// Otherwise the select button is hidden and the popup opens at 4000, locking the other weapon
	/// buttons.
	/// </summary>
	public void onAK47btnClick()
	{
		 if (!isWeaponBtnsLock)
		{
			// Clears any earlier purchase result so the popup opens with an empty message.
			purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			weaponIndex =1;
			if (PlayerPrefs.GetInt("AK47unlocked") == 1)
			{  
				selectBtn.SetActive (true);
				MenuController.selectedWeapon =2;
			}
			else 
			{
				isWeaponBtnsLock =true;
				selectBtn.SetActive(false);
				purchasePopUp.SetActive(true);
				purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "4000";
			}
		if (PlayerPrefs.GetInt("soundstatus") ==1)
		{
			audio.PlayOneShot(btnClickSound,2f);
		}
		for (int i = 0; i < shopItems.Length; i++)
		{
			if (i == 1)
			{
				shopItems[i].SetActive(true);
				
			} else
			{
				shopItems[i].SetActive(false);
			}
		}
		
		accuracyGunsText.text ="60%";
		magzineGunsText.text ="4";
		relaodGunsText.text ="15";
		}
		
	}

	

	/// <summary>
	/// MP5 is shop code 4, maps to selectedWeapon 4, costs 6000 and displays shopItems[3].
	/// </summary>
	public void onMP5btnClick()
	{
		 if (!isWeaponBtnsLock)
		{
			purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			weaponIndex =4;
			if (PlayerPrefs.GetInt("MP5unlocked") == 1)
			{  
				selectBtn.SetActive (true);
				MenuController.selectedWeapon =4;
			}
			else 
			{
				isWeaponBtnsLock =true;
				selectBtn.SetActive(false);
				purchasePopUp.SetActive(true);
				purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "6000";
			}
		if (PlayerPrefs.GetInt("soundstatus") ==1)
		{
			audio.PlayOneShot(btnClickSound,2f);
		}
		for (int i = 0; i < shopItems.Length; i++)
		{
			if (i == 3)
			{
				shopItems[i].SetActive(true);
				
			} else
			{
				shopItems[i].SetActive(false);
			}
		}
		
		accuracyGunsText.text ="80%";
		magzineGunsText.text ="5";
		relaodGunsText.text ="10";
		}
		
	}
	/// <summary>
	/// Shotgun is shop code 5, maps to selectedWeapon 5, costs 10000 and displays shopItems[4].
	/// </summary>
	public void onShotGunbtnClick()
	{
		 if (!isWeaponBtnsLock)
		{
			purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			weaponIndex =5;
			if (PlayerPrefs.GetInt("ShotGununlocked") == 1)
			{  
				selectBtn.SetActive (true);
				MenuController.selectedWeapon =5;
			}
			else 
			{
				isWeaponBtnsLock =true;
				selectBtn.SetActive(false);
				purchasePopUp.SetActive(true);
				purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "10000";
			}
		if (PlayerPrefs.GetInt("soundstatus") ==1)
		{
			audio.PlayOneShot(btnClickSound,2f);
		}
		for (int i = 0; i < shopItems.Length; i++)
		{
			if (i == 4)
			{
				shopItems[i].SetActive(true);
				
			} else
			{
				shopItems[i].SetActive(false);
			}
		}
		
		accuracyGunsText.text ="90%";
		magzineGunsText.text ="4";
		relaodGunsText.text ="6";
		}
		
	}
	
	/// <summary>
	/// Sniper is shop code 3, maps to selectedWeapon 6, costs 7000 and displays shopItems[5].
	/// </summary>
	public void onSinpperGunbtnClick()
	{
		 if (!isWeaponBtnsLock)
		{
			purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			weaponIndex =3;
			if (PlayerPrefs.GetInt("SnipperGununlocked") == 1)
			{  
				selectBtn.SetActive (true);
				MenuController.selectedWeapon =6;
			}
			else 
			{
				isWeaponBtnsLock =true;
				selectBtn.SetActive(false);
				purchasePopUp.SetActive(true);
				purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "7000";
			}
		if (PlayerPrefs.GetInt("soundstatus") ==1)
		{
			audio.PlayOneShot(btnClickSound,2f);
		}
		for (int i = 0; i < shopItems.Length; i++)
		{
			if (i == 5)
			{
				shopItems[i].SetActive(true);
				
			} else
			{
				shopItems[i].SetActive(false);
			}
		}
		
		accuracyGunsText.text ="100%";
		magzineGunsText.text ="3";
		relaodGunsText.text ="10";
		}
		
	}
	
	/// <summary>
	/// M4 is shop code 2, maps to selectedWeapon 3, costs 5000 and displays shopItems[2].
	/// </summary>
	public void onM4btnClick()
	{
		 if (!isWeaponBtnsLock)
		{
			weaponIndex =2;
			purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			if (PlayerPrefs.GetInt("M4unlocked") == 1)
			{  
				
				selectBtn.SetActive (true);
				MenuController.selectedWeapon =3;
			}
			else 
			{
				selectBtn.SetActive(false);
				purchasePopUp.SetActive(true);
				purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "5000";
				isWeaponBtnsLock =true;
			}
		if (PlayerPrefs.GetInt("soundstatus") ==1)
		{
			audio.PlayOneShot(btnClickSound,2f);
		}
		for (int i = 0; i < shopItems.Length; i++)
		{
			if (i == 2)
			{
				shopItems[i].SetActive(true);
				
			} else
			{
				shopItems[i].SetActive(false);
			}
		}
		
		accuracyGunsText.text ="70%";
		magzineGunsText.text ="5";
		relaodGunsText.text ="10";
		}
		
	}



	/// <summary>
	/// The only way to clear isWeaponBtnsLock; Escape with the popup open also routes here.
	/// </summary>
	public void onPurchasePopUpCrossBtnClick()
	{
		 
		 	purchasePopUp.SetActive(false);
		purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text> ().text = string.Empty;
		isWeaponBtnsLock = false;
		
	}

	/// <summary>
	/// Buys the weapon for the current weaponIndex. An existing unlock key shows "ALREADY
	/// EQUIPPED". Otherwise it checks the price, stores the key as 1, hides the lock icon, selects
	/// the weapon and deducts coins. The weapon is equipped only after the select button is
	/// pressed.
	/// </summary>
	public void onPurchasePopUpBuyBtnClick()
	{

		if (weaponIndex == 1)
		{
			if (!PlayerPrefs.HasKey("AK47unlocked"))
			{
			if (PlayerPrefs.GetInt("totalCoins") >= 4000)
			{
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
				weaponBtns[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
				PlayerPrefs.SetInt("AK47unlocked",1);
				selectBtn.SetActive(true);
				MenuController.selectedWeapon =2;
				// Example: 4500 coins buying the AK47 leaves 500. A weaponIndex of 0, the M1911,
				// matches no branch, so nothing happens.
				PlayerPrefs.SetInt("totalCoins", (PlayerPrefs.GetInt("totalCoins") - 4000) );
			}
			else
			{
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
			}
			}
			else
			{
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
				
			}


		}

		else if(weaponIndex ==2)
		{
			if (!PlayerPrefs.HasKey("M4unlocked"))
			{
			if (PlayerPrefs.GetInt("totalCoins") >= 5000)
			{
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
				weaponBtns[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
				PlayerPrefs.SetInt("M4unlocked",1);
				selectBtn.SetActive(true);
				MenuController.selectedWeapon =3;
				PlayerPrefs.SetInt("totalCoins", (PlayerPrefs.GetInt("totalCoins") - 5000) );
			}
			else
			{
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
			}
			}
			else
			{
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
				
			}
		}

	
		else if(weaponIndex ==3)
		{

			if (!PlayerPrefs.HasKey("SnipperGununlocked"))
			{
			if (PlayerPrefs.GetInt("totalCoins") >= 7000)
			{
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
				weaponBtns[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
				PlayerPrefs.SetInt("SnipperGununlocked",1);
				selectBtn.SetActive(true);
				MenuController.selectedWeapon =6;
				PlayerPrefs.SetInt("totalCoins", (PlayerPrefs.GetInt("totalCoins") - 7000) );
			}
			else
			{
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
			}
			}
			else
			{
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
				
			}
		
		}

		else if(weaponIndex ==4)
		{
	
			if (!PlayerPrefs.HasKey("MP5unlocked"))
			{
			if (PlayerPrefs.GetInt("totalCoins") >= 6000)
			{
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
				weaponBtns[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
				PlayerPrefs.SetInt("MP5unlocked",1);
				selectBtn.SetActive(true);
				MenuController.selectedWeapon =4;
				PlayerPrefs.SetInt("totalCoins", (PlayerPrefs.GetInt("totalCoins") - 6000) );
			}
			else
			{
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
			}
			}
			else
			{
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
				
			}
		}

	
		else if(weaponIndex ==5)
		{
		
			
			if (!PlayerPrefs.HasKey("ShotGununlocked"))
			{
			if (PlayerPrefs.GetInt("totalCoins") >= 10000)
			{
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
				weaponBtns[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
				PlayerPrefs.SetInt("ShotGununlocked",1);
				selectBtn.SetActive(true);
				MenuController.selectedWeapon =5;
				PlayerPrefs.SetInt("totalCoins", (PlayerPrefs.GetInt("totalCoins") - 10000) );
			}
			else
			{
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
				
			}
			}
			else
			{
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
				purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
				
			}
		}



	}

	/// <summary>
	/// Empty handler; it changes nothing.
	/// </summary>
	public void onCashBtnClick()
	{
		
	}
	/// <summary>
	/// Holding the gun changer sets InputControl.selectNextPress on the player, as if the
	/// next-weapon input were held. It also latches the warning so the ChangeWeapon prompt stays
	/// hidden.
	/// </summary>
	public void onGunChangerDown()
	{
		fpsp.GetComponent<InputControl>().selectNextPress = true;
		waringCheckForChangeWeapon=true;
	}
	/// <summary>
	/// Releasing clears selectNextPress, which ends the simulated press.
	/// </summary>
	public void onGunChangerUp()
	{
		fpsp.GetComponent<InputControl>().selectNextPress = false;
		waringCheckForChangeWeapon=true;
	
	}



}
