// Stand-in for Unity's UI package (UnityEngine.UI), not the package itself: the controls keep the
// values that the scripts and the host set on them, and nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Slider : Behaviour
	{
		public float value;
	}

	public class Dropdown : Behaviour
	{
		public int value;
	}

	public class Image : Behaviour
	{
	}
}
