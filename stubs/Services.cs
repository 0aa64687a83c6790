// Stand-in for the Unity engine's static services: clock, random numbers, input, a phone's screen and
// camera, settings, levels, 2D overlap queries, log, immediate GUI and downloads. Hand-offs to the
// device or the renderer are kept for the host to read.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine {
	public static class Time {
		public static float time;
		public static float deltaTime = 0.02f;
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static void InitState(int seed) => random = new System.Random(seed);
		public static int Range(int min, int max) => random.Next(min, max);
		// Both ends can come out.
		public static float Range(float min, float max) => min + (max - min) * random.Next(16777217) / 16777216f;
	}

	public enum KeyCode { Escape = 27 }

	public enum TouchPhase { Began, Ended }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	// The host sets these for the next frame; pressed, released and touches last that frame only.
	public static class Input {
		public static Vector3 mousePosition;
		public static bool pressed, held;
		public static KeyCode? released;
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static bool GetMouseButtonDown(int button) => button == 0 && pressed;
		public static bool GetMouseButton(int button) => button == 0 && (pressed || held);
		public static bool GetKeyUp(KeyCode key) => released == key;
	}

	public static class Screen {
		public const int width = 800, height = 480;
	}

	// Orthographic, at the origin, 5 units from the centre to the top edge: 48 pixels a unit.
	public class Camera {
		public static readonly Camera main = new Camera();
		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3((p.x - Screen.width / 2f) / 48, (p.y - Screen.height / 2f) / 48, p.z);
	}

	public static class Mathf {
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}

	public static class Application {
		public static string loadedLevelName = "";
		internal static string levelToLoad;
		public static string openedURL;
		public static bool quitAsked;
		public static void LoadLevel(string name) => levelToLoad = name;
		public static void Quit() => quitAsked = true;
		public static void OpenURL(string url) => openedURL = url;
	}

	public static class Physics2D {
		// The first live collider on a layer in the mask whose box (or, for another collider, position) comes within the radius.
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) {
			foreach (var c in Host.scene.Where(g => (layerMask >> g.layer & 1) == 1).SelectMany(g => g.components.OfType<Collider2D>())) {
				Vector2 half = c is BoxCollider2D box ? box.size * 0.5f : new Vector2(0, 0);
				Vector3 p = c.transform.position;
				float dx = Math.Max(Math.Abs(point.x - p.x) - half.x, 0), dy = Math.Max(Math.Abs(point.y - p.y) - half.y, 0);
				if (dx * dx + dy * dy <= radius * radius) return c;
			}
			return null;
		}
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	// GUI y counts from the top of the screen; a button is clicked when the host's press lies in its Rect.
	public static class GUI {
		public static Color color = new Color(1, 1, 1, 1);
		public static readonly List<(Rect rect, string text, Color color)> buttons = new List<(Rect, string, Color)>();

		public static bool Button(Rect r, string text) {
			buttons.Add((r, text, color));
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Input.pressed && x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
		}
	}

	public class Texture2D {
		public int width, height;
	}

	// Fetches a file:// or http:// URL; a coroutine that yields it resumes once it is done.
	public class WWW {
		readonly Task<byte[]> bytes;

		public WWW(string url) {
			bytes = Task.Run(() => {
				var uri = new Uri(url);
				return uri.IsFile ? File.ReadAllBytesAsync(uri.LocalPath) : new HttpClient().GetByteArrayAsync(uri);
			});
		}

		public bool isDone => bytes.IsCompleted;

		public string error => bytes.IsFaulted ? bytes.Exception.InnerException.Message : null;

		// A PNG's width and height stand big-endian at bytes 16 and 20.
		public Texture2D texture => new Texture2D {
			width = BinaryPrimitives.ReadInt32BigEndian(bytes.Result.AsSpan(16)),
			height = BinaryPrimitives.ReadInt32BigEndian(bytes.Result.AsSpan(20))
		};
	}
}
