// Stand-in for the engine: what is shown. Nothing is drawn; the state is kept for the host to print.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int anisoLevel = 1;
	}

	public class Texture2D : Texture { }

	public class Font : Object { }

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		// The transform position read as a fraction of the screen, plus the pixel inset; the local
		// scale sizes the element on the screen, centred on that point.
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = s.x * Screen.width, h = s.y * Screen.height;
			return new Rect(p.x * Screen.width - w / 2 + pixelInset.x, p.y * Screen.height - h / 2 + pixelInset.y,
				w + pixelInset.width, h + pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Font font;
		public Vector2 pixelOffset;
	}

	public class TextMesh : Component
	{
		public int fontSize;
	}

	public class GUIStyle
	{
		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	public static class GUI
	{
		// One texture drawn by OnGUI, in screen pixels counted from the top left.
		public class Draw
		{
			public Rect rect;
			public Texture texture;
			public bool button;
		}

		// What OnGUI drew in the last whole frame, and what it is drawing now.
		public static List<Draw> lastFrame = new List<Draw>();
		static List<Draw> drawing = new List<Draw>();
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		public static Matrix4x4 matrix = Matrix4x4.identity;

		internal static void Reset()
		{
			lastFrame = new List<Draw>();
			drawing = new List<Draw>();
			groups.Clear();
		}

		internal static void BeginFrame()
		{
			drawing = new List<Draw>();
			groups.Clear();
		}

		internal static void EndFrame() { lastFrame = drawing; }

		static Rect ToScreen(Rect r)
		{
			Vector2 offset = groups.Count > 0 ? groups.Peek() : new Vector2(0, 0);
			Vector3 s = matrix.scale;
			return new Rect((r.x + offset.x) * s.x, (r.y + offset.y) * s.y, r.width * s.x, r.height * s.y);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			drawing.Add(new Draw { rect = ToScreen(position), texture = image });
		}

		// True in the frame the mouse button is released inside the button.
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Rect r = ToScreen(position);
			drawing.Add(new Draw { rect = r, texture = image, button = true });
			Vector3 m = Input.mousePosition;
			return Input.GetMouseButtonUp(0) && r.Contains(new Vector2(m.x, Screen.height - m.y));
		}

		public static void BeginGroup(Rect position, Texture image)
		{
			DrawTexture(position, image);
			Vector2 outer = groups.Count > 0 ? groups.Peek() : new Vector2(0, 0);
			groups.Push(new Vector2(outer.x + position.x, outer.y + position.y));
		}

		public static void EndGroup() { if (groups.Count > 0) groups.Pop(); }
	}
}
