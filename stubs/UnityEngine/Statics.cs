// Stand-in for the Unity 4 engine (UnityEngine): time, input, screen, application, logging, prefs, resources, physics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, time, timeSinceLevelLoad, realtimeSinceStartup;
		public static float fixedDeltaTime = 0.02f, timeScale = 1;
	}

	public enum KeyCode { None, Return, Space, Escape, LeftShift, KeypadEnter, B }

	/// <summary>
	/// The start sets what is held; a change is seen as Down or Up for the one frame it happens in.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		internal static readonly bool[] mouseHeld = new bool[3], mouseDown = new bool[3], mouseUp = new bool[3];
		internal static readonly HashSet<string> keysHeld = new HashSet<string>(), keysDown = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetMouseButton(int button) { return mouseHeld[button]; }
		public static bool GetMouseButtonDown(int button) { return mouseDown[button]; }
		public static bool GetMouseButtonUp(int button) { return mouseUp[button]; }
		/// <summary>
		/// An unknown key name gives false in this stub, unlike Unity, which throws an
		/// ArgumentException.
		/// </summary>
		public static bool GetKeyDown(string name) { return keysDown.Contains(name.ToLowerInvariant()); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(KeyName(key)); }
		/// <summary>
		/// An axis that was never set gives 0 in this stub, unlike Unity, which throws an
		/// ArgumentException for an axis not set up in the input manager.
		/// </summary>
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }

		static string KeyName(KeyCode key)
		{
			switch (key) {
				case KeyCode.LeftShift: return "left shift";
				case KeyCode.KeypadEnter: return "enter";
				default: return key.ToString().ToLowerInvariant();
			}
		}

		/// <summary>
		/// For the start: press or release a mouse button or a key for the next frame.
		/// </summary>
		public static void SetMouse(int button, bool held)
		{
			if (mouseHeld[button] == held) return;
			mouseHeld[button] = held;
			(held ? mouseDown : mouseUp)[button] = true;
		}
		public static void SetKey(string name, bool held)
		{
			name = name.ToLowerInvariant();
			if (keysHeld.Contains(name) == held) return;
			if (held) { keysHeld.Add(name); keysDown.Add(name); } else keysHeld.Remove(name);
		}
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		internal static void EndFrame()
		{
			for (int i = 0; i < 3; i++) mouseDown[i] = mouseUp[i] = false;
			keysDown.Clear();
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Width and height are fixed at 1024 by 768 in this stub, unlike Unity, where they follow
		/// the current window or resolution.
		/// </summary>
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
		public static bool fullScreen, showCursor = true, lockCursor;
	}

	public enum CursorMode { Auto }

	public static class Cursor
	{
		/// <summary>
		/// The texture last set as the cursor.
		/// </summary>
		public static Texture2D current;
		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) { current = texture; }
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static int loadedLevel { get { return Engine.levelIndex; } }
		public static string loadedLevelName { get { return Engine.levelName; } }
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void LoadLevel(int index) { Engine.pendingLevel = index >= 0 && index < Engine.BuildOrder.Count ? Engine.BuildOrder[index] : ""; }
		public static void Quit() { Engine.Quit(); }
		public static void CancelQuit() { Engine.quitCancelled = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}

	/// <summary>
	/// Kept in the file named by PLAYERPREFS_FILE (PlayerPrefs.txt by default), written at every Set.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;

		static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; } }

		static Dictionary<string, string> Prefs
		{
			get
			{
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, string>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath)) {
						int tab = line.IndexOf('\t');
						if (tab > 0) prefs[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
					}
				return prefs;
			}
		}

		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static string GetString(string key) { string v; return Prefs.TryGetValue(key, out v) ? v : ""; }
		public static void SetString(string key, string value)
		{
			Prefs[key] = value;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> p in prefs) sb.Append(Escape(p.Key)).Append('\t').Append(Escape(p.Value)).Append('\n');
			File.WriteAllText(FilePath, sb.ToString());
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c);
			}
			return sb.ToString();
		}
	}

	/// <summary>
	/// Gives the prefab or placeholder asset that the start registered under a name; an unknown name gives null.
	/// </summary>
	public static class Resources
	{
		static readonly Dictionary<string, Func<Object>> makers = new Dictionary<string, Func<Object>>();
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static void Register(string name, Func<Object> maker) { makers[name] = maker; }

		public static Object Load(string path)
		{
			Object o;
			if (loaded.TryGetValue(path, out o)) return o;
			Func<Object> maker;
			if (!makers.TryGetValue(path, out maker)) return null;
			o = maker();
			o.name = path;
			return loaded[path] = o;
		}
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o = Load(path);
			return o != null && systemTypeInstance.IsInstanceOfType(o) ? o : null;
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }

		/// <summary>
		/// The nearest box in front of the ray's origin; a box holding the origin is not hit.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float best = distance;
			foreach (Collider c in Engine.LiveColliders()) {
				Vector3 min, max;
				// Each collider is tested as the box between its min and max corners, unlike
				// Unity's Raycast, which tests the collider's own shape, such as a sphere or mesh.
				c.Bounds(out min, out max);
				float t = Enter(ray, min, max);
				if (t >= 0 && t <= best) {
					best = t;
					hitInfo.collider = c;
					hitInfo.point = ray.GetPoint(t);
				}
			}
			return hitInfo.collider != null;
		}

		static float Enter(Ray r, Vector3 min, Vector3 max)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] o = { r.origin.x, r.origin.y, r.origin.z }, d = { r.direction.x, r.direction.y, r.direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++) {
				if (Math.Abs(d[i]) < 1e-9f) {
					if (o[i] < lo[i] || o[i] > hi[i]) return -1;
					continue;
				}
				float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			return near <= far && near >= 0 ? near : -1;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			List<Collider> found = new List<Collider>();
			foreach (Collider c in Engine.LiveColliders()) {
				Vector3 min, max;
				c.Bounds(out min, out max);
				Vector3 near = new Vector3(Mathf.Clamp(position.x, min.x, max.x), Mathf.Clamp(position.y, min.y, max.y), Mathf.Clamp(position.z, min.z, max.z));
				if ((near - position).magnitude <= radius) found.Add(c);
			}
			return found.ToArray();
		}
	}
}
