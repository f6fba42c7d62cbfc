// Stand-in for the engine's UI (UnityEngine.UI): Text, Image and InputField keep the values the scripts set; nothing
// is drawn.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public sealed class Text : Graphic
	{
		public string text = "";
	}

	public sealed class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}

	public sealed class InputField : Behaviour
	{
		public string text = "";
	}
}
