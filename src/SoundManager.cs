using UnityEngine;

public class SoundManager : MonoBehaviour
{

	bool isSoundPlay=false;
	public MenuController mc;
	public bool isMenuScene;

	// Use this for initialization
	void Start ()
	{

	}//end of start
	
	// Update is called once per frame
	void Update () 
	{
		// Music plays only when soundstatus is 1 and the game is not paused, complete or failed.
		if(PlayerPrefs.GetInt("soundstatus")==1 && !GamePlayManager.isGamePause && !GamePlayManager.isMissionComplete && !GamePlayManager.isMissionFailed)
		{
			GetComponent<AudioSource>().enabled=true;
			if(!audio.isPlaying)
			{
				GetComponent<AudioSource>().Play();
			}//end of is not play
			
		}
		else
		{
			GetComponent<AudioSource>().enabled=false;
			audio.Stop();
		}//end of else

	}//end of update




}//end of class
