// Stand-in for Unity's UI components (UnityEngine.UI): a label's text and an image, with no drawing.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
	}
}
