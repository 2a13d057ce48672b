/*
 * Stand-in for the Unity engine, not the engine itself: the engine's services that the game's
 * scripts call, done plainly on .NET. Scenes load by name or number (the host builds them);
 * PlayerPrefs keeps its values in one file beside the running program; sound is only a state of
 * playing or stopped; an address that the game opens is printed, not opened.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;

namespace UnityEngine
{
	public enum KeyCode { Escape, Menu }

	public enum RuntimePlatform { Android }

	public static class Application
	{
		/// <summary>The level last asked for by number, or -1 after a load by name.</summary>
		public static int loadedLevel;
		/// <summary>The level last asked for by name, or null after a load by number.</summary>
		public static string loadedLevelName;

		/// <summary>The game is made for Android.</summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;

		public static void LoadLevel(int index)
		{
			Load(index, null);
		}

		public static void LoadLevel(string name)
		{
			Load(-1, name);
		}

		private static void Load(int index, string name)
		{
			Console.WriteLine("Loading level " + (name ?? index.ToString()));
			loadedLevel = index;
			loadedLevelName = name;
			Engine.Unload();
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Opening " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("The game quits");
		}
	}

	/// <summary>Values by key; Save writes them all to one file, which the next run reads.</summary>
	public static class PlayerPrefs
	{
		private static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		private static readonly Dictionary<string, object> values = Read();

		static PlayerPrefs()
		{
			// As in Unity, the values are written when the game quits, too.
			AppDomain.CurrentDomain.ProcessExit += (sender, args) => Save();
		}

		private static Dictionary<string, object> Read()
		{
			Dictionary<string, object> read = new Dictionary<string, object>();
			if (File.Exists(file))
			{
				foreach (string line in File.ReadAllLines(file))
				{
					string[] parts = line.Split('\t');
					read[parts[1]] = parts[0] == "int" ? (object)int.Parse(parts[2], CultureInfo.InvariantCulture) : float.Parse(parts[2], CultureInfo.InvariantCulture);
				}
			}
			return read;
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static float GetFloat(string key)
		{
			return values.TryGetValue(key, out object value) && value is float number ? number : 0f;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in values)
				lines.Add((pair.Value is int ? "int" : "float") + "\t" + pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
			File.WriteAllLines(file, lines);
		}
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		/// <summary>A whole number from min up to, and not including, max.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Mathf
	{
		public static int Abs(int value)
		{
			return Math.Abs(value);
		}

		public static float Round(float value)
		{
			return (float)Math.Round(value);
		}

		public static float Clamp01(float value)
		{
			return Math.Clamp(value, 0f, 1f);
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator *(Vector2 vector, float factor)
		{
			return new Vector2(vector.x * factor, vector.y * factor);
		}

		public static implicit operator Vector3(Vector2 vector)
		{
			return new Vector3(vector.x, vector.y, 0);
		}
	}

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
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	/// <summary>Art is not shipped: a sprite is a blank placeholder.</summary>
	public class Sprite : Object
	{
	}

	/// <summary>Plays nothing aloud: it is playing from Play until Stop.</summary>
	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1;
	}

	public static class SystemInfo
	{
		/// <summary>A stable id of this machine.</summary>
		public static string deviceUniqueIdentifier => Environment.MachineName;
	}

	public class WWW
	{
		public static string EscapeURL(string text)
		{
			return WebUtility.UrlEncode(text);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
		public Color color;
		public int fontSize;
	}

	public class Image : Component
	{
		public Sprite sprite;
		public Color color;
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>The scripts name this namespace and use nothing in it.</summary>
	internal static class SceneManager
	{
	}
}
