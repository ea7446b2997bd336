// Stand-in for the Unity engine, which can't be had here: its values, time, input, random numbers
// and saved preferences, with only the members that the game's scripts and the example call.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	/// <summary>A rotation, kept here as its Euler angles in degrees.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public enum SendMessageOptions
	{
		DontRequireReceiver
	}

	public enum KeyCode
	{
		A,
		S,
		LeftArrow,
		RightArrow
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// The host presses and lets go of keys and clicks between frames: a press is seen by
	/// GetKeyDown in the next frame only, a release by GetKeyUp in the next frame only, GetKey while
	/// held.
	/// </summary>
	public static class Input
	{
		private static HashSet<KeyCode> held = new HashSet<KeyCode>();
		private static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		private static HashSet<KeyCode> released = new HashSet<KeyCode>();
		private static HashSet<KeyCode> down = new HashSet<KeyCode>();
		private static HashSet<KeyCode> up = new HashSet<KeyCode>();
		private static bool clicked;
		private static bool mouse_down;

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return up.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouse_down;
		}

		public static void Press(KeyCode key)
		{
			held.Add(key);
			pressed.Add(key);
		}

		public static void Release(KeyCode key)
		{
			held.Remove(key);
			released.Add(key);
		}

		/// <summary>A left click.</summary>
		public static void Click()
		{
			clicked = true;
		}

		internal static void NextFrame()
		{
			down = pressed;
			up = released;
			mouse_down = clicked;
			pressed = new HashSet<KeyCode>();
			released = new HashSet<KeyCode>();
			clicked = false;
		}

		internal static void Clear()
		{
			held.Clear();
			pressed.Clear();
			released.Clear();
			clicked = false;
			NextFrame();
		}
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		/// <summary>min included, max excluded.</summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}

		/// <summary>Both ends included.</summary>
		public static float Range(float min, float max)
		{
			return min + (float)(generator.Next() / (double)(int.MaxValue - 1)) * (max - min);
		}
	}

	/// <summary>Kept in a file in the working directory, so values survive a restart.</summary>
	public static class PlayerPrefs
	{
		private const string file = "PlayerPrefs.txt";

		private static Dictionary<string, int> Load()
		{
			if (!File.Exists(file))
				return new Dictionary<string, int>();
			return File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
		}

		public static int GetInt(string key, int defaultValue)
		{
			return Load().TryGetValue(key, out var value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			var prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}

		public static void DeleteAll()
		{
			File.Delete(file);
		}
	}
}
