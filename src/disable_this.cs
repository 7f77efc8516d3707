using UnityEngine;
using System.Collections;

/// <summary>
/// Hides its object 4 seconds after each enable; the hide happens on the next Update after that.
/// </summary>
public class disable_this : MonoBehaviour 
{
	
	// Update is called once per frame
	void Update ()
	{
		if (is_active) 
		{
			gameObject.SetActive (false);
		}//end of acive
	
	}//end of update
	void OnEnable ()
	{
		StartCoroutine ("disable_obj");
	}//end of enable
	IEnumerator disable_obj ()
	{
		yield return new WaitForSeconds (4);
		is_active = true;
	}//end of disable corutin
	void OnDisable ()
	{
		// Stops a pending timer so re-enabling starts a fresh 4 seconds.
		StopAllCoroutines ();
		is_active = false;
	}//end of disable
	bool is_active = false;
}//end of class
