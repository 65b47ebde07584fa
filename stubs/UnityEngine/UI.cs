// Stand-in for Unity's UI (UnityEngine.UI): what each element shows, with no drawing.
namespace UnityEngine.UI
{
	public sealed class Scrollbar : Behaviour
	{
		float value;
		// Kept between 0 and 1, as in Unity.
		public float size { get { return value; } set { this.value = value < 0 ? 0 : value > 1 ? 1 : value; } }
	}

	public sealed class Text : Behaviour
	{
		public string text;
	}

	public sealed class Button : Behaviour
	{
		public bool interactable = true;
	}

	public sealed class RawImage : Behaviour
	{
		public Texture texture;
		public RectTransform rectTransform { get { return transform as RectTransform; } }
	}
}
