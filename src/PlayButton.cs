/*
 * Shows a title screen with Play, Help and Settings buttons over a full-screen background.
 * isSetting, isHelp and isQuit choose what OnGUI draws, and the quit dialog takes precedence.
 * Settings toggles the MusicOn and SoundOn strings stored in PlayerPrefs, and Update applies
 * MusicOn to the listener volume each frame. Play starts the activity indicator through Load and
 * loads scene 2.
 */
using UnityEngine;

using System.Collections;
[System.Serializable]
public class PlayButton : MonoBehaviour
{
		private Texture missionBtn;
		private Texture musicOnText, musicOffText, texShare, texApp, texSoundOn, texSoundOff,texQuit,texTryMe;
		public Texture BG;
		public GUISkin mySkin;
		/// <summary>
		/// Captured once at creation, so layouts ignore later resolution changes.
		/// </summary>
		private float SW = Screen.width;
		private float SH = Screen.height;
		
		private bool isQuit = false;
		private bool istexTryMe = true;
		private Texture texDialogue,texCancel,texHelp;
		public bool isSetting, isHelp;
		public AudioClip buttonClick;

		
		private Rect rectTryMe = new Rect (0, Screen.height - Screen.height * 0.256f,Screen.height * 0.256f,Screen.height * 0.256f);
		
