// Stand-in for Unity's UI components (UnityEngine.UI): the fields the scripts set, nothing drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public bool interactable;
	}
}
