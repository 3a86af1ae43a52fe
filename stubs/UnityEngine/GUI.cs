// Stands in for the Unity engine, which no registry serves: the immediate mode GUI. Each control
// prints one line in a frame that the start program shows, and answers the input of the frame.
using System;

namespace UnityEngine
{
	public class GUIStyle {}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		internal static bool print;
		// The window whose function runs, in screen pixels; controls inside it count from its corner
		static Rect window;
		static bool inWindow;
		static Rect keyboardField;

		// The control's rect on the screen, printed in a shown frame
		internal static Rect Place(string kind, Rect position, string text)
		{
			if (inWindow)
			{
				position.x += window.x;
				position.y += window.y;
			}
			if (print)
				Console.WriteLine(kind + " " + position + " " + text.Replace("\n", "\\n"));
			return position;
		}

		static Vector2 ToGUI(Vector3 point)
		{
			return new Vector2(point.x, Screen.height - point.y);
		}

		internal static bool Clicked(Rect position)
		{
			return Input.GetMouseButtonDown(0) && position.Contains(ToGUI(Input.mousePosition));
		}

		public static bool Button(Rect position, string text)
		{
			return Clicked(Place("Button", position, text));
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Button(position, text);
		}

		public static void Label(Rect position, string text)
		{
			Place("Label", position, text);
		}

		public static string TextField(Rect position, string text)
		{
			position = Place("TextField", position, text);
			if (Clicked(position))
				keyboardField = position;
			if (keyboardField.Equals(position))
				text += Input.inputString;
			return text;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Place("DrawTexture", position, image.name);
		}

		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords)
		{
			Place("DrawTextureWithTexCoords", position, image.name + " " + texCoords);
		}

		// Calls the window's function at once and answers the rect that GUI.DragWindow moved
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			window = Place("Window", clientRect, text);
			inWindow = true;
			func(id);
			inWindow = false;
			return window;
		}

		public static void BringWindowToBack(int windowID) {}

		// A left drag that began inside the window moves it as far as the pointer moved
		public static void DragWindow()
		{
			Vector2 start = ToGUI(Input.mousePosition - Input.mouseDelta);
			if (Input.GetMouseButton(0) && window.Contains(start))
			{
				window.x += Input.mouseDelta.x;
				window.y -= Input.mouseDelta.y;
			}
		}
	}

	public class GUILayoutOption
	{
		internal bool height;
		internal float value;
	}

	// Stacks its controls top to bottom in the scroll view, each as wide as the view
	public static class GUILayout
	{
		const float lineHeight = 20;
		static Rect view;
		static float nextY;

		static float Option(GUILayoutOption[] options, bool height, float otherwise)
		{
			foreach (GUILayoutOption option in options)
				if (option.height == height)
					return option.value;
			return otherwise;
		}

		static Rect Next(string kind, string text, GUILayoutOption[] options)
		{
			float height = Option(options, true, lineHeight * text.Split('\n').Length);
			Rect position = GUI.Place(kind, new Rect(view.x, nextY, view.width, height), text);
			nextY += height;
			return position;
		}

		public static GUILayoutOption Width(float width) { return new GUILayoutOption { value = width }; }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption { height = true, value = height }; }

		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options)
		{
			view = GUI.Place("ScrollView", new Rect(0, 0, Option(options, false, Screen.width), Option(options, true, Screen.height)), "");
			nextY = view.y - scrollPosition.y;
			return scrollPosition;
		}

		public static void EndScrollView() {}

		public static void Box(string text, GUIStyle style)
		{
			Next("Box", text, new GUILayoutOption[0]);
		}

		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options)
		{
			return GUI.Clicked(Next("Button", text, options));
		}
	}
}
