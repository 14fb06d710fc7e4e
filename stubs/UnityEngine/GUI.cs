// Stand-in for the Unity engine, not the engine itself: the immediate-mode GUI, which draws
// nothing. A button is pressed by a tap that the host gives the frame, in screen pixels.
namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class GUIStyle
	{
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image)
		{
		}

		/// <summary>
		/// True in the OnGUI call that holds a tap inside the button, once per tap.
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			if (Engine.tap == null || !position.Contains(Engine.tap.Value))
				return false;
			Engine.tap = null;
			return true;
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Button(position, text);
		}
	}
}

namespace UnityEngine.UI
{
}
