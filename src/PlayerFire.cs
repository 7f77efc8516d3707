/*
 * Runs the player's side of a level-based shooter: Update watches the tank references, pause input
 * and the zoom touch area, and moves levelActive along the level array when the current level
 * object has no CapsuleCollider children left. OnGUI draws the HUD and the completion, game-over
 * and pause screens from that same state. A fire touch in DrawGamePlayGUI starts CameraJerk, which
 * spends ammunition, calls checkHit to raycast from the screen centre, and calls ReloadWeapon when
 * a clip is empty. checkHit stores the ray result in the hit field and picks a Hit* method by
 * collider tag; those methods share enemyPower and update score and the static kill counters.
 * Public static fields and PlayerPrefs keys such as "finish", "AdBlock" and "bestScore" carry
 * state beyond this component, and Start resets the per-run ones.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Adding this component to an object without a CharacterController also adds one.
/// </summary>
[RequireComponent(typeof(CharacterController))]
[System.Serializable]
public class PlayerFire : MonoBehaviour
{
    public GameObject prefebFireEffect;
    public GameObject prefebMetal;
    public GameObject prefebWood;
    public GameObject prefebTerrain;
    public GameObject rlRocket;
    public GameObject prefebRLPartical;
    public GameObject gunFireFlamePos;
    public GameObject gunFireFlame;
 
    /// <summary>
    /// Holds the newest rocket clone that CameraJerk creates from rlRocket.
    /// </summary>
    private GameObject prefebRL;
    public GameObject prefabExplosion;
    public GameObject enemyRegdollPrefab;
    public GameObject enemyFirePos;
    public GameObject zombie;
    public GameObject JoystickBG;
    public GameObject JoystickGameObj;
    public GameObject touchPad;
    public GameObject metalEffect;
    public GameObject concreteEffect;
    public GameObject dirtEffect;
    public GameObject bloodEffect;
    public float speed = 0.8f;
    public GameObject brokenWall1;
    public GameObject brokenWall2;
    public GameObject brokenWall3;
    public GameObject wall1;
    public GameObject wall2;
    public GameObject wall3;
    public GameObject prefabBuildingFire;
    public GameObject prefabBuildingSmoke;
    public GameObject wall1Effect;
    public GameObject drums1;
    public GameObject wall2Effect;
    public GameObject drums2;
    public GameObject wall3Effect;
    public GameObject drums3;
    public GameObject rocket;
    /// <summary>
    /// Update reads indices 0 through 10, so advancing to the last level needs at least 11 entries.
    /// A level counts as cleared once GetComponentsInChildren finds no CapsuleCollider under it.
    /// </summary>
    public GameObject[] level;
    Vector2 touchDeltaPosition;
    public object y;
    public object x;
    /// <summary>
    /// There is one counter for all targets, not one per enemy. Each Hit* method and HitTank
    /// decrement it and put it back to 1 when it reaches 0, so a starting value of 1 means a single
    /// hit kills.
    /// </summary>
    public int enemyPower = 1;
    /// <summary>
    /// Rounds left in the WEAPON_GUN clip; ReloadWeapon refills it to 30.
    /// </summary>
    public int playerGunBurst = 30;
    /// <summary>
    /// Rounds left for WEAPON_TT; ReloadWeapon refills it to 8.
    /// </summary>
    public int DplayerGunBurst = 8;
    /// <summary>
    /// Shots before ReloadWeapon runs for WEAPON_RL; with 1, every rocket triggers the reload path
    /// in CameraJerk.
    /// </summary>
    public int rlGunBurst = 1;
    /// <summary>
    /// Whole-second Time.time after which the gun may fire again. The fractional part is dropped,
    /// so a reload started at 10.5 s sets 14 and blocks firing for 3.5 s.
    /// </summary>
    public int timeReload;
    public int DtimeReload;
    /// <summary>
    /// Whole-second Time.time before which the launcher won't fire or click again, set to the
    /// truncated now + 1.
    /// </summary>
    public int DFireTime;
    /// <summary>
    /// Reserve rounds for the gun. With 30 taken per reload, 90 allows three reloads (90, 60, 30,
    /// 0), because CameraJerk reloads only while this is above 0.
    /// </summary>
    public int countReload = 90;
    /// <summary>
    /// Rockets left. Start sets it to 6, matching the "/ 6" HUD label, and CameraJerk decrements it
    /// once per launch.
    /// </summary>
    public int counterRL;
    int score;
    int bestScore;
    public int tankHealth;
    /// <summary>
    /// Index into level of the stage being played; Update raises it as stages are cleared.
    /// </summary>
    public int levelActive;
    [System.NonSerialized]
    public static int mapActive;
    [System.NonSerialized]
    public static int stage;
    /// <summary>
    /// Filled by checkHit and read afterwards by the Hit* methods and BuildingFire, so those must
    /// run only after a raycast has set it.
    /// </summary>
    public RaycastHit hit;
    public bool isLog;
    [System.NonSerialized]
    public static bool isSnipper;
    [System.NonSerialized]
    public static bool isPause;
    public bool isRL;
    public bool isReloadSec;
    public bool isReloadDef;
    public bool isReloadRL;
    [System.NonSerialized]
    public static bool isRocketFire;
    public bool istexFire = true;
    public bool isAdsPause = true;
    public bool collectionActivation;
    public bool isDeathAds = true;
    public bool isPlayLevelExplosion = true;
    public GameObject tankeffect;
    /// <summary>
    /// Screen size read when the component is created. Most rectangles below are scaled from these
    /// two values, not from a fresh Screen read.
    /// </summary>
    float SW = Screen.width;
    float SH = Screen.height;
    public GUISkin guiSkin;
    Texture texPause;
    Texture texFire;
    Texture texReload;
    Texture texSnipper;
    Texture texRL;
    Texture texSecGun;
    Texture texDifGun;
    Texture texStand;
    Texture texSit;
    Texture targetPointer;
    Texture texDReload;
    Texture clockBG;
    Texture clockFG;
    Texture texResume;
    Texture texRestart;
    Texture texMenu;
    Texture texBG;
    Texture checkpointClear;
    Texture texZombie;
    Texture texPlayerBlood;
    Texture pause;
    Texture gameOver;
    Texture NextLevel;
    public Texture snipper;
    public GUIText uiText;
    public float clockFGMaxWidth;
    /// <summary>
    /// Starts at 100 and sizes the health bar when playerHealth is exactly 1000; otherwise OnGUI
    /// overwrites it with playerHealth.
    /// </summary>
    public float currentHealth;
    public PlayerProperties SPlayerProperties;
    public AudioClip ReloadSound;
    public AudioClip FireSound;
    public AudioClip TTFireSound;
    public AudioClip EmptyBurstSound;
    public AudioClip RLFireSound;
    public AudioClip woodSound;
    public AudioClip metalSound;
    public AudioClip concreteSound;
    public AudioClip enemyDie1;
    public AudioClip enemyDie2;
    public AudioClip buttonClick;
    public AudioClip birdsAudio;
    public AudioClip crowAudio;
    public AudioClip windCrossing;
    public AudioClip explosionSound;
    public AudioClip playerBreathe;
    public AnimationClip aniFire;
    public AnimationClip aniReload;
    public AnimationClip aniGetHit;
    public AnimationClip hit1;
    public AnimationClip hit2;
    object startTime;
    int btnHealthX;
    int btnHealthY;
    int btnHealthWidth;
    int btnHealthHeight;
    public GameObject cameraPos;
    public Vector3 cameraVec;
    /// <summary>
    /// Weapon ids compared against SelWeapon throughout; the three must stay distinct for the
    /// branches in CameraJerk, changeWeapon and ReloadWeapon to stay exclusive.
    /// </summary>
    public int WEAPON_TT=1;
    public int WEAPON_GUN=2;
    public int WEAPON_RL=3;
    public int SelWeapon = 2;
    Rect rectFire;
    Rect rectZoom;
    Rect SniperFire;
    /// <summary>
    /// Each flag is set to 1 when Update opens levels 1 to 4 in turn.
    /// </summary>
    public int zombieactive1;
    public int zombieactive2;
    public int zombieactive3;
    public int zombieactive4;
    public CharacterController character;
	public FirstPersonControl fpcScript;
    public RadarSystem radarScript;
    [System.NonSerialized]
    public static AndroidJavaClass pluginClassP;
    [System.NonSerialized]
    public static AndroidJavaObject jObjectP;
    /// <summary>
    /// Guards the Invoke in OnGUI so ActivateNextZombiesCollection is scheduled once; that method
    /// clears the flag again.
    /// </summary>
    bool zombieActive;
    public bool isPlayBirdsAudio;
    public bool isPlayCrowAudio;
    public bool isPlayWindCrossingAudio;
    public bool isbreathe;
    [System.NonSerialized]
    public static bool LevelDisable;
    public GUIText ComputerMissionText;
    public GUIText ComputerMissionHeadText;
    public GameObject flashing_Label;
    [System.NonSerialized]
    public static int kill_Enemies;
    [System.NonSerialized]
    public static int Destroy_tanks;
    [System.NonSerialized]
    public static int Destroy_tanks2;
    [System.NonSerialized]
    public static bool Tank_Texture;
    [System.NonSerialized]
    public static bool level_menu;
    public bool hyzapAds;
    public bool chartAds;
    public GameObject LightONOFF;
    [System.NonSerialized]
    public static float rotationSpeed = 130.0f;
    public bool leadAds;
    public GameObject Tank1;
    public GameObject blood1;
    public GameObject Tank2;
    public GameObject blood2;
    public GameObject Tank3;
    public GameObject blood3;

    public GameObject gunHide;
    public int TankCount1;
    public int TankCount2;
    public int TankCount3;
    /// <summary>
    /// Static fields keep their values across scene loads, so Start resets the counters and flags
    /// for a new run. It also builds the touch rectangles and loads textures before Update and
    /// OnGUI read them.
    /// </summary>
    public virtual void Start()
	{
        Destroy_tanks = 0;
        Destroy_tanks2 = 0;
        TankCount1 = 0;
        TankCount2 = 0;
        TankCount3 = 0;
        hyzapAds = false;
        leadAds = false;
        chartAds = false;
        PlayerPrefs.SetInt("finish", 0);
        kill_Enemies = 0;
        Destroy_tanks = 0;
        // Clears the two mission texts four seconds after the scene starts.
        Invoke("mission", 4);
        LevelDisable = false;
        // PlayerPrefs.GetInt returns 0 when the key was never stored, so a first run has a best
        // score of 0.
        bestScore = PlayerPrefs.GetInt("bestScore");
        stage = 1;
        isSnipper = false;
        counterRL = 6;
        mapActive = 1;
        correctWallHit = false;
        // Each of these starts a self-repeating Invoke chain; see ForBirdsAudio and the two
        // methods after it.
        Invoke("ForBirdsAudio", 1);
        Invoke("ForCrowAudio", 20);
        Invoke("ForWindCrossingAudio", 9);
        SelWeapon = WEAPON_GUN;

        // Same rectangle as the zoom button drawn in DrawGamePlayGUI. Update flips touch y before
        // testing it, because GUI coordinates start at the top left.
        rectZoom = new Rect(SW - SH * 0.175f, SH * 0.401f, SH * 0.2f, SH * 0.2f);
        // Tested against raw touch positions, which start at the bottom left. With SH = 1000, the
        // rectangle covers y 100 to 316 from the bottom, which is GUI y 684 to 900, near the fire
        // texture drawn at GUI y 700.
        rectFire = new Rect(SW - SH * 0.237f, SH - SH * 0.9f, SH * 0.216f, SH * 0.216f);
        SPlayerProperties.loadPlayerProperties();
        loadResources();
        tankHealth = 0;
        startTime = 10f;
        // Reads clockFG, so it has to come after loadResources.
        clockFGMaxWidth = clockFG.width;
        currentHealth = 100;
        // With SH = 1000 the bar is 332 by 43 pixels at (170, 65).
        btnHealthWidth = (int)(SH * 0.332f);
        btnHealthHeight = (int)(SH * 0.043f);
        btnHealthX = (int)(SH * 0.17f);
        btnHealthY = (int)(SH * 0.065f);
        guiSkin.customStyles[0].fontSize = (int)(SH * 0.035f);
        guiSkin.customStyles[1].fontSize = (int)(SH * 0.055f);
        guiSkin.customStyles[2].fontSize = (int)(SW * 0.05f);
        // Only an exact "False" mutes audio. Any other stored value, or none, is rewritten as
        // "True" and volume is set to 1.
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            AudioListener.volume = 0;
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            AudioListener.volume = 1f;
        }
	}
    public virtual void mission()
    {
        ComputerMissionText.text = string.Empty;
          ComputerMissionHeadText.text = string.Empty;
    }
    /// <summary>
    /// Loads textures by name from a Resources folder. A name with no matching asset leaves its
    /// field null.
    /// </summary>
    public virtual void loadResources()
    {
        texPause = (Texture)Resources.Load("paused_new", typeof(Texture));
        texFire = (Texture)Resources.Load("firebtn", typeof(Texture));
        texReload = (Texture)Resources.Load("texReload", typeof(Texture));
        texRL = (Texture)Resources.Load("texRL", typeof(Texture));
        texSecGun = (Texture)Resources.Load("texSecGun", typeof(Texture));
        texDifGun = (Texture)Resources.Load("texDifGun", typeof(Texture));
        texStand = (Texture)Resources.Load("texStand", typeof(Texture));
        texSnipper = (Texture)Resources.Load("target", typeof(Texture));
        texSit = (Texture)Resources.Load("texSit", typeof(Texture));
        targetPointer = (Texture)Resources.Load("targetPointer", typeof(Texture));
        texDReload = (Texture)Resources.Load("texDReload", typeof(Texture));
        clockBG = (Texture)Resources.Load("clockBG2", typeof(Texture));
        clockFG = (Texture)Resources.Load("clockFG", typeof(Texture));
        texResume = (Texture)Resources.Load("texResume", typeof(Texture));
        texRestart = (Texture)Resources.Load("texRestart", typeof(Texture));
        texMenu = (Texture)Resources.Load("texMenu", typeof(Texture));
        texBG = (Texture)Resources.Load("texBG", typeof(Texture));
        checkpointClear = (Texture)Resources.Load("texNextLevel", typeof(Texture));
        texZombie = (Texture)Resources.Load("texZombie", typeof(Texture));
        texPlayerBlood = (Texture)Resources.Load("texPlayerBlood", typeof(Texture));
        pause = (Texture)Resources.Load("Paused_d", typeof(Texture));
        gameOver = (Texture)Resources.Load("game_over_2", typeof(Texture));
        NextLevel = (Texture)Resources.Load("level_complete_1", typeof(Texture));
    }
    [System.NonSerialized]
    public static bool correctWallHit;

    /// <summary>
    /// Per-frame game state: tank tallies, the gun-visibility and "finish" flags, zoom toggling,
    /// and level advancement. Level advancement is skipped while paused.
    /// </summary>
    public virtual void Update()
    {
        // A destroyed Unity object compares equal to null, so once a tank is gone its count flag
        // stays 1 and its paired blood object is removed.
        if (Tank1 == null)
        {
            TankCount1 = 1;
            Destroy(blood1);
        }
        if (Tank2 == null)
        {
            TankCount2 = 1;
            Destroy(blood2);
        }
        if (Tank3 == null)
        {
            TankCount3 = 1;
            Destroy(blood3);
        }
        Destroy_tanks =TankCount1 + TankCount2 + TankCount3;
        // "finish" is 1 and the gun model is hidden whenever play is stopped: paused, dead, or the
        // current level has no CapsuleCollider left.
        if (isPause || PlayerProperties.playerHealth <= 0 || level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length <= 0)
        {
            PlayerPrefs.SetInt("finish", 1);
            gunHide.gameObject.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetInt("finish", 0);
            gunHide.gameObject.SetActive(true);
        }
        // On Android the back button arrives as Escape, so it toggles pause too.
        if (Input.GetKeyDown(KeyCode.Escape))
            isPause = !isPause;
        // leadAds simply follows isPause.
        if (isPause)
        {
            if (leadAds == false)
                leadAds = true;
        }
        else
            leadAds = false;

        int i = 0;
        Vector2 touchPoint;
        if (Input.touchCount > 0)
        {
            for (i = 0; i < Input.touchCount; i++)
            {
                // Touch y is flipped to GUI coordinates so it can be tested against rectZoom.
                touchPoint = Input.GetTouch(i).position; touchPoint.y = Screen.height - touchPoint.y;
                if (rectZoom.Contains(touchPoint))
                {
                    // Toggling only on Ended or Canceled flips zoom once per tap, not on every
                    // frame the finger is held.
                    if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)
                    {
                        isSnipper = !isSnipper;

                    }
                }
            }
        }

        // The flashing label shows only while zoomed with the gun, the only weapon that gets the
        // scope overlay.
        if (isSnipper && SelWeapon == WEAPON_GUN)
            flashing_Label.SetActive(true);
        else
            flashing_Label.SetActive(false);

        if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)
            print("Ralvato Cleared level");


        // The flag is only ever set here, not cleared.
        if (PlayerProperties.playerHealth < 500)  isbreathe = true;

        if (!SPlayerProperties.GunMachine.animation.isPlaying && SelWeapon == WEAPON_GUN)
        {
            float Yaxis = character.transform.position.y;
            Vector3 newpos = character.transform.position;
            newpos.y = Yaxis;
            character.transform.position = newpos;
        }
        // Everything below is skipped while paused, so a level can't advance behind the pause
        // dialog.
        if (isPause) return;
        // The checks run in sequence and each reads level[levelActive] after the one before may
        // have raised it. Example: level 0 cleared, so level[1] is activated and levelActive
        // becomes 1; the next check then tests level[1] and stops if it has CapsuleColliders. A
        // newly opened level with none would advance again in the same frame. Only the first three
        // blocks also set stage and mapActive.
        if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
        {
            level[1].SetActive(true);
            stage = 2;
            mapActive = 2;
            rlRocket.gameObject.SetActive(true);
            collectionActivation = false;
            levelActive = 1;
            print("level 1");
            zombieactive1 = 1;
        }
        if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
        {
            mapActive = 3;
            stage = 3;
            rlRocket.gameObject.SetActive(true);
            print("zombies activated");
            level[2].SetActive(true);
            collectionActivation = false;
            levelActive = 2;
            zombieactive2 = 1;
        }
        if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
        {
            mapActive = 4;
            stage = 4;
            rlRocket.gameObject.SetActive(true);
            level[3].SetActive(true);
            collectionActivation = false;
            levelActive = 3;
            zombieactive3 = 1;
        }
        if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
        {
            rlRocket.gameObject.SetActive(true);
            level[4].SetActive(true);
            collectionActivation = false;
            levelActive = 4;
            zombieactive4 = 1;
        }
        if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
        {
            rlRocket.gameObject.SetActive(true);
            level[5].SetActive(true);
            collectionActivation = false;
            levelActive = 5;
        }
        if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
        {
            rlRocket.gameObject.SetActive(true);
            level[6].SetActive(true);
            collectionActivation = false;
            levelActive = 6;
        }
        if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
        {
            rlRocket.gameObject.SetActive(true);
            level[7].SetActive(true);
            collectionActivation = false;
            levelActive = 7;
        }
        if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
        {
            rlRocket.gameObject.SetActive(true);
            level[8].SetActive(true);
            collectionActivation = false;
            levelActive = 8;
        }
        if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
        {
            rlRocket.gameObject.SetActive(true);
            level[9].SetActive(true);
            collectionActivation = false;
            levelActive = 9;
        }
        if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
        {
            rlRocket.gameObject.SetActive(true);
            level[10].SetActive(true);
            collectionActivation = false;
            levelActive = 10;
        }
        // Index 10 is the last level Update opens; this message repeats on every frame after that.
        if (levelActive == 10)
            print("Game End!");
    }
    /// <summary>
    /// Unity may call OnGUI several times per frame, once per GUI event, so everything here,
    /// including the PlayerPrefs writes, repeats that often.
    /// </summary>
    public virtual void OnGUI()
    {

        GUI.skin = guiSkin;
        // These sizes follow the live Screen.width. At 1920 they are 48, 192, 38 (integer division
        // of 38.4) and 48.
        guiSkin.customStyles[2].fontSize = Screen.width / 40;
        guiSkin.customStyles[3].fontSize = Screen.width / 10;
        guiSkin.customStyles[4].fontSize = Screen.width / 50;
        guiSkin.customStyles[5].fontSize = Screen.width / 40;
        // The crosshair is drawn at half its texture size near the screen centre, hidden while
        // zoomed, paused, dead, or once the level is cleared.
        if (PlayerProperties.playerHealth > 0 && !isSnipper && !isPause && level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length > 0)
            GUI.DrawTexture(new Rect(SW / 2 - targetPointer.width / 3.7f, SH / 2 - targetPointer.height / 3.4f, targetPointer.width / 2, targetPointer.height / 2), targetPointer);
        if (!isPause && PlayerProperties.playerHealth > 0 && level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length > 0)
		{
			GUI.Label(new Rect(SH * 0.03f, SH * 0.16f, SH * 0.2f, SH * 0.2f), "Score : " + score, guiSkin.customStyles[5]);
			GUI.Label(new Rect(SH * 0.03f, SH * 0.21f, SH * 0.2f, SH * 0.2f), "Best   : " + PlayerPrefs.GetInt("bestScore"), guiSkin.customStyles[5]);
            
		}
        // A cleared level raises AdBlock to 1 while the completion screen shows; each button sets
        // it back to 0 before loading a scene.
        if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)
        {
            if (hyzapAds == false)
                hyzapAds = true;
            PlayerPrefs.SetInt("AdBlock", 1);
            print("" + PlayerPrefs.GetInt("Active_Levell"));

            // The completion screen and its buttons depend on the stored "Active_Levell" and
            // "Active_Level2" keys together with Menu.currentLevel. Each Next button advances both
            // before loading the next scene. The kill targets in DrawGamePlayGUI use the same
            // conditions.
            if (PlayerPrefs.GetInt("Active_Levell") < 1 || Menu.currentLevel == 1)
            {
                LevelDisable = true;
                GUI.DrawTexture(new Rect((SW - SW * 0.8f) / 1.4f, SH * 0.17f, SW * 0.7f, SH * 0.6421f), NextLevel);
                
                // Left button replays the current scene. The right button advances the stored
                // progress and loads the next build index.
                if (GUI.Button(new Rect((SW / 2 - SH * 0.3f) / 1.2f, (SH - SH * 0.18f) / 1.5f, SH * 0.2f, SH * 0.2f), string.Empty, guiSkin.customStyles[1]))
                {
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        audio.PlayOneShot(buttonClick, 2.0f);
                    // StartCoroutine runs Load up to its first yield at once, so the activity
                    // indicator starts before LoadLevel is requested.
                    StartCoroutine(Load());
                    LevelDisable = false;
                    PlayerPrefs.SetInt("AdBlock", 0);
                    Application.LoadLevel(Application.loadedLevel);
                }
                if (GUI.Button(new Rect((SW / 1.1f - SH * 0.3f) / 1.2f, (SH - SH * 0.18f) / 1.5f, SH * 0.2f, SH * 0.2f), string.Empty, guiSkin.customStyles[3]))
                {

                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        audio.PlayOneShot(buttonClick, 2.0f);
                    PlayerPrefs.SetInt("Active_Levell", 1);
                    Menu.currentLevel = 2;
                    PlayerPrefs.SetInt("AdBlock", 0);
                    StartCoroutine(Load());
                    LevelDisable = false;
                    Application.LoadLevel(Application.loadedLevel + 1);

                }
            }
            if (PlayerPrefs.GetInt("Active_Levell") == 1 && Menu.currentLevel == 2)
            {
                GUI.DrawTexture(new Rect((SW - SW * 0.8f) / 1.4f, SH * 0.17f, SW * 0.7f, SH * 0.6421f), NextLevel);
                if (GUI.Button(new Rect((SW / 2 - SH * 0.3f) / 1.2f, (SH - SH * 0.18f) / 1.5f, SH * 0.2f, SH * 0.2f), string.Empty, guiSkin.customStyles[1]))
                {
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        audio.PlayOneShot(buttonClick, 2.0f);
                    StartCoroutine(Load());
                    LevelDisable = false;
                    
                    PlayerPrefs.SetInt("AdBlock", 0);
                    Application.LoadLevel(Application.loadedLevel);
                }
                if (GUI.Button(new Rect((SW / 1.1f - SH * 0.3f) / 1.2f, (SH - SH * 0.18f) / 1.5f, SH * 0.2f, SH * 0.2f), string.Empty, guiSkin.customStyles[3]))
                {
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        audio.PlayOneShot(buttonClick, 2.0f);
                    PlayerPrefs.SetInt("Active_Level2", 2);
                    Menu.currentLevel = 3;
                    PlayerPrefs.SetInt("AdBlock", 0);
                    StartCoroutine(Load());
                    LevelDisable = false;
                    Application.LoadLevel(Application.loadedLevel + 1);
                    
                }
            }
            // The third completion case has no buttons. It only schedules
            // ActivateNextZombiesCollection ten seconds later, and zombieActive stops OnGUI
            // rescheduling it on later passes.
            if (PlayerPrefs.GetInt("Active_Level2") == 2 && Menu.currentLevel == 3 && zombieActive != true)
            {
                Invoke("ActivateNextZombiesCollection", 10);
                zombieActive = true;
            }

        }
		if(PlayerProperties.playerHealth <= 0)
		{
            // Controls are turned off on every pass while dead; DrawGamePlayGUI, which turns them
            // back on, isn't called at zero health.
            fpcScript.enabled = false;
            radarScript.enabled = false;
			JoystickBG.SetActive(false);
			JoystickGameObj.SetActive(false);
			touchPad.SetActive(false);
            if (chartAds == false)
                chartAds = true;
            PlayerPrefs.SetInt("AdBlock", 1);
			// This block runs on every OnGUI pass while the player is dead. A best score is the
			// higher of the stored best and this run's score: 50 over a stored 30 gives 50. After
			// that bestScore equals score, so later passes take the else branch.
			if(score > bestScore)
			{
                bestScore = score;
				PlayerPrefs.SetInt("bestScore", bestScore);
				PlayerPrefs.Save();
			}
			else
                PlayerPrefs.SetInt("bestScore", bestScore);
            GUI.DrawTexture(new Rect((SW - SW * 0.8f) / 1.4f, SH * 0.17f, SW * 0.7f, SH * 0.6421f), gameOver);
            // Restart clears isPause because that static survives the scene reload.
            if (GUI.Button(new Rect((SW / 1.1f - SH * 0.3f) / 1.2f, (SH - SH * 0.18f) / 1.5f, SH * 0.2f, SH * 0.2f), string.Empty, guiSkin.customStyles[1]))
			{
                if (PlayerPrefs.GetString("SoundOn") == "True")
                    audio.PlayOneShot(buttonClick, 2.0f);
                StartCoroutine(Load());
                PlayerPrefs.SetInt("AdBlock", 0);
                isPause = false;
                Application.LoadLevel(Application.loadedLevel);
				
			}
            // Returns to build index 1 and sets levelTrue and level_menu for the scene that loads.
            if (GUI.Button(new Rect((SW / 2 - SH * 0.3f) / 1.2f, (SH - SH * 0.18f) / 1.5f, SH * 0.2f, SH * 0.2f), string.Empty, guiSkin.customStyles[2]))
			{
                
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        audio.PlayOneShot(buttonClick, 2.0f);
                    StartCoroutine(Load());
                    PlayerPrefs.SetInt("levelTrue", 1);
                    PlayerPrefs.SetInt("AdBlock", 0);
                    level_menu = true;
                    Application.LoadLevel(1);
               
			}
		}
        //health bar From Health
        float btnHealthLength;
        // At exactly 1000 the bar uses currentHealth over 100: 100 gives 332 / 1.19, about 279
        // pixels. Otherwise it uses playerHealth over 1000: 500 gives 166 / 1.23, about 135. The
        // 999.9999 set by a health pickup takes the second path.
        if (PlayerProperties.playerHealth == 1000)
           btnHealthLength = currentHealth / 100 * btnHealthWidth / 1.19f;
        else
        {
            currentHealth = PlayerProperties.playerHealth;
            btnHealthLength = currentHealth / 1000 * btnHealthWidth / 1.23f;
        }
        if (!isPause && PlayerProperties.playerHealth > 0 && level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length > 0)
        {
            // The foreground's top is 1.55 × btnHealthY, 100.75 for a y of 65.
            GUI.DrawTexture(new Rect(SH * 0.205f, btnHealthY + btnHealthY * 0.55f, btnHealthLength, btnHealthHeight - btnHealthHeight * 1.8f), clockFG);
            GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
        }
        // While SniperEnemyAI.enemiesStop is set, the joystick objects are turned off after
        // DrawGamePlayGUI turned them on in the previous pass.
        if (SniperEnemyAI.enemiesStop)
        {
            JoystickBG.SetActive(false);
            JoystickGameObj.SetActive(false);
        }

        // DrawGamePlayGUI re-enables the movement scripts and touch controls, which undoes what
        // the pause and death paths switched off.
        if (!isPause && PlayerProperties.playerHealth > 0 && level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length > 0)
            DrawGamePlayGUI();
        if (isPause && PlayerProperties.playerHealth > 0)
            DrawPauseDialog();
   }
   /// <summary>
   /// Shown while paused and alive. It switches off controls on each pass and offers resume,
   /// restart and main menu; resume just clears isPause so DrawGamePlayGUI takes over on the next
   /// pass.
   /// </summary>
   public virtual void DrawPauseDialog()
    {
        fpcScript.enabled = false;
        radarScript.enabled = false;
        JoystickBG.SetActive(false);
        JoystickGameObj.SetActive(false);
        touchPad.SetActive(false);
        // Slider sizes track the health bar dimensions from Start.
        guiSkin.horizontalSlider.fixedWidth = btnHealthWidth;
        guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;
        guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth * 0.1f;
        guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight;
        guiSkin.customStyles[0].fontSize = Screen.width / 10;
        GUI.DrawTexture(new Rect((SW - SW * 0.8f) / 1.4f, SH * 0.17f, SW * 0.7f, SH * 0.6421f), pause);
        if (GUI.Button(new Rect((SW / 1.27f - SH * 0.01f) / 1.2f, (SH - SH * 0.18f) / 1.5f, SH * 0.2f, SH * 0.2f), string.Empty, guiSkin.customStyles[0]))
		{

            audio.PlayOneShot(buttonClick, 2.0f);
            if (PlayerPrefs.GetString("SoundOn") == "True")
                AudioListener.volume = 1f;
			isPause = false;
            PlayerPrefs.SetInt("AdBlock", 0);
        }
        // Restart clears isPause because the static flag would otherwise reopen this dialog in the
        // reloaded scene.
        if (GUI.Button(new Rect((SW / 2.3f - SH * 0.3f) / 1.2f, (SH - SH * 0.18f) / 1.5f, SH * 0.2f, SH * 0.2f), string.Empty, guiSkin.customStyles[1]))
		{

            audio.PlayOneShot(buttonClick, 2.0f);
            if (PlayerPrefs.GetString("SoundOn") == "True")
                AudioListener.volume = 1f;
            StartCoroutine(Load());
            PlayerPrefs.SetInt("AdBlock", 0);
            isPause = false;
			Application.LoadLevel(Application.loadedLevel);
		}
        // Goes to build index 1, setting levelTrue and level_menu like the game-over menu button.
        if (GUI.Button(new Rect((SW / 1.44f - SH * 0.3f) / 1.2f, (SH - SH * 0.18f) / 1.5f, SH * 0.2f, SH * 0.2f), string.Empty, guiSkin.customStyles[2]))
        {

            audio.PlayOneShot(buttonClick, 2.0f);
            if (PlayerPrefs.GetString("SoundOn") == "True")
                AudioListener.volume = 1f;
            StartCoroutine(Load());
            PlayerPrefs.SetInt("levelTrue", 1);
            isPause = false;
            PlayerPrefs.SetInt("AdBlock", 0);
            level_menu = true;
            Application.LoadLevel(1);
            isAdsPause = true;
        }
    }
   /// <summary>
   /// Draws the in-play HUD and handles fire touches. It runs only while alive, unpaused and with
   /// CapsuleColliders left in the current level.
   /// </summary>
   public virtual void DrawGamePlayGUI()
    {
        // Field of view 10 with the scope overlay applies only to the gun. Other weapons keep the
        // plain crosshair and the field of view last set.
        if (isSnipper)
            if (SelWeapon == WEAPON_GUN)
            {
                camera.fieldOfView = 10;
                LightONOFF.gameObject.SetActive(true);
                GUI.DrawTexture(new Rect(0, 0, SW, SH), snipper, ScaleMode.ScaleToFit);
            }
            else
                GUI.DrawTexture(new Rect(SW / 2 - targetPointer.width/3.7f, SH / 2 - targetPointer.height/3.4f, targetPointer.width / 2, targetPointer.height / 2), targetPointer);
        else
        {
            camera.fieldOfView = 40;
            LightONOFF.gameObject.SetActive(false);
        }

        if (GUI.Button(new Rect(SW - SH * 0.175f, SH * 0.401f, SH * 0.2f, SH * 0.2f), texSnipper, guiSkin.customStyles[5]) && Time.time > timeReload)
        {
        }
        fpcScript.enabled = true;
        radarScript.enabled = true;
        JoystickBG.SetActive(true);
        JoystickGameObj.SetActive(true);
        touchPad.SetActive(true);

        // Choosing the gun keeps the zoom state; choosing the launcher below clears it.
        if (GUI.Button(new Rect(SH * 0.03f, SH * 0.44f, SH * 0.23f, SH * 0.116f), texSecGun, guiSkin.customStyles[5]))
        {
            if (PlayerPrefs.GetString("SoundOn") == "True")
                audio.PlayOneShot(buttonClick, 2.0f);
                SelWeapon = WEAPON_GUN;
            changeWeapon();
            
        }
        if (GUI.Button(new Rect(SH * 0.03f, SH * 0.56f, SH * 0.23f, SH * 0.116f), texRL, guiSkin.customStyles[5]))
        {
            if (PlayerPrefs.GetString("SoundOn") == "True")
                audio.PlayOneShot(buttonClick, 2.0f);
            SelWeapon = WEAPON_RL;
            changeWeapon();
            isSnipper = false;
        }

        // The third case shows Destroy_tanks2, counted in HitTank, while the other two show
        // Destroy_tanks from the three tank references.
        if (PlayerPrefs.GetInt("Active_Level2") == 2 && Menu.currentLevel == 3)
        {
            GUI.Label(new Rect(SH * 0.03f, SH * 0.31f, SH * 0.2f, SH * 0.2f), "Enemies : " + kill_Enemies + "/40", guiSkin.customStyles[5]);
            GUI.Label(new Rect(SH * 0.03f, SH * 0.26f, SH * 0.2f, SH * 0.2f), "Tank : " + Destroy_tanks2 + "/9", guiSkin.customStyles[5]);
        }
        if (PlayerPrefs.GetInt("Active_Levell") < 1 || Menu.currentLevel == 1)
        {
            GUI.Label(new Rect(SH * 0.03f, SH * 0.31f, SH * 0.2f, SH * 0.2f), "Enemies : " + kill_Enemies + "/11", guiSkin.customStyles[5]);
            GUI.Label(new Rect(SH * 0.03f, SH * 0.26f, SH * 0.2f, SH * 0.2f), "Tank : " + Destroy_tanks + "/3", guiSkin.customStyles[5]);

        }
        if (PlayerPrefs.GetInt("Active_Levell") == 1 && Menu.currentLevel == 2)
        {
            GUI.Label(new Rect(SH * 0.03f, SH * 0.31f, SH * 0.2f, SH * 0.2f), "Enemies : " + kill_Enemies + "/16", guiSkin.customStyles[5]);
            GUI.Label(new Rect(SH * 0.03f, SH * 0.26f, SH * 0.2f, SH * 0.2f), "Tank : " + Destroy_tanks + "/3", guiSkin.customStyles[5]);

        }
        // Rockets left over 6, and the gun clip over its reserve.
        GUI.Label(new Rect(SH * 0.15f, SH * 0.64f, SH * 0.25f, SH * 0.25f), counterRL + " / 6", guiSkin.customStyles[4]);
        GUI.Label(new Rect(SH * 0.13f, SH * 0.52f, SH * 0.25f, SH * 0.25f), playerGunBurst + " / " + countReload, guiSkin.customStyles[4]);
        // Each touch inside rectFire can fire on each OnGUI pass. For the gun, CameraJerk has no
        // yield and runs to the end inside StartCoroutine, and its animation.Play makes isPlaying
        // true, so further shots wait until the "Fire" clip ends.
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (rectFire.Contains(Input.GetTouch(i).position) && Input.touchCount > 0)
            {

                istexFire = false;
                if (SelWeapon == WEAPON_TT
             && DtimeReload >= 0 && DplayerGunBurst > 0
             &&  !SPlayerProperties.GunTT.animation.isPlaying)
                {
                    gameObject.layer = 1;
                    gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
                    StartCoroutine(CameraJerk());
                }

                if (SelWeapon == WEAPON_GUN 
                    && Time.time > timeReload
                    && countReload >= 0 && playerGunBurst > 0 
                    && !SPlayerProperties.GunMachine.animation.isPlaying)
                {
                    gameObject.layer = 1;
                    gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
                    StartCoroutine(CameraJerk());
                }
                // An empty launcher plays a click at most once per DFireTime step. Otherwise a
                // rocket fires at most once per step: at Time.time 12.7 DFireTime becomes 13, so
                // the next shot is allowed after 13.0.
                if (SelWeapon == WEAPON_RL)
                    if (counterRL <= 0 && Time.time > DFireTime)
                    {
                        DFireTime = (int)(Time.time + 1);
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                            AudioSource.PlayClipAtPoint(EmptyBurstSound, transform.position);
                    }
                    else
                    {
                        if (Time.time > DFireTime)
                        {
                            DFireTime = (int)(Time.time + 1);
                            StartCoroutine(CameraJerk());
                        }
                    }

                // The pressed look is the same texture 0.02 × SH larger and moved 5 pixels up and
                // left.
                if (istexFire == false)
                {
                    istexFire = true;
                    GUI.DrawTexture(new Rect(SW - SH * 0.237f - 5, SH * 0.7f - 5, SH * 0.236f, SH * 0.236f), texFire);
                }
                else
                    GUI.DrawTexture(new Rect(SW - SH * 0.237f, SH * 0.7f, SH * 0.216f, SH * 0.216f), texFire);

            }
            else
                istexFire = true;
        }
        if (istexFire == false)
        {
            istexFire = true;
            GUI.DrawTexture(new Rect(SW - SH * 0.237f - 5, SH * 0.7f - 5, SH * 0.236f, SH * 0.236f), texFire);
        }
        else
            GUI.DrawTexture(new Rect(SW - SH * 0.237f, SH * 0.7f, SH * 0.216f, SH * 0.216f), texFire);
        // Pausing raises AdBlock; DrawPauseDialog takes over on the next pass because isPause is
        // now set.
        if ((PlayerProperties.playerHealth > 0) && GUI.Button(new Rect(SW * 0.01f, SH * 0.02f, SH * 0.15f, SH * 0.15f), texPause, guiSkin.customStyles[5]))
        {


            if (PlayerPrefs.GetString("SoundOn") == "True")
                audio.PlayOneShot(buttonClick, 2.0f);
            isPause = true;
            PlayerPrefs.SetInt("AdBlock", 1);
            if (isAdsPause == true)
                isAdsPause = false;
            
        }
    }
   /// <summary>
   /// One shot of the selected weapon. Gun and WEAPON_TT run through without yielding; the launcher
   /// path waits one second before showing the launcher rocket again.
   /// </summary>
   public virtual IEnumerator CameraJerk()
    {
        if (SelWeapon == WEAPON_GUN)
        {
                SPlayerProperties.GunMachine.animation.Play("Fire");
                if (PlayerPrefs.GetString("SoundOn") == "True")
                    AudioSource.PlayClipAtPoint(FireSound, transform.position);
                // Each gun shot spends a round, raycasts, and nudges the character 0.05 up.
                if (playerGunBurst > 0)
                {
                    playerGunBurst--;
                    checkHit();
                    float Yaxis = transform.position.y+0.05f;
                    Vector3 newpos = character.transform.position;
                    newpos.y = Yaxis;
                    character.transform.position = newpos;
                }
            // Example: the last round leaves playerGunBurst 0. If past timeReload with reserve
            // left, ReloadWeapon refills to 30, lowers the reserve by 30 and sets the 4 second
            // lock.
            if (Time.time > timeReload && playerGunBurst <= 0
                && countReload>0)
                ReloadWeapon();
        }
        if (SelWeapon == WEAPON_TT)
        {
                // The clip refills to 8 as soon as the last round is spent.
                DFireTime = (int)(Time.time + 0.5f);
                if (DplayerGunBurst > 0)
                {
                    SPlayerProperties.GunTT.animation.Play("TTFire");
                    AudioSource.PlayClipAtPoint(TTFireSound, transform.position);
                    checkHit();
                    float YaxisTT = transform.position.y;
                    Vector3 TTnewpos = character.transform.position;
                    TTnewpos.y = YaxisTT;
                    character.transform.position = TTnewpos;
                    DplayerGunBurst--;
                    if (DplayerGunBurst <= 0)
                        ReloadWeapon();
                }
                gameObject.layer = 2;
                gameObject.layer = LayerMask.NameToLayer("Default");
            
        }

        if (SelWeapon == WEAPON_RL)
		{
            // Each launch uses a rocket from counterRL and spawns a clone of rlRocket at its
            // current pose. TransformDirection turns the local force (-75, 75, 5000) into world
            // space, so the rocket goes mostly forward along the player's facing.
            rocket.rigidbody.isKinematic = false;
            counterRL--;
            prefebRLPartical.gameObject.SetActive(true);
            prefebRL = (GameObject)Instantiate(rlRocket, rlRocket.transform.position, rlRocket.transform.rotation);
            prefebRL.rigidbody.AddForce((transform.TransformDirection(new Vector3(-75, 75, 5000))));
            float Yaxis = transform.position.y+0.035f;
            Vector3 newpos = character.transform.position;
            newpos.y = Yaxis;
            character.transform.position = newpos;
            
            if (rlGunBurst > 0)
            {checkHit();
            print("true");
                rlGunBurst--;
            }
            // With rlGunBurst at 1, every launch reaches this block. It hides the launcher rocket,
            // resets rlGunBurst through ReloadWeapon, waits a second and shows it again.
            if (rlGunBurst <= 0)
            {
                
                rlRocket.gameObject.SetActive(false);
                ReloadWeapon();
                rocket.rigidbody.isKinematic = true;
                yield return new WaitForSeconds(1);
                rlRocket.gameObject.SetActive(true);
            }
            // This runs after the one second wait, so on the sixth rocket the model is shown again
            // and then hidden here.
            if (counterRL == 0)
            { 
                rlRocket.gameObject.SetActive(false);

            }
        }
	}
    /// <summary>
    /// Hides all three weapon models, then shows the selected one. Until timeReload has passed,
    /// neither gun model is shown.
    /// </summary>
    public virtual void changeWeapon()
    {
        SPlayerProperties.GunTT.SetActive(false);
        SPlayerProperties.GunMachine.SetActive(false);
        SPlayerProperties.RL.SetActive(false);
        isRL = false;
        if (SelWeapon == WEAPON_RL)
        {
            isRL = true;
            SPlayerProperties.RL.SetActive(true);
        }

        if (SelWeapon == WEAPON_TT && Time.time > timeReload)
        {
            PlayerPrefs.SetInt("SelectedGun", 1);
            PlayerPrefs.Save();
            SPlayerProperties.GunTT.SetActive(true);
        }
        if (SelWeapon == WEAPON_GUN && Time.time > timeReload)
        {
            SPlayerProperties.GunMachine.SetActive(true);
        }
    }
    /// <summary>
    /// The gun reload takes 30 rounds from the reserve and starts a 4 second lock read by
    /// DrawGamePlayGUI and changeWeapon. The other two weapons just refill their counters.
    /// </summary>
    public virtual void ReloadWeapon() {
        if (SelWeapon == WEAPON_GUN)
        {
            if (PlayerPrefs.GetString("SoundOn") == "True")
                AudioSource.PlayClipAtPoint(ReloadSound, transform.position);
            SPlayerProperties.GunMachine.animation.Play("Reload");
            timeReload = (int)(Time.time + 4);
            isReloadSec = true;
            countReload -= 30;
            playerGunBurst = 30;
        }
        if (SelWeapon == WEAPON_TT)
        {
            SPlayerProperties.GunTT.animation.Play("TTReload");
            DplayerGunBurst = 8;
        }
        if (SelWeapon == WEAPON_RL)
        {
            prefebRLPartical.gameObject.SetActive(false);
            rlGunBurst = 1;


        }
	}
    public virtual void checkHit()
    {
        // The ray goes through the viewport centre of Camera.main, where the crosshair is drawn. A
        // miss leaves the previous hit in place and does nothing.
        Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
        if (Physics.Raycast(ray, out hit))
        {
            if (SelWeapon == WEAPON_TT || SelWeapon == WEAPON_GUN)
            {
                Debug.DrawLine(transform.position, hit.point,Color.red);
                print(hit.collider.tag);
                string tag = hit.collider.tag;
                // PatrolEnemy uses the rifle handler. Metal and TankBody share the same spark
                // effect, as do Concrete and Building.
                if (tag == "StaticEnemyRifle")
                    HitStaticEnemyRifle();
                else if (tag == "StaticEnemyGun")
                    HitStaticEnemyGun();
                else if (tag == "PatrolEnemy")
                    HitStaticEnemyRifle();
                else if (tag == "SniperLyingEnemy")
                    HitSniperLyingEnemy();
                else if (tag == "SniperEnemy")
                    HitSniperEnemy();
                else if (tag == "Metal")
                {
                    GameObject metaleffectclone;
                    metaleffectclone = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
                    Destroy(metaleffectclone, 1);
                    AudioSource.PlayClipAtPoint(metalSound, transform.position);
                }
                else if (tag == "TankBody")
                {
                    GameObject metaleffectclone;
                    metaleffectclone = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
                    Destroy(metaleffectclone, 1);
                    AudioSource.PlayClipAtPoint(metalSound, transform.position);
                }
                else if (tag == "Concrete")
                {
                    GameObject concreteeffectclone;
                    concreteeffectclone = (GameObject)Instantiate(concreteEffect, hit.point, transform.rotation);
                    Destroy(concreteeffectclone, 0.7f);
                    AudioSource.PlayClipAtPoint(concreteSound, transform.position);
                }
                else if (tag == "Building")
                {
                    GameObject concreteeffectclone;
                    concreteeffectclone = (GameObject)Instantiate(concreteEffect, hit.point, transform.rotation);
                    Destroy(concreteeffectclone, 0.7f);
                    AudioSource.PlayClipAtPoint(concreteSound, transform.position);
                }
                else if (tag == "Dirt")
                {
                    GameObject dirteffectclone;
                    dirteffectclone = (GameObject)Instantiate(dirtEffect, hit.point, transform.rotation);
                    Destroy(dirteffectclone, 1);
                }
                else if(tag == "Health")
                {
                    // A health pickup sets health just under 1000, so the bar uses the
                    // playerHealth over 1000 path, and the pickup is hidden.
                    PlayerProperties.playerHealth = 999.9999f;
                    hit.collider.gameObject.SetActive(false);
                }
            }
           
            // For rockets only TankBody has an effect: the tank object goes one second later and
            // TankHit runs after the same delay. Any untagged hit clears Tank_Texture.
            if (SelWeapon == WEAPON_RL)
            {Debug.DrawLine(transform.position, hit.point, Color.red);
                string tag = hit.collider.tag;
                if (tag == "wall1")
                {
                }
                else if (tag == "wall2")
                {
                }

                else if (tag == "wall3")
                {
                }

                else if (tag == "TankBody")
                {
                    GameObject Tankeffect;
                    Tankeffect = (GameObject)Instantiate(tankeffect, hit.point, transform.rotation);
                    Destroy(Tankeffect, 10); Destroy(hit.collider.gameObject, 1);
                    Invoke("TankHit", 1.0f);
                }
                else if (tag == "Building")
                {
                }
                else if (tag == "computer")
                {
                }
                else
                    Tank_Texture = false;
            }

        }
    }
    public virtual void CheckpointClear()
    {
    }
   
    /// <summary>
    /// Shared hit pattern: a half-second blood effect and one point off enemyPower. At 0 the
    /// collider is disabled so later rays pass through, 10 score points are added, a death clip
    /// plays on layer 4, the rigidbody is frozen, and the object is destroyed after 3.55 s.
    /// </summary>
    public virtual void HitStaticEnemyRifle()
    {
        GameObject bloodeffectclone;
        bloodeffectclone = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);
        Destroy(bloodeffectclone, 0.5f);

        enemyPower--;
        if (enemyPower == 0)
        {
            hit.collider.enabled = false;

            audio.PlayOneShot(enemyDie1, 5.0f);
            score+=10;
            int randomAnimNum = Random.Range(0, 2);
                kill_Enemies++;
                PlayAudioClip(enemyDie2, hit.point, 1.0f, 25);
                hit.collider.gameObject.animation["Daying_on_belt"].layer = 4;
                hit.collider.animation["Daying_on_belt"].speed = 0.4f;
                hit.collider.gameObject.animation.Play("Daying_on_belt");
                hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
                Destroy(hit.collider.gameObject, 3.55f);
                enemyPower = 1;
        }
    }
    /// <summary>
    /// Same flow as HitStaticEnemyRifle with the "MG_Die_on_belt" clip at double that speed.
    /// </summary>
    public virtual void HitStaticEnemyGun()
    {
        GameObject bloodeffectclone;
        bloodeffectclone = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);
        Destroy(bloodeffectclone, 0.5f);
        enemyPower--;
        if (enemyPower == 0)
        {
            hit.collider.enabled = false;

            audio.PlayOneShot(enemyDie1, 5.0f);
            score += 10;
            int randomAnimNum = Random.Range(0, 2);
                kill_Enemies++;
                PlayAudioClip(enemyDie2, hit.point, 1.0f, 25);
                hit.collider.gameObject.animation["MG_Die_on_belt"].layer = 4;
                hit.collider.animation["MG_Die_on_belt"].speed = 0.8f;
                hit.collider.gameObject.animation.Play("MG_Die_on_belt");
                hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
                Destroy(hit.collider.gameObject, 3.55f);
            enemyPower = 1;
        }
    }
    /// <summary>
    /// Adds score but doesn't count toward kill_Enemies; the object is destroyed after two seconds.
    /// </summary>
    public virtual void HitSniperLyingEnemy()
    {


        GameObject bloodeffectclone;
        bloodeffectclone = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);
        Destroy(bloodeffectclone, 0.5f);
        enemyPower--;
        if (enemyPower == 0)
        {
            hit.collider.enabled = false;

            audio.PlayOneShot(enemyDie1, 5.0f);
            score += 10;
            PlayAudioClip(enemyDie1, hit.point, 1.0f, 15);
            hit.collider.gameObject.animation["Daying_lying"].layer = 3;
            hit.collider.animation["Daying_lying"].speed = 0.2f;
            hit.collider.gameObject.animation.Play("Daying_lying");
            hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
            Destroy(hit.collider.gameObject, 2.0f);
            enemyPower = 1;
        }
    }
    /// <summary>
    /// Destroy is deferred to the end of the frame, so the enemy's rotation can still be read for
    /// the ragdoll, which is removed after five seconds.
    /// </summary>
    public virtual void HitSniperEnemy()
    {


        GameObject bloodeffectclone;
        bloodeffectclone = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);
        Destroy(bloodeffectclone, 0.5f);
        enemyPower--;
        if (enemyPower == 0)
        {
            hit.collider.enabled = false;

            audio.PlayOneShot(enemyDie1, 5.0f);
            score += 10;
            PlayAudioClip(enemyDie2, hit.point, 1.0f, 15);
            Destroy(hit.collider.gameObject);
            GameObject ragdoll = (GameObject)Instantiate(enemyRegdollPrefab, hit.point, hit.collider.gameObject.transform.rotation);
            Destroy(ragdoll, 5);
            enemyPower = 1;
        }
    }
    /// <summary>
    /// The target of the one second Invoke in checkHit.
    /// </summary>
    public virtual void TankHit()
    {
        HitTank();
    }
    /// <summary>
    /// Each call adds 20 points. A tank kill is counted when the shared enemyPower reaches 0, which
    /// with its usual value of 1 is every call.
    /// </summary>
    public virtual void HitTank()
    {
        score += 20;
        enemyPower--;
        if (enemyPower == 0)
        {
            Destroy_tanks2++;
            enemyPower = 1;
        }
    }
    /// <summary>
    /// Places smoke and fire on the collider in hit, so it depends on a prior checkHit.
    /// </summary>
    public virtual void BuildingFire()
    {
        Instantiate(prefabBuildingSmoke, hit.collider.transform.position, hit.collider.transform.rotation);
        Instantiate(prefabBuildingFire, hit.collider.transform.position, hit.collider.transform.rotation);
    }
    /// <summary>
    /// Clearing zombieActive lets OnGUI schedule this again while the third completion case holds.
    /// </summary>
    public virtual void ActivateNextZombiesCollection()
    {
        collectionActivation = true;
        zombieActive = false;
        
    }
    /// <summary>
    /// Re-invokes itself, so the flag is raised 1 s after Start and every 15 s after that. Nothing
    /// here clears it.
    /// </summary>
    public virtual void ForBirdsAudio()
    {
        isPlayBirdsAudio = true;
        Invoke("ForBirdsAudio", 15);
    }
    public virtual void ForCrowAudio()
    {
        isPlayCrowAudio = true;
        Invoke("ForCrowAudio", 20);
    }
    public virtual void ForWindCrossingAudio()
    {
        isPlayWindCrossingAudio = true;
        Invoke("ForWindCrossingAudio", 9);
    }
    /// <summary>
    /// Zero health makes OnGUI show the game-over screen on its next pass.
    /// </summary>
    public virtual void GameEndWrongly()
    {
        PlayerProperties.playerHealth = 0;
    }
    public virtual void LevelExplosionTrue()
    {
        isPlayLevelExplosion = true;
    }
    /// <summary>
    /// Plays the clip twice: from a temporary object placed at position, and as a one-shot on this
    /// object's own AudioSource. The returned source is destroyed once the clip's length has
    /// passed.
    /// </summary>
    public virtual AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume, float distance)
    {
        GameObject go = new GameObject("One shot audio");
        go.transform.position = position;
        AudioSource source = (AudioSource)go.AddComponent(typeof(AudioSource));
        source.clip = clip;
        source.volume = volume;
        source.minDistance = distance;

        source.Play();
        audio.PlayOneShot(clip, 2.0f);
        
        Destroy(go, clip.length);
        return source;
    }

    /// <summary>
    /// Starts the large Android activity indicator so it shows while the following LoadLevel call
    /// loads a scene.
    /// </summary>
    public virtual IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(00);
    }
}
