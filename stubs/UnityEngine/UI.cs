// Stand-in for the Unity engine's uGUI components: they hold what the scripts set, and the host
// prints it.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
		public Color color = Color.white;
	}

	public class Slider : Behaviour
	{
		public float value;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class ScrollRect : Behaviour
	{
		public RectTransform content;
		public float verticalNormalizedPosition;
	}
}
