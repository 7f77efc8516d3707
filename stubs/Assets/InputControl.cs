// Stand-in for the FPS player kit's input, written from its callers (GamePlayManager, Gui_Manager,
// PlayerWeapons): the controls lock and the select-next-weapon press.
using UnityEngine;

public class InputControl : MonoBehaviour
{
	public static bool lockControls;
	public bool selectNextPress;
}
