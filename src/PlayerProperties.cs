/*
 * Keeps the player's ammo, armor and grenade counts per component, and health in one static value,
 * all set to the same starting numbers on Start or reset. loadPlayerProperties reads the stored
 * "SelectedGun" preference through PlayerPrefs and turns it into a weapon index on the linked
 * PlayerFire plus which gun objects are shown.
 */
using System;
using UnityEngine;
[Serializable]
public class PlayerProperties : MonoBehaviour
{
    public PlayerFire SPlayerRotation;
    public GUISkin guiSkin;
    public GameObject GunTT;
    public GameObject GunMachine;
    public GameObject RL;
    public int playerAmmos;
    public int playerArmorPower;
    public int playerGernadesHave;
    [NonSerialized]
    public static float playerHealth;
    public virtual void Start()
    {
        this.playerAmmos = 30;
        this.playerArmorPower = 0;
        this.playerGernadesHave = 0;
        PlayerProperties.playerHealth = 1000;
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Mirrors Start's values, so a reset matches a fresh start only while both are changed
    /// together.
    /// </summary>
    public virtual void resetPlayerProperties()
    {
        this.playerAmmos = 30;
        this.playerArmorPower = 0;
        this.playerGernadesHave = 0;
        PlayerProperties.playerHealth = 1000;
    }

    public virtual void savePlayerProperties()
    {
        MonoBehaviour.print("savePlayerProperties");
    }

    public virtual void loadPlayerProperties()
    {
        // A stored 2 becomes SelWeapon 1, and a stored 1 becomes SelWeapon 2.
        if (PlayerPrefs.GetInt("SelectedGun") == 2)
        {
            this.SPlayerRotation.SelWeapon = 1;
            this.GunTT.SetActive(true);
        }
        else
        {
            if (PlayerPrefs.GetInt("SelectedGun") == 1)
            {
                this.SPlayerRotation.SelWeapon = 2;
                this.GunMachine.SetActive(true);
                this.GunTT.SetActive(false);
            }
            else
            {
                // Any other stored value, including 0 when the key is absent, falls back to weapon
                // 2 and saves 1, so later loads take the branch above; no gun object is toggled
                // here.
                this.SPlayerRotation.SelWeapon = 2;
                PlayerPrefs.SetInt("SelectedGun", 1);
                PlayerPrefs.Save();
            }
        }
    }

    public virtual void Main()
    {
    }

    public PlayerProperties()
    {
    }

}
