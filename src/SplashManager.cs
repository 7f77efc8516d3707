using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Waits 5 seconds, then loads levelIndex asynchronously and stays alive while the slider shows
/// progress.
/// </summary>
public class SplashManager : MonoBehaviour 
{
	
	public Slider loadingSlider;
	
	AsyncOperation loading;
	
	public int levelIndex = 1;

	public float offsetMin;
	public float offsetMax = 0.5f;
	
	// Use this for initialization
	void Start () 
	{
		DontDestroyOnLoad(gameObject);
		StartCoroutine("LoadNextLevel");
	}//end of start
	
	// Update is called once per frame
	void Update ()
	{
		if(loading != null)
		{
			// The bar is held between offsetMin and offsetMax, so with the defaults it never
			// passes 0.5.
			loadingSlider.value = Mathf.Clamp(loading.progress, offsetMin, offsetMax);
			
			
			
			if(loading.isDone)
			{
				Time.timeScale=1;
				
				DestroyImmediate(gameObject);
			}
		}
	}//end of update
	
	IEnumerator LoadNextLevel()
	{
		yield return new WaitForSeconds(5);
		loading = Application.LoadLevelAsync(levelIndex);
	}//end of next level
}//end of class
