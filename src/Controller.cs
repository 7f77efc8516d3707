using UnityEngine;

/// <summary>
/// The rocket launcher's rockets: all it carries and how many are spent, which Gui_Manager shows.
/// </summary>
public class Controller : MonoBehaviour 
{
	public int totalRocket;
	public int rocketCounter;
}//end of class
