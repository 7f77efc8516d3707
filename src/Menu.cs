/*
 * Runs the main menu and level-select screens with immediate-mode GUI. Which screen shows depends
 * on isQuit, ShowLevel and the static PlayerFire.level_menu. OnGUI reads and writes these flags,
 * while Update turns Escape presses into screen changes and applies the stored MusicOn preference
 * every frame. Start normalises the MusicOn and SoundOn strings in PlayerPrefs before loading
 * textures. Picking an unlocked level stores its number in the static currentLevel, starts the
 * activity indicator via Load and loads that level's scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour
{
	private Texture2D mainMenuBtnBG;
	private Texture missionBtn, helpBtn, helpText;
	private Texture startBtn, instructionBG;
	private Texture backText;
	public Texture musicOnText, musicOffText;
	private Texture texShare, texApp;
	public Texture texSoundOn, texSoundOff;
	private Texture texTitle, texBG;
	public Texture texQuit;
	private Texture texTryMe;
	public Texture logo, texMenu;
	public AudioClip buttonClick;
	private bool isQuit = false;
	public GUISkin mySkin;
	/// <summary>
	/// Read once when the component is created, so the layouts below keep these sizes even if the
	/// resolution changes later.
	/// </summary>
	private float SW = Screen.width;
	private float SH = Screen.height;
	private Rect rectTryMe = new Rect (0, Screen.height - Screen.height * 0.256f,Screen.height * 0.256f,Screen.height * 0.256f);
	private bool istexTryMe = true;
	public GameObject MenuAudio;
	static public AndroidJavaClass pluginClass;
	static public AndroidJavaObject jObject;
	
	public bool ShowLevel;
	
	
	public static bool isMenuAds = true;
	
	void Awake () {
		// Time.timeScale is global and survives scene loads, so this undoes any pause still in
		// effect when the menu opens.
		Time.timeScale=1;
		
	}		
	// Use this for initialization
	void Start ()
	{
		// Any value other than "False", including an unset key, is stored as "True", so later
		// checks compare against just these two strings.
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString ("MusicOn", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save ();
			
		}
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			PlayerPrefs.SetString ("SoundOn", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save ();
		}
		LoadMyResources ();

		
	}
	
	void Ads() {
		if (!isAdsCalled) {
			isAdsCalled = true;
		}
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		
		// These three Escape blocks run in order. With help closed, the first block flips isQuit;
		// if the level screen is open, the third flips it back. Example: with isQuit false and
		// ShowLevel true, Escape makes isQuit true and then false, so the level screen closes to
		// the main menu with no quit dialog.
		if (Input.GetKeyDown(KeyCode.Escape) && !showHelp) {
			
			showHelp= false;
			isQuit = !isQuit;
		} 
		
		if (Input.GetKeyDown(KeyCode.Escape) && showHelp == true) {
			
			showHelp= false;
		} 
		if (PlayerFire.level_menu == true) {
			ShowLevel=true;
			
			
		}
		if (Input.GetKeyDown(KeyCode.Escape) && ShowLevel == true ) {
			
			PlayerFire.level_menu = false;
			ShowLevel = false;
			isQuit = !isQuit;
		}
		
		// The preference is re-read every frame, so a toggle saved in OnGUI takes effect on the
		// next frame. A listener volume of 0 mutes all audio, and this AudioSource is also
		// disabled.
		if (PlayerPrefs.GetString ("MusicOn") == "True") {
			AudioListener.volume = 1;
			audio.enabled=true;
		}
		
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			AudioListener.volume = 0;
			audio.enabled=false;
		}
		
	}
	
	public Texture screenShot;
	public bool showHelp=false;
	public void OnGUI ()
	{
		GUI.skin = mySkin;
		// The main menu needs both level flags clear, while level select below needs both set; if
		// the flags disagree, neither screen is drawn.
		if(!ShowLevel && !PlayerFire.level_menu){
			
			GUI.DrawTexture (new Rect ((SW - SW * 0.67f) / 2, SH * 0.07f, SW * 0.65f, SH * 0.3f), logo);
			if (! isQuit) {
			
				 // With SW 1280 and SH 720, x = (1280 / 0.56 − 252) / 2 ≈ 1017, so the 252-pixel
				 // square ends near 1269, just inside the right edge.
				 if (GUI.Button (new Rect ((SW / 0.56f - Screen.height * 0.35f) / 2, Screen.height * 0.45f, Screen.height * 0.35f,Screen.height * 0.35f), string.Empty,mySkin.customStyles[1])) {
					ShowLevel=true;
					PlayerFire.level_menu = true;
					if (PlayerPrefs.GetString ("SoundOn") == "True") {
						audio.PlayOneShot (buttonClick, 2.0f);
					}
				}
				if (GUI.Button(new Rect((SW /18 - Screen.height * 0.2f) / 2 +SW/15.8f,(SH /1.2f - Screen.height * 0.22f) / 2,
						  Screen.height * 0.2f,Screen.height * 0.2f), string.Empty,mySkin.customStyles[3])) {
						Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
						if (PlayerPrefs.GetString ("SoundOn") == "True") {
						audio.PlayOneShot (buttonClick, 2.0f);
					}
				}

				
				
				// Turning sound off plays no click. Turning it on plays the click without checking
				// SoundOn, which is still "False" at that point.
				if (PlayerPrefs.GetString ("SoundOn") == "True") {
					if (GUI.Button(new Rect((SW/18 - Screen.height * 0.2f) / 2 +SW/15.8f,(SH /2 - Screen.height * 0.22f) / 2 + SH / 2.5f, 
						Screen.height * 0.2f,Screen.height * 0.2f), string.Empty,mySkin.customStyles[7])) 
					{
						PlayerPrefs.SetString ("SoundOn", "False");
						PlayerPrefs.Save ();
					}
				} else {
					if (GUI.Button(new Rect((SW/18 - Screen.height * 0.2f) / 2 +SW/15.8f,(SH /2 - Screen.height * 0.22f) / 2 + SH / 2.5f, 
						Screen.height * 0.2f,Screen.height * 0.2f), string.Empty,mySkin.customStyles[8])) 
					{
						audio.PlayOneShot (buttonClick, 2.0f);
						PlayerPrefs.SetString ("SoundOn", "True");
						PlayerPrefs.Save ();
					}		
				}
				
				
			} else {
				GUI.DrawTexture (new Rect ((SW - SW * 0.8f) / 1.4f, SH * 0.17f, SW * 0.7f, SH * 0.6421f), texQuit);
				if(GUI.Button(new Rect((SW/2.3f - SH * 0.17f)/1.2f , 
						      SH * 0.3f + SH * 0.28f, SH * 0.19f, SH * 0.11f), string.Empty,mySkin.customStyles[5])) 
						Application.Quit();
				if(GUI.Button(new Rect((SW/1.8f - SH * 0.17f)/1.2f + SW/4.2f, 
						      SH * 0.3f + SH * 0.28f, SH * 0.19f, SH * 0.11f), string.Empty,mySkin.customStyles[6]))
						isQuit = false;
			}
		}
		// Level buttons are squares sized from SH, on columns at 0.14, 0.36, 0.56 and 0.76 of
		// width and rows at 0.2 and 0.6 of height. The back button sits at the top-left corner.
		if (ShowLevel == true && PlayerFire.level_menu==true ) {
			if( GUI.Button(new Rect(SW * 0.14f,SH * 0.2f,SH * 0.22f,SH * 0.22f), string.Empty,mySkin.customStyles[9])){
				if (PlayerPrefs.GetString ("SoundOn") == "True") {
					audio.PlayOneShot (buttonClick, 2.0f);}
				PlayerFire.level_menu=false;
				// The activity indicator starts before the scene load. currentLevel keeps the chosen
				// level number (1–3) in a static that survives the load, while the scene index is
				// that number plus one.
				StartCoroutine(Load());
				currentLevel = 1;
				Application.LoadLevel(2);

			}

			if( GUI.Button(new Rect(0,0,SH * 0.22f,SH * 0.22f), string.Empty,mySkin.customStyles[13])){
				if (PlayerPrefs.GetString ("SoundOn") == "True") {
					audio.PlayOneShot (buttonClick, 2.0f);
				}
				PlayerFire.level_menu=false;
				ShowLevel=false;
				
				
			}
			
			
			// Level 2 unlocks only when the int under "Active_Levell" is exactly 1. An unset key
			// reads 0, so the locked style 10 button is drawn instead, and clicking it does
			// nothing.
			if (PlayerPrefs.GetInt ("Active_Levell") == 1) {

			if( GUI.Button(new Rect(SW * 0.36f,SH * 0.2f,SH * 0.22f,SH * 0.22f), string.Empty,mySkin.customStyles[11])) {
					if (PlayerPrefs.GetString ("SoundOn") == "True") {
						audio.PlayOneShot (buttonClick, 2.0f);
					}
					PlayerFire.level_menu = false;
					StartCoroutine (Load ());
					currentLevel = 2;
					Application.LoadLevel (3);
				
				}
			} else {
				if( GUI.Button(new Rect(SW * 0.36f,SH * 0.2f,SH * 0.22f,SH * 0.22f), string.Empty,mySkin.customStyles[10])){
				}
				
				
				
				
			}
				// Level 3 follows the same pattern, keyed on "Active_Level2" equalling 2.
				if (PlayerPrefs.GetInt ("Active_Level2") == 2) {
				if( GUI.Button(new Rect(SW * 0.56f,SH * 0.2f,SH * 0.22f,SH * 0.22f), string.Empty,mySkin.customStyles[12])){
					if (PlayerPrefs.GetString ("SoundOn") == "True") {
						audio.PlayOneShot (buttonClick, 2.0f);
					}
					PlayerFire.level_menu=false;
					StartCoroutine(Load());
					currentLevel = 3;
					Application.LoadLevel(4);
				
						}
				} else {
					if( GUI.Button(new Rect(SW * 0.56f,SH * 0.2f,SH * 0.22f,SH * 0.22f), string.Empty,mySkin.customStyles[10])){
				}
				}
				
				
				if( GUI.Button(new Rect(SW * 0.76f,SH * 0.2f,SH * 0.22f,SH * 0.22f), string.Empty,mySkin.customStyles[10])){
				}
				
				if( GUI.Button(new Rect(SW * 0.76f,SH * 00.2f,SH * 0.22f,SH * 0.22f), string.Empty,mySkin.customStyles[10])){
				}
				
				if( GUI.Button(new Rect(SW * 0.36f,SH * 0.6f,SH * 0.22f,SH * 0.22f), string.Empty,mySkin.customStyles[10])){
				}
				
				if( GUI.Button(new Rect(SW * 0.56f,SH * 0.6f,SH * 0.22f,SH * 0.22f), string.Empty,mySkin.customStyles[10])){
				}	
				
				if( GUI.Button(new Rect(SW * 0.76f,SH * 0.6f,SH * 0.22f,SH * 0.22f), string.Empty,mySkin.customStyles[10])){
				}
				
				if( GUI.Button(new Rect(SW * 0.14f,SH * 0.6f,SH * 0.22f,SH * 0.22f), string.Empty,mySkin.customStyles[10])){
				}
		}
		
	}	
	
	/// <summary>
	/// Resources.Load returns null for a missing asset, so a misnamed texture leaves its field
	/// null.
	/// </summary>
	void LoadMyResources ()
	{
		mainMenuBtnBG = Resources.Load ("buttonsBg", typeof(Texture2D)) as Texture2D;
		
		missionBtn = Resources.Load ("Play_Btn", typeof(Texture)) as Texture;
		helpBtn = Resources.Load ("helpBtn", typeof(Texture)) as Texture;
		helpText = Resources.Load ("HelpScreen", typeof(Texture)) as Texture;
		instructionBG = Resources.Load ("instructionBG", typeof(Texture)) as Texture;
		texShare = Resources.Load ("Share_Btn", typeof(Texture)) as Texture;
		texApp = Resources.Load ("more_apps_btn", typeof(Texture)) as Texture;
		texTitle = Resources.Load ("texTitle", typeof(Texture)) as Texture;
		texBG = Resources.Load ("texBG", typeof(Texture)) as Texture;
		texTryMe = Resources.Load ("texTryMe", typeof(Texture)) as Texture;
	}

	/// <summary>
	/// Started right before Application.LoadLevel so the indicator shows during the load; nothing
	/// in this class stops it.
	/// </summary>
	public IEnumerator Load()
	{
		
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		
		//Wait for Indicator to display for a while
		yield return new WaitForSeconds(0);
	}

	

	public static int currentLevel = 0;



	
	
	
	public static bool isAdsCalled = false;
}
