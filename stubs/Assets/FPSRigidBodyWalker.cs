// Stand-in for the FPS player kit's walker, written from its caller (GamePlayManager): its crouch.
using UnityEngine;

public class FPSRigidBodyWalker : MonoBehaviour
{
	public bool crouched;
}
