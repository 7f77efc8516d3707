// Stand-in for the FPS player kit's weapon, written from its callers (GamePlayManager, Gui_Manager):
// whether the player has it, its magazine and reserve, and the kill counter its shots raise.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
	public bool haveWeapon;
	public int bulletsLeft;
	public int ammo;
	public static int enemiesKillCounter;
}
