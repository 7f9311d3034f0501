// Stand-in for the Unity engine: immediate-mode GUI, recorded once a frame so the host can print it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name;

		public GUIStyle(string name)
		{
			this.name = name;
		}
	}

	public static class GUI
	{
		// What one call drew: its kind, its rect on the screen, its text, style or texture name,
		// and the alpha it was drawn with.
		public class Drawn
		{
			public string kind, text;
			public Rect rect;
			public float alpha;

			public override string ToString() => $"{kind} {rect} {text}" + (alpha < 1 ? $" alpha {alpha:0.##}" : "");
		}

		public static readonly List<Drawn> drawn = new List<Drawn>();
		public static Color color = Color.white;
		public static Matrix4x4 matrix;
		static readonly Stack<Vector2> groups = new Stack<Vector2>();

		static Rect Place(string kind, Rect rect, string text)
		{
			if (groups.Count > 0)
			{
				rect.x += groups.Peek().x;
				rect.y += groups.Peek().y;
			}
			drawn.Add(new Drawn { kind = kind, rect = rect, text = text, alpha = color.a });
			return rect;
		}

		static bool Clicked(Rect rect) => Input.GuiClick is Vector2 click && rect.Contains(click);

		public static void Label(Rect rect, string text)
		{
			Place("Label", rect, text);
		}

		public static void Label(Rect rect, string text, GUIStyle style)
		{
			Place("Label", rect, text == "" ? style?.name : text);
		}

		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			return Clicked(Place("Button", rect, text == "" ? style?.name : text));
		}

		public static void DrawTexture(Rect rect, Texture texture)
		{
			Place("DrawTexture", rect, texture?.name);
		}

		// Returns the clicked cell, else the selected one.
		public static int SelectionGrid(Rect rect, int selected, string[] texts, int xCount, GUIStyle style)
		{
			rect = Place("SelectionGrid", rect, style?.name + " selected " + selected);
			var rows = (texts.Length + xCount - 1) / xCount;
			float w = rect.width / xCount, h = rect.height / rows;
			for (var i = 0; i < texts.Length; i++)
				if (Clicked(new Rect(rect.x + i % xCount * w, rect.y + i / xCount * h, w, h)))
					return i;
			return selected;
		}

		public static void BeginGroup(Rect rect, GUIStyle style)
		{
			var offset = groups.Count > 0 ? groups.Peek() : new Vector2();
			groups.Push(new Vector2(offset.x + rect.x, offset.y + rect.y));
		}

		public static void EndGroup()
		{
			groups.Pop();
		}

		internal static void Reset()
		{
			color = Color.white;
			groups.Clear();
		}
	}
}
