using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Cycles the dots every 0.05 seconds of scaled time. It stops if timeScale is 0, and it stops for
/// good if the text holds any value outside the four states.
/// </summary>
public class loading : MonoBehaviour 
{
	public Text text;
	float startTime;
	float interval = 0.05f;
	
	// Use this for initialization
	void Start () 
	{
		text.text = "LOADING";
		startTime = Time.time;
	}//end of start
	
	// Update is called once per frame
	void Update () 
	{
		if ((Time.time - startTime) > interval) 
		{
			startTime = Time.time;
			if(text.text == "LOADING")
			{
				text.text = "LOADING.";
			}//end of loading.
			else if(text.text == "LOADING.")
			{
				text.text = "LOADING..";
			}//end of loading..
			else if(text.text == "LOADING..")
			{
				text.text = "LOADING...";
			}//end of loading...
			else if(text.text == "LOADING...")
			{
				text.text = "LOADING";
			}//end of loading
		}
	}//end of update
}//end of class
