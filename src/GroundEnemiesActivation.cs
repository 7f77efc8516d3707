using UnityEngine;

/// <summary>
/// The ground enemy waves' indices, which GamePlayManager sets back to -1 at each start.
/// </summary>
public class GroundEnemiesActivation : MonoBehaviour 
{
	public static int GroundEnemiesIndex = -1;
	public static int GroundEnemiesIndexwave2 = -1;
}//end of class
