// Stand-in for the Unity engine: the input of one frame, set by the host from typed commands.
using System;

namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
		public float deltaTime;
	}

	public static class Input
	{
		static bool clicked;
		static Vector3 mouse;
		static KeyCode key;
		static Touch[] touches = new Touch[0];

		public static bool GetMouseButtonDown(int button) => button == 0 && clicked;
		public static Vector3 mousePosition => mouse;
		public static bool GetKeyDown(KeyCode code) => code == key;
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];

		// A click for the next frame, in pixels from the top left of the screen.
		public static void Click(float x, float y)
		{
			clicked = true;
			mouse = new Vector3(x, Screen.height - y, 0);
		}

		public static void Press(KeyCode code)
		{
			key = code;
		}

		public static void SetTouches(params Touch[] moved)
		{
			touches = moved;
		}

		// Where a click of this frame lies on the GUI (origin top left), or null.
		internal static Vector2? GuiClick => clicked ? new Vector2(mouse.x, Screen.height - mouse.y) : (Vector2?)null;

		internal static void Clear()
		{
			clicked = false;
			key = KeyCode.None;
			touches = new Touch[0];
		}
	}
}
