using UnityEngine;

/// <summary>
/// enemiesStop holds every enemy and the joystick while it is set.
/// </summary>
[System.Serializable]
public class SniperEnemyAI : MonoBehaviour
{
	public static bool enemiesStop;
}
