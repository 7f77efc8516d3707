// Stand-in for the FPS player kit's weapon switcher, written from its callers (GamePlayManager,
// Gui_Manager): the weapon slots, the current one, and switching between those the player has.
using System.Collections;
using UnityEngine;

public class PlayerWeapons : MonoBehaviour
{
	public GameObject[] weaponOrder;
	public int currentWeapon;
	public InputControl inputControl;
	private bool selectNextHeld;

	// Makes weapon index the current and only active one, when the player has it.
	public IEnumerator SelectWeapon(int index)
	{
		if (weaponOrder[index].GetComponent<WeaponBehavior>().haveWeapon)
		{
			for (int i = 0; i < weaponOrder.Length; i++)
			{
				weaponOrder[i].SetActive(i == index);
			}
			currentWeapon = index;
		}
		yield break;
	}

	// Each press of the select-next input cycles to the next weapon the player has.
	void Update()
	{
		if (inputControl.selectNextPress && !selectNextHeld)
		{
			for (int step = 1; step < weaponOrder.Length; step++)
			{
				int i = (currentWeapon + step) % weaponOrder.Length;
				if (weaponOrder[i].GetComponent<WeaponBehavior>().haveWeapon)
				{
					StartCoroutine(SelectWeapon(i));
					break;
				}
			}
		}
		selectNextHeld = inputControl.selectNextPress;
	}
}
