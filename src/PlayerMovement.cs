using UnityEngine;

/// <summary>
/// The player's second-wave and reload-text flags, which GamePlayManager reads and clears.
/// </summary>
public class PlayerMovement : MonoBehaviour 
{
	public static bool isEnemyScndWave;
	public static bool isReloadGunText;
}//end of class
