using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Static fields need no instance, so every script reads and changes the same targets, which rise
/// from 12 to 35 kills.
/// </summary>
public class GameConstants : MonoBehaviour {

    //these are defined here because we want it to be consistent from end of mission view to main menu
    //which is both in the same scene
    public static int TARGET_KILLS_MISSION_LEVEL_1 = 12;
    public static int TARGET_KILLS_MISSION_LEVEL_2 = 15;
    public static int TARGET_KILLS_MISSION_LEVEL_3 = 20;
    public static int TARGET_KILLS_MISSION_LEVEL_4 = 25;
    public static int TARGET_KILLS_MISSION_LEVEL_5 = 30;
    public static int TARGET_KILLS_MISSION_LEVEL_6 = 35;

    private void Start () {
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
