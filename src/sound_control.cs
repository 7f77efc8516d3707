using UnityEngine;

public class sound_control : MonoBehaviour 
{
	public GameObject pauseDialogue;
	public GameObject failedDialogue;
	public GameObject completeDialogue;
	public int audioIs = 0;

	// Use this for initialization
	void Start () 
	{
		
	
	}//end of start
	
	// Update is called once per frame
	void Update () {
	
		// Any open end or pause dialogue mutes all audio, whatever the saved setting.
		if(pauseDialogue.activeInHierarchy || failedDialogue.activeInHierarchy || completeDialogue.activeInHierarchy)
		{
			AudioListener.volume = 0;
		}
		else if(PlayerPrefs.GetString("SoundOn")=="True")
		{
			AudioListener.volume = 1;
		}
		else if(PlayerPrefs.GetString("SoundOn")=="False")
		{
			AudioListener.volume = 0;
		}

	}//end of update
}//end of class
