// Stand-in for the touch-joystick controller that PlayerFire switches on and off; the joystick is
// a device's, so it moves nothing here.
using UnityEngine;

public class FirstPersonControl : MonoBehaviour
{
}
