// Stands in for the game engine's UI widgets (namespace UnityEngine.UI). Nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public Color color = Color.white;
		public int fontSize;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Slider : Behaviour
	{
		float current;
		public float minValue;
		public float maxValue = 1;

		// Stays within minValue..maxValue.
		public float value
		{
			get { return current; }
			set { current = Mathf.Clamp(value, minValue, maxValue); }
		}
	}

	public class Button : Behaviour
	{
	}
}
