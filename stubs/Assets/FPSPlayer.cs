// Stand-in for the FPS player kit's player, written from its caller (GamePlayManager): its hit points.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public float hitPoints = 1000f;
}
