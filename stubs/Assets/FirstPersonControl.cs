// Stand-in for the touch-joystick controller that PlayerFire switches on and off. It sits on the
// camera with PlayerFire's CharacterController, as in Unity. There is no joystick here, so it walks
// nowhere; while it is enabled, its gravity brings its character back down to the ground it stood
// on at its start, which undoes PlayerFire's per-shot kick.
using UnityEngine;

public class FirstPersonControl : MonoBehaviour
{
	CharacterController character;
	float ground;
	float fall;

	void Start()
	{
		character = GetComponent<CharacterController>();
		ground = character.transform.position.y;
	}

	void Update()
	{
		Vector3 p = character.transform.position;
		fall = p.y > ground ? fall + 9.81f * Time.deltaTime : 0f;
		p.y = System.Math.Max(ground, p.y - fall * Time.deltaTime);
		character.transform.position = p;
	}
}
