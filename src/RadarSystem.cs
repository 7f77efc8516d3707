using UnityEngine;

/// <summary>
/// The radar, which PlayerFire and Gui_Manager switch on and off with the controls.
/// </summary>
[System.Serializable]
public class RadarSystem : MonoBehaviour
{
}
