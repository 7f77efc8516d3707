// Stand-in for the FPS player kit's fade, written from its caller (GamePlayManager): after the
// fade's length in scaled seconds it loads the current level again, unless its object is gone first.
using UnityEngine;

public class LevelLoadFade : MonoBehaviour
{
	public void FadeAndLoadLevel(Color fadeColor, float fadeLength, bool fadeIn)
	{
		Invoke("LoadLevel", fadeLength);
	}

	void LoadLevel()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
}
