using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingSplash : MonoBehaviour 
{
	
	public static LoadingSplash instance;
	public Slider loadingSlider;
	AsyncOperation loading;
	int level_no;
	public bool isGame_Splash;
	public float time_beforeLoading = 5f; 
	// Use this for initialization
	void Start () 
	{
		// The last instance to start takes over the static reference.
		instance = this;
		// Survives the scene change so the slider keeps showing progress until the load is done.
		DontDestroyOnLoad (gameObject);
		if(isGame_Splash)
		{
			load_level (1);

		}//end of game splash
	}//end of start
	
	// Update is called once per frame
	void Update ()
	{
		if (loading != null)
		{
			if(loading.isDone)
			{
				// Runs before LoadNextLevel resumes from its wait, so it does that coroutine's
				// finishing steps before it destroys the object.
				Time.timeScale = 1;
				hide_ad ();
				DestroyImmediate (gameObject);
			}//end of done
		}//end of loading
	}//end of update

	IEnumerator LoadNextLevel()
	{
		loading = Application.LoadLevelAsync (level_no);
		while(!loading.isDone)
		{
			loadingSlider.value = loading.progress;
			yield return new WaitForSeconds(0.01f);
		}//end of while
		Time.timeScale = 1;
		hide_ad ();
		DestroyImmediate (gameObject);
	}//end of next level
	public void load_level(int level_number)
	{
		level_no = level_number;
		if(isGame_Splash)
		{
			// The ad is timed at a fixed 6 seconds, apart from time_beforeLoading.
			Invoke ("show_ad", 6f);
		}
		Invoke ("startloading", time_beforeLoading);
	}//end of load
	void show_ad()
	{
		if(!PlayerPrefs.HasKey("RemoveAds"))
		{
		
		}

	}//end of show ad
	void hide_ad()
	{
	}
	void startloading()
	{
		StartCoroutine ("LoadNextLevel");

	}
}//end of class
