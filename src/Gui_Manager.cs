using UnityEngine;
using System.Collections;
using UnityEngine.UI;
//Normally assigned to Gui Manager gameobject
public class Gui_Manager : MonoBehaviour
{

	/// <summary>
	/// Flips on every pause toggle; the end screens reset it to false so a later toggle starts from
	/// the unpaused state.
	/// </summary>
	private bool isEscape=false;
	/// <summary>
	/// Static, so it survives scene reloads; Start resets it, and meDie sets it to true.
	/// </summary>
	public static bool isPlayerDestroy=false;
	
	//Panels
	public GameObject missionfailed;
	public GameObject missionCompleted;
	public GameObject pausedDialog;
	public GameObject topBar;
	public GameObject weapons;
	public static bool isPause = false;
	//Scripts of player to disable
	public GameObject playerObj;
	private InputControl inputScript;
	public GameObject radar;
	private RadarSystem radarScript;
	public GameObject cnJoystick;

	//weapons
	public GameObject knife;
	public GameObject knifeImg;
	public GameObject m4;
	public GameObject m4Img;
	public GameObject mp5;
	public GameObject mp5Img;
	public GameObject ak47;
	public GameObject ak47Img;
	public GameObject m1911;
	public GameObject m1911Img;
	public GameObject unamed;
	public GameObject unamedImg;
	public GameObject shotgun;
	public GameObject shotgunImg;
	public GameObject sniper;
	public GameObject sniperImg;
	/// <summary>
	/// Matches the cases of onWeaponSwitching: 1 knife, 2 m1911, 3 shotgun, 4 mp5, 5 ak47, 6 m4, 7
	/// sniper, 8 unamed.
	/// </summary>
	private int thisWeapon=1;

	//Enemies
	public GameObject marineCounter;
	public GameObject tankCounter;
	private bool isMissionComplete=true;
	private Text marineText;
	private Text tankText;
	private int totalTanks;
	private int totalMarines;

	//Ammo shoting
	public GameObject playerWeaponScript;
	private PlayerWeapons pWeapons;
	private int currentAmmoBullets;
	private int currentBulletLeft;
	public GameObject numberOfBullets;
	private Text showCurrentBullets;

	//Rocket left
	public GameObject unarmedRocket;
	public GameObject Hands_RPG_Rocket;
	private Controller controllerScript;


	/// <summary>
	/// The once-guards are reset here so each scene load can show its end screen and start the
	/// enemy check again.
	/// </summary>
	void Awake()
	{	
		thisWeapon=1;
		failedCallOnce=1;
		completeCallOnce=1;
		enemyCheckCallOnce=1;
	}
	// Use this for initialization
	void Start()
	{		
		isPause=false;
		isPlayerDestroy=false;
		// This overrides the true initializer, so a mission is never complete before
		// checkEnemyAlive finds zero enemies.
		isMissionComplete=false;
		
		inputScript=playerObj.GetComponent<InputControl>();
		inputScript.enabled=true;
		radarScript=radar.GetComponent<RadarSystem>();
		radarScript.enabled=true;
		cnJoystick.SetActive(true);

		// Only the knife starts active, so the first Update shows the knife icon.
		knife.SetActive(true);
		m4.SetActive(false);
		mp5.SetActive(false);
		ak47.SetActive(false);
		m1911.SetActive(false);
		shotgun.SetActive(false);
		sniper.SetActive(false);
		unamed.SetActive(false);
		
		marineText=marineCounter.GetComponent<Text>();
		tankText=tankCounter.GetComponent<Text>();

		pWeapons=playerWeaponScript.GetComponent<PlayerWeapons>();
		showCurrentBullets=numberOfBullets.GetComponent<Text>();
		
		controllerScript=Hands_RPG_Rocket.GetComponent<Controller>();
	}//end of start
	