		void Start ()
		{
			// Normalises both preferences so that any value other than "False", including an unset
			// key, becomes "True".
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
	
		void Update ()
		{	
			// Escape toggles isQuit even while help or settings are open. OnGUI checks isQuit
			// first, so the dialog replaces them, and they reappear unchanged when it is
			// dismissed.
			if (Input.GetKeyDown(KeyCode.Escape)) {
				isQuit = !isQuit;
			}
			if (PlayerPrefs.GetString ("MusicOn") == "True") {
				AudioListener.volume = 1;
			}
			
			if (PlayerPrefs.GetString ("MusicOn") == "False") {
				AudioListener.volume = 0;
			}
			
		}
	
		void OnGUI ()
		{	
			GUI.skin = mySkin;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BG);
			// Any key or mouse press closes help. Because Update runs before OnGUI, Escape here
			// both closes help and opens the quit dialog in the same frame.
			if(isHelp)
				if(Input.anyKeyDown || Input.GetKeyDown(KeyCode.Escape))
							isHelp = false;
			if (! isQuit) {
				if(!isSetting && !isHelp){
					// Widths and heights come from SH, so buttons keep their 3:1 shape. At SH 720
					// each button is 216 by 72 pixels, placed at 16, 41 and 66 percent of width.
					if (GUI.Button (new Rect (SW * 0.41f, SH * 0.55f, SH * 0.3f,SH * 0.1f), string.Empty,mySkin.customStyles[0])) {
						if (PlayerPrefs.GetString ("SoundOn") == "True") {
							audio.PlayOneShot (buttonClick, 2.0f);
						}
						StartCoroutine(Load());
						Application.LoadLevel (2);
					}

					if (GUI.Button(new Rect(SW * 0.16f, SH * 0.55f, SH * 0.3f,SH * 0.1f), string.Empty, mySkin.customStyles[6])) {
						if (PlayerPrefs.GetString ("SoundOn") == "True") {
							audio.PlayOneShot (buttonClick, 2.0f);
						}
						isHelp = true;
					}
					
					if (GUI.Button(new Rect(SW * 0.66f, SH * 0.55f, SH * 0.3f,SH * 0.1f), string.Empty, mySkin.customStyles[3])) {
						if (PlayerPrefs.GetString ("SoundOn") == "True") {
							audio.PlayOneShot (buttonClick, 2.0f);
						}
						isSetting = true;
					}
				} else if(isSetting){
					GUI.DrawTexture(new Rect(0, 0, SW, SH), BG);
					GUI.DrawTexture(new Rect(SW * 0.25f, SH * 0.3f, SW * 0.5f, SH * 0.421f), texDialogue);
					if(GUI.Button(new Rect(SW * 0.72f, SH * 0.255f, SH * 0.09f, SH * 0.09f), texCancel, mySkin.customStyles[5])) 
						isSetting = false;
					// The click plays only when turning sound on, or music on with sound on.
					if (PlayerPrefs.GetString ("MusicOn") == "True") {
						if(GUI.Button(new Rect(SW * 0.3f, SH * 0.48f, SH * 0.3f,SH * 0.1f ), musicOnText, mySkin.customStyles[5])) {
							PlayerPrefs.SetString ("MusicOn", "False");
							PlayerPrefs.Save ();
						}
						
					} else {
						if(GUI.Button(new Rect(SW * 0.3f, SH * 0.48f, SH * 0.3f,SH * 0.1f ), musicOffText, mySkin.customStyles[5])) {
							if (PlayerPrefs.GetString ("SoundOn") == "True") {
								audio.PlayOneShot (buttonClick, 2.0f);
							}
							PlayerPrefs.SetString ("MusicOn", "True");
							PlayerPrefs.Save ();
						}
					}
					
					if (PlayerPrefs.GetString ("SoundOn") == "True") {
						if(GUI.Button(new Rect(SW * 0.53f, SH * 0.48f, SH * 0.3f,SH * 0.1f ), texSoundOn, mySkin.customStyles[5])) {
							PlayerPrefs.SetString ("SoundOn", "False");
							PlayerPrefs.Save ();
						}
					} else {
						if(GUI.Button(new Rect(SW * 0.53f, SH * 0.48f, SH * 0.3f,SH * 0.1f ), texSoundOff, mySkin.customStyles[5])) {
							audio.PlayOneShot (buttonClick, 2.0f);
							PlayerPrefs.SetString ("SoundOn", "True");
							PlayerPrefs.Save ();
						}
					}
				} else if(isHelp)
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texHelp);
			} else {
				GUI.DrawTexture(new Rect(0, 0, SW, SH), BG);
				GUI.DrawTexture (new Rect (SW * 0.25f, SH * 0.3f, SW * 0.5f, SH * 0.421f), texQuit);
				// The quit dialog buttons have empty labels and the default style; the left one
				// exits and the right one clears isQuit.
				if(GUI.Button(new Rect(SW * 0.269f, 
						      SH * 0.33f + SH * 0.28f, SH * 0.15f, SH * 0.08f), string.Empty)) 
						Application.Quit();
				if(GUI.Button(new Rect(SW * 0.65f, 
						      SH * 0.33f + SH * 0.28f, SH * 0.15f, SH * 0.08f), string.Empty))
						isQuit = false;
			}
		}
		

		
		/// <summary>
		/// Textures are looked up by name in a Resources folder; the settings dialog, help screen
		/// and quit dialog draw from these fields.
		/// </summary>
		void LoadMyResources ()
		{
			missionBtn = Resources.Load ("Play", typeof(Texture)) as Texture;
			musicOnText = Resources.Load ("Music_On_Btn", typeof(Texture)) as Texture;
			musicOffText = Resources.Load ("Music_Off_Btn", typeof(Texture)) as Texture;
			texShare = Resources.Load ("Share_Btn", typeof(Texture)) as Texture;
			texApp = Resources.Load ("more_apps_btn", typeof(Texture)) as Texture;
			texSoundOn = Resources.Load ("Sound_On_Btn", typeof(Texture)) as Texture;
			texSoundOff = Resources.Load ("Sound_Off_Btn", typeof(Texture)) as Texture;
			texQuit = Resources.Load ("texQuit", typeof(Texture)) as Texture;
			texTryMe = Resources.Load ("texTryMe", typeof(Texture)) as Texture;
			texDialogue = Resources.Load ("Dialogue", typeof(Texture)) as Texture;
			texCancel = Resources.Load ("cancel", typeof(Texture)) as Texture;
			texHelp = Resources.Load ("texHelp", typeof(Texture)) as Texture;
		}
	
		/// <summary>
		/// Started just before Application.LoadLevel so the indicator shows while scene 2 loads;
		/// nothing here stops it.
		/// </summary>
		public IEnumerator Load()
		{
			
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			
			//Wait for Indicator to display for a while
			yield return new WaitForSeconds(0);
		}
}
