// Stand-in for the Unity engine: the UI components the game's scripts use, as plain state.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1f;

		/// <summary>Clamped to 0..1, so a hit past empty lands on exactly 0.</summary>
		public float fillAmount { get { return fill; } set { fill = value < 0f ? 0f : value > 1f ? 1f : value; } }
	}

	public class RawImage : Behaviour
	{
		public Texture texture;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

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
}
