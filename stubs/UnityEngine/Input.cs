// Stands in for the game engine's input: keys, touches and the device's tilt, which the host sets.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, A, D, E, Q, S, W, Escape }

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> heldLastFrame = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static Touch[] fingers = new Touch[0];

		public static Vector3 acceleration { get; set; }
		public static bool compensateSensors { get; set; }

		public static void SetKey(KeyCode key, bool isHeld)
		{
			if (isHeld)
				held.Add(key);
			else
				held.Remove(key);
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }

		// True in the first frame the key is held.
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

		// Fingers on the screen at these points; none lifts them all.
		public static void SetTouches(params Vector2[] positions)
		{
			fingers = new Touch[positions.Length];
			for (int i = 0; i < positions.Length; i++)
				fingers[i].position = positions[i];
		}

		public static Touch[] touches { get { return (Touch[])fingers.Clone(); } }
		public static int touchCount { get { return fingers.Length; } }
		public static Touch GetTouch(int index) { return fingers[index]; }

		internal static void BeginFrame()
		{
			down.Clear();
			foreach (KeyCode key in held)
				if (!heldLastFrame.Contains(key))
					down.Add(key);
		}

		internal static void EndFrame()
		{
			heldLastFrame.Clear();
			heldLastFrame.UnionWith(held);
		}
	}
}
