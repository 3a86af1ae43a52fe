// Stands in for the Unity engine, which no registry serves: the input, screen and time of a frame,
// as the start program sets them.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		I,
		Alpha1,
		Alpha2,
		Alpha3,
		Alpha4,
		Alpha5
	}

	public static class Input
	{
		internal static List<KeyCode> keysDown = new List<KeyCode>();
		internal static bool[] held = new bool[3], down = new bool[3], up = new bool[3];
		internal static float wheel;
		// How far the pointer moved in this frame, y counted from the bottom as mousePosition
		internal static Vector3 mouseDelta;

		public static Vector3 mousePosition { get; internal set; }
		public static string inputString { get; internal set; }

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetMouseButton(int button) { return held[button]; }
		public static bool GetMouseButtonDown(int button) { return down[button]; }
		public static bool GetMouseButtonUp(int button) { return up[button]; }

		public static float GetAxis(string axisName)
		{
			return axisName == "Mouse ScrollWheel" ? wheel : 0;
		}

		// What a frame gave passes with it; the pointer stays where it is
		internal static void EndFrame()
		{
			keysDown.Clear();
			held = new bool[3];
			down = new bool[3];
			up = new bool[3];
			wheel = 0;
			mouseDelta = new Vector3();
			inputString = "";
		}
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static bool lockCursor;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}
}
