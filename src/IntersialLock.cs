using UnityEngine;

/// <summary>
/// Has no behaviour yet; both methods are empty.
/// </summary>
public class IntersialLock : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		
	}//end of start
	
	// Update is called once per frame
	void Update () 
	{
	
	}//end of update
}//end of class