	// Update is called once per frame
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(!isPlayerDestroy && !isMissionComplete)
			{
				isEscape=!isEscape;
				
				if(isEscape)
				{
					isPause=true;
					pausedDialog.SetActive(true);
					topBar.SetActive(false);
					inputScript.enabled=false;
					radarScript.enabled=false;
					cnJoystick.SetActive(false);
					weapons.SetActive(false);
					
					// A tiny scale instead of zero keeps time moving a little, so WaitForSeconds
					// coroutines still progress, just very slowly.
					Time.timeScale=0.0000000000001f;
					
				}//end of isEscape
				else 
				{
					isPause=false;
					
					Time.timeScale=1;
					pausedDialog.SetActive(false);
					topBar.SetActive(true);
					inputScript.enabled=true;
					radarScript.enabled=true;
					cnJoystick.SetActive(true);
					weapons.SetActive(true);
				}//end of isEscape else 
			}//end of If not player destroy 
			
		}//end of escape key input
		
		
		// Re-applied every frame so nothing else can restore the time scale while paused.
		if(isPause)
		{
			Time.timeScale=0.0000000000001f;
		}//end of if is pause
		
		if(isPlayerDestroy)
		{
			isEscape=false;
			
			// failedCallOnce goes 1 to 2 so the failed screen is set up only once per scene.
			if(failedCallOnce==1)
			{
				onWeaponSwitching(0);
				missionfailed.SetActive(true);
				topBar.SetActive(false);
				inputScript.enabled=false;
				radarScript.enabled=false;
				cnJoystick.SetActive(false);
				weapons.SetActive(false);
				
				Invoke("adsAppear",0.1f);
				failedCallOnce=2;
			}
		}//end of if is palyer destroy
		
		
		if(isMissionComplete)
		{	
			isEscape=false;
			
			// completeCallOnce stops the complete screen from being rebuilt every frame.
			if(completeCallOnce==1)
			{
				onWeaponSwitching(0);
				missionCompleted.SetActive(true);
				topBar.SetActive(false);
				inputScript.enabled=false;
				radarScript.enabled=false;
				cnJoystick.SetActive(false);
				weapons.SetActive(false);

				Invoke("appearLead",0.01f);
				completeCallOnce=2;
			}
		}//end of iff mission is complete
		else
		{
			// enemyCheckCallOnce lets only one checkEnemyAlive run at a time; the coroutine sets it
			// back to 1 after its wait, which gives a check about every 4 seconds.
			if(enemyCheckCallOnce==1)
			{
				enemyCheckCallOnce=2;
			StartCoroutine("checkEnemyAlive");			
			}
		}//end of mission complete

		// These checks run in order, so if several weapons are active the last one wins the icon.
		if(knife.activeInHierarchy)
		{
			thisWeapon=1;
			onWeaponSwitching(thisWeapon);
		}//end of knife

		if(m1911.activeInHierarchy)
		{
			thisWeapon=2;
			onWeaponSwitching(thisWeapon);
		}//end of m1911
		if(shotgun.activeInHierarchy)
		{
			thisWeapon=3;
			onWeaponSwitching(thisWeapon);
		}//end of show gun
		
		if(mp5.activeInHierarchy)
		{
			thisWeapon=4;
			onWeaponSwitching(thisWeapon);
		}//end of mp5
		if(ak47.activeInHierarchy)
		{
			thisWeapon=5;
			onWeaponSwitching(thisWeapon);
		}//end of ak47
		if(m4.activeInHierarchy)
		{
			thisWeapon=6;
			onWeaponSwitching(thisWeapon);
		}//end of m4
		if(sniper.activeInHierarchy)
		{
			thisWeapon=7;
			onWeaponSwitching(thisWeapon);
		}//end of sniper
		if(unamed.activeInHierarchy)
		{
			thisWeapon=8;
			onWeaponSwitching(thisWeapon);
		}//end of unamed
		
		
		// These start a new coroutine every frame. Each waits before it reads, so many run at once
		// and the HUD lags its data by the wait.
		StartCoroutine("findingAllEnemies");
		StartCoroutine("showAmmo");
		
	}//end of update

	void adsAppear()
	{
	}//end of ads appear
	void appearLead ()
	{
	}//end of lead

	void deactive()
	{
		pausedDialog.SetActive(false);
		AudioListener.volume = 0;
	}//end of deactive

	/// <summary>
	/// Same toggle as the Escape key, but with no isPlayerDestroy check, so the button works even
	/// after death.
	/// </summary>
	public void onPauseClick()
	{
		isEscape=!isEscape;
		
		if(isEscape)
		{
			isPause=true;
			pausedDialog.SetActive(true);
			topBar.SetActive(false);
			inputScript.enabled=false;
			radarScript.enabled=false;
			cnJoystick.SetActive(false);
			weapons.SetActive(false);
			
			Time.timeScale=0.0000000000001f;
			
		}//end of isEscape
		else 
		{
			isPause=false;
			pausedDialog.SetActive(false);
			topBar.SetActive(true);
			inputScript.enabled=true;
			radarScript.enabled=true;
			cnJoystick.SetActive(true);
			weapons.SetActive(true);
			
			Time.timeScale=1;
		}//end of isEscape else 
	}//end of paue
	public void onResumeClick()
	{
		isPause=false;
		isEscape=false;
		pausedDialog.SetActive(false);
		topBar.SetActive(true);
		inputScript.enabled=true;
		radarScript.enabled=true;
		cnJoystick.SetActive(true);
		weapons.SetActive(true);
		Time.timeScale=1;
	}//end of resume

	public void onMenuClick()
	{
		isEscape=false;
		// Time scale is reset after the load call; the new scene starts unpaused only because
		// LoadLevel finishes at the end of the frame.
		Application.LoadLevel(1);
		Time.timeScale=1;
	}//end of menu click

	public void onNextClick()
	{
		isEscape=false;
		Application.LoadLevel(Application.loadedLevel+1);
		
		Time.timeScale=1;
	}//end of next level
	public void onRestartClick()
	{  
		isPause=false;
		isEscape=false;
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale=1;
	}//end of play again

	/// <summary>
	/// Only pDie == 1 starts death; any other value is ignored.
	/// </summary>
	public void diePlayer(int pDie)
	{
		if(pDie==1)
		{
			StartCoroutine("meDie");
		}
	}//end of player die
	/// <summary>
	/// Gives the death animation 4 seconds, then slows time, then freezes it fully. The second wait
	/// runs at scale 0.00001, so in real time it takes far longer than 1 second.
	/// </summary>
	public IEnumerator meDie()
	{
		isPlayerDestroy=true;
		yield return new WaitForSeconds(4);
		Time.timeScale=0.00001f;
		print("Die...!");
		yield return new WaitForSeconds(1f);
		Time.timeScale=0;
	}//end of die player

	/// <summary>
	/// Case 0 hides every icon; any value outside 0 to 8 changes nothing.
	/// </summary>
	private void onWeaponSwitching(int Weapon)
	{
		switch(Weapon)
		{
		case 0://all disable
			knifeImg.SetActive(false);
			m1911Img.SetActive(false);
			shotgunImg.SetActive(false);
			mp5Img.SetActive(false);
			ak47Img.SetActive(false);
			m4Img.SetActive(false);
			sniperImg.SetActive(false);
			unamedImg.SetActive(false);
			
			break;//end of all disable
		case 1://knife
			knifeImg.SetActive(true);
			m1911Img.SetActive(false);
			shotgunImg.SetActive(false);
			mp5Img.SetActive(false);
			ak47Img.SetActive(false);
			m4Img.SetActive(false);
			sniperImg.SetActive(false);
			unamedImg.SetActive(false);
			
			break;//end of knife img
		case 2://m1911
			knifeImg.SetActive(false);
			m1911Img.SetActive(true);
			shotgunImg.SetActive(false);
			mp5Img.SetActive(false);
			ak47Img.SetActive(false);
			m4Img.SetActive(false);
			sniperImg.SetActive(false);
			unamedImg.SetActive(false);
			
			break;//end of m1911
		case 3://shotgun
			knifeImg.SetActive(false);
			m1911Img.SetActive(false);
			shotgunImg.SetActive(true);
			mp5Img.SetActive(false);
			ak47Img.SetActive(false);
			m4Img.SetActive(false);
			sniperImg.SetActive(false);
			unamedImg.SetActive(false);
			
			break;//end of shotgun
			
		case 4://mp5
			knifeImg.SetActive(false);
			m1911Img.SetActive(false);
			shotgunImg.SetActive(false);
			mp5Img.SetActive(true);
			ak47Img.SetActive(false);
			m4Img.SetActive(false);
			sniperImg.SetActive(false);
			unamedImg.SetActive(false);
			
			break;//end of mp5
		case 5://ak47
			knifeImg.SetActive(false);
			m1911Img.SetActive(false);
			shotgunImg.SetActive(false);
			mp5Img.SetActive(false);
			ak47Img.SetActive(true);
			m4Img.SetActive(false);
			sniperImg.SetActive(false);
			unamedImg.SetActive(false);
			
			break;//end of ak47
		case 6://m4
			knifeImg.SetActive(false);
			m1911Img.SetActive(false);
			shotgunImg.SetActive(false);
			mp5Img.SetActive(false);
			ak47Img.SetActive(false);
			m4Img.SetActive(true);
			sniperImg.SetActive(false);
			unamedImg.SetActive(false);
			
			break;//end of m4
			
		case 7://sniper
			knifeImg.SetActive(false);
			m1911Img.SetActive(false);
			shotgunImg.SetActive(false);
			mp5Img.SetActive(false);
			ak47Img.SetActive(false);
			m4Img.SetActive(false);
			sniperImg.SetActive(true);
			unamedImg.SetActive(false);
			
			break;//end of sniper
		case 8://Unamed
			knifeImg.SetActive(false);
			m1911Img.SetActive(false);
			shotgunImg.SetActive(false);
			mp5Img.SetActive(false);
			ak47Img.SetActive(false);
			m4Img.SetActive(false);
			sniperImg.SetActive(false);
			unamedImg.SetActive(true);
			
			break;//end of unamed			
			
		}//end of switch
		
	}//end of weaponSwitching

	/// <summary>
	/// Completion is checked only for these three scene names; any other scene never completes
	/// here.
	/// </summary>
	public IEnumerator checkEnemyAlive()
	{
		yield return new WaitForSeconds(4);
		enemyCheckCallOnce=1;
		if(Application.loadedLevelName=="Level_1")
		{
			GameObject[] patrolEnemies=GameObject.FindGameObjectsWithTag("PatrolEnemy");
			GameObject[] tanks=GameObject.FindGameObjectsWithTag("TankBody");
			
			
			if(patrolEnemies.Length==0 && tanks.Length==0)
			{
				isMissionComplete=true;
				// The key name and stored value differ between levels; readers must use these
				// exact pairs.
				PlayerPrefs.SetInt("Active_Levell",1);
				
				
			}//end of finding enemy zero length
		}//end of level 1
		
		if(Application.loadedLevelName=="Level_2")
		{
			GameObject[] patrolEnemies=GameObject.FindGameObjectsWithTag("PatrolEnemy");
			GameObject[] tanks=GameObject.FindGameObjectsWithTag("TankBody");
			GameObject[] gunEnemies=GameObject.FindGameObjectsWithTag("StaticEnemyGun");
			GameObject[] rifleEnemies=GameObject.FindGameObjectsWithTag("StaticEnemyRifle");
			
			
			if(patrolEnemies.Length==0 && gunEnemies.Length==0 && tanks.Length==0 && rifleEnemies.Length==0)
			{
				isMissionComplete=true;
				PlayerPrefs.SetInt("Active_Level2",2);
				
			}//end of finding enemy zero length
		}//end of level 2
		
		
		if(Application.loadedLevelName=="Level_3")
		{
			GameObject[] patrolEnemies=GameObject.FindGameObjectsWithTag("PatrolEnemy");
			GameObject[] tanks=GameObject.FindGameObjectsWithTag("TankBody");
			GameObject[] gunEnemies=GameObject.FindGameObjectsWithTag("StaticEnemyGun");
			GameObject[] rifleEnemies=GameObject.FindGameObjectsWithTag("StaticEnemyRifle");
			
			
			if(patrolEnemies.Length == 0 && gunEnemies.Length == 0 && tanks.Length==0 && rifleEnemies.Length==0)
			{
				isMissionComplete=true;
				
				
			}//end of finding enemy zero length
		}//end of level 3
		

	}//end of check enemy alive

	public IEnumerator findingAllEnemies()
	{
		yield return new WaitForSeconds(1);
		GameObject[] patrolEnemies=GameObject.FindGameObjectsWithTag("PatrolEnemy");
		GameObject[] tanks=GameObject.FindGameObjectsWithTag("TankBody");
		GameObject[] gunEnemies=GameObject.FindGameObjectsWithTag("StaticEnemyGun");
		GameObject[] rifleEnemies=GameObject.FindGameObjectsWithTag("StaticEnemyRifle");
		
		
		// Marines count patrol, static gun and static rifle enemies together; tanks are counted
		// apart.
		totalMarines=patrolEnemies.Length+gunEnemies.Length+rifleEnemies.Length;
		marineText.text=totalMarines.ToString();
		
		
		totalTanks=tanks.Length;
		tankText.text=totalTanks.ToString();
		
	}//end of finding all enemies

	private int failedCallOnce=1;
	private int completeCallOnce=1;
	private int enemyCheckCallOnce=1;
	
	/// <summary>
	/// The knife hides the counter. Rockets show 1 or 0 loaded, then the remaining count, e.g.
	/// total 5 and counter 2 gives "1 / 3".
	/// </summary>
	public IEnumerator showAmmo()
	{
		yield return new WaitForSeconds(0.1f);
		// weaponOrder must hold currentWeapon as a valid index, or this read throws.
		if(pWeapons.weaponOrder[pWeapons.currentWeapon]==unarmedRocket)
		{
			numberOfBullets.SetActive(true);
			currentAmmoBullets=Hands_RPG_Rocket.GetComponent<Controller>().totalRocket;
			currentBulletLeft=Hands_RPG_Rocket.GetComponent<Controller>().rocketCounter;
			if ((currentAmmoBullets-currentBulletLeft)==0)
			{
				showCurrentBullets.text=0+" / "+ (currentAmmoBullets-currentBulletLeft);
			}//end of if
			else
			{
				showCurrentBullets.text=1+" / "+ (currentAmmoBullets-currentBulletLeft);
			}//end of else
		}//end of if i have rocket
		else if(pWeapons.weaponOrder[pWeapons.currentWeapon]==knife)
		{
			numberOfBullets.SetActive(false);
		}//end of if knife
		else
		{
			numberOfBullets.SetActive(true);
			currentAmmoBullets=pWeapons.weaponOrder[pWeapons.currentWeapon].GetComponent<WeaponBehavior>().ammo;
			currentBulletLeft=pWeapons.weaponOrder[pWeapons.currentWeapon].GetComponent<WeaponBehavior>().bulletsLeft;
			showCurrentBullets.text=currentBulletLeft+" / "+ currentAmmoBullets;
		}//end of other else weapons
		
	}//end of ShowAmmo
	
	
}//end of class
