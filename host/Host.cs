/*
 * Runs the game on a named scene, "Init" when none is given, and drives it with one typed command
 * per input line, each written result going to the given writer. Start must come before Command:
 * it restores every static to its first-launch value, sets the writer, registers the scene
 * builders and runs one frame. Each command then sets mouse, key or axis input, moves or inspects
 * an object, and advances time in fixed 1/60 s frames. Reading stops at the end of input or once
 * the engine has quit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// The start: launches the engine stand-in on a scene and drives it with typed commands (see README).
/// </summary>
public static class Host
{
	/// <summary>
	/// Every Frame advances exactly this long, so `wait 0.5` runs Round(0.5 / (1/60)) = 30 frames.
	/// </summary>
	const float FrameTime = 1f / 60;
	static TextWriter output;
	/// <summary>
	/// One snapshot of every non-const static field in the engine and game assemblies, taken at the
	/// first launch and restored on each later one.
	/// </summary>
	static List<KeyValuePair<FieldInfo, object>> launchState;

	public static int Main(string[] args)
	{
		// Not flushed per write; Run flushes after each command and Main once at the end.
		TextWriter stdout = new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = false };
		Run(args.Length > 0 ? args[0] : "Init", Console.In, stdout);
		stdout.Flush();
		return 0;
	}

	public static void Run(string scene, TextReader input, TextWriter writer)
	{
		Start(scene, writer);
		string line;
		// Each command's output is flushed before the next line is read.
		while (!Engine.QuitDone && (line = input.ReadLine()) != null) {
			Command(line);
			writer.Flush();
		}
	}

	/// <summary>
	/// A fresh launch: every static of the engine and the scripts back to its state at the first launch, then the scene
	/// loaded and one frame run.
	/// </summary>
	public static void Start(string scene, TextWriter writer)
	{
		// Invariant culture keeps float parsing and printing on '.' whatever the machine's
		// settings.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// The restore comes first, so the writer, the Output hook and the scene builders set just
		// after it are not wiped back to their snapshot values.
		ResetStatics();
		output = writer;
		Engine.Output = line => output.WriteLine(line);
		Scenes.Register();
		Engine.Start(scene);
		Frame();
	}

	static void ResetStatics()
	{
		Assembly[] assemblies = { typeof(Engine).Assembly, typeof(Game1SaveData).Assembly };
		// The first launch only records; types with open generic parameters are skipped since
		// their statics cannot be read, and const fields since they cannot be set.
		if (launchState == null) {
			launchState = new List<KeyValuePair<FieldInfo, object>>();
			foreach (Assembly a in assemblies)
				foreach (Type t in a.GetTypes())
					if (!t.ContainsGenericParameters)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							if (!f.IsLiteral) launchState.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
			return;
		}
		foreach (KeyValuePair<FieldInfo, object> s in launchState) {
			object live = s.Key.GetValue(null);
			// Readonly fields keep their object and are refilled in place: arrays copied back
			// element by element, other objects emptied through a parameterless Clear when they
			// have one.
			if (!s.Key.IsInitOnly) s.Key.SetValue(null, Copy(s.Value));
			else if (s.Value is Array) Array.Copy((Array)s.Value, (Array)live, ((Array)s.Value).Length);
			else if (live != null) live.GetType().GetMethod("Clear", Type.EmptyTypes)?.Invoke(live, null);
		}
	}

	static object Copy(object v)
	{
		// Arrays are cloned shallowly; collections with a parameterless constructor come back new
		// and empty, their contents dropped; any other value is shared as it is.
		if (v is Array) return ((Array)v).Clone();
		if (v is ICollection && v.GetType().GetConstructor(Type.EmptyTypes) != null) return Activator.CreateInstance(v.GetType());
		return v;
	}

	static void Frame()
	{
		Engine.Frame(FrameTime);
		// Printed on the frame in which the engine reports that quitting is done.
		if (Engine.QuitDone) output.WriteLine("quit");
	}

	/// <summary>
	/// Runs one typed command; false once the application has quit.
	/// </summary>
	public static bool Command(string line)
	{
		List<string> a = Words(line);
		// Blank and comment-only lines do nothing, and after a quit every command is ignored.
		if (a.Count == 0 || Engine.QuitDone) return !Engine.QuitDone;
		switch (a[0]) {
			// Most commands run a frame so scripts see the change; axis and move run none, and key
			// releases its key without a frame, so the release shows on the next frame.
			case "load": Application.LoadLevel(a[1]); Frame(); break;
			case "wait":
				for (int i = (int)Math.Round(Num(a[1]) / FrameTime); i > 0 && !Engine.QuitDone; i--) Frame();
				break;
			case "point": Point(a[1]); break;
			case "down": Input.SetMouse(Button(a), true); Frame(); break;
			case "up": Input.SetMouse(Button(a), false); Frame(); break;
			case "click":
				// A click on an object that cannot be found sends no press; its mouse button is
				// the third word, 0 when absent.
				if (!Point(a[1])) break;
				Input.SetMouse(Button(a, 2), true); Frame();
				Input.SetMouse(Button(a, 2), false); Frame();
				break;
			case "key": Input.SetKey(a[1], true); Frame(); Input.SetKey(a[1], false); break;
			case "axis": Input.SetAxis(a[1], Num(a[2])); break;
			case "scroll": Input.SetAxis("Mouse ScrollWheel", Num(a[1])); Frame(); Input.SetAxis("Mouse ScrollWheel", 0); break;
			case "move": {
				GameObject go = Engine.FindAny(a[1]);
				if (go == null) output.WriteLine("no " + a[1]);
				else go.transform.position = new Vector3(Num(a[2]), Num(a[3]), Num(a[4]));
				break;
			}
			case "show": Show(a[1], a.Count > 2 ? a[2] : null); break;
			case "quit": Application.Quit(); Frame(); break;
			default: output.WriteLine("unknown command " + a[0]); break;
		}
		return !Engine.QuitDone;
	}

	static int Button(List<string> a, int at = 1) { return a.Count > at ? int.Parse(a[at]) : 0; }
	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>
	/// Splits on whitespace; double quotes group spaces into one word and are dropped, and #
	/// outside quotes ends the line: `show "Text Name" TextMesh # x` gives show, Text Name,
	/// TextMesh.
	/// </summary>
	static List<string> Words(string line)
	{
		List<string> words = new List<string>();
		StringBuilder word = null;
		bool quoted = false;
		for (int i = 0; i < line.Length; i++) {
			char c = line[i];
			if (c == '#' && !quoted) break;
			if (c == '"') { quoted = !quoted; word = word ?? new StringBuilder(); continue; }
			if (char.IsWhiteSpace(c) && !quoted) {
				if (word != null) words.Add(word.ToString());
				word = null;
				continue;
			}
			(word = word ?? new StringBuilder()).Append(c);
		}
		if (word != null) words.Add(word.ToString());
		return words;
	}

	/// <summary>
	/// Puts the mouse on the object: the centre of its GUI rect, or its screen point through the first camera that sees it.
	/// </summary>
	static bool Point(string path)
	{
		GameObject go = Engine.FindAny(path);
		if (go == null) { output.WriteLine("no " + path); return false; }
		GUITexture gui = go.GetComponent<GUITexture>();
		if (gui != null) {
			Rect r = gui.ScreenRect;
			Input.mousePosition = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
		} else {
			Collider c = go.GetComponent<Collider>();
			Vector3 w = c != null ? go.transform.TransformPoint(c.center) : go.transform.position;
			// The first mouse camera with the point in front of it and within its far clip plane
			// is used; with none, the mouse stays where it was but a frame still runs.
			Camera cam = Engine.MouseCameras().Find(k => { float z = k.WorldToScreenPoint(w).z; return z > 0 && z <= k.farClipPlane; });
			if (cam != null) Input.mousePosition = cam.WorldToScreenPoint(w);
		}
		Frame();
		return true;
	}

	static void Show(string path, string component)
	{
		GameObject go = Engine.FindAny(path);
		if (go == null) { output.WriteLine("no " + path); return; }
		StringBuilder sb = new StringBuilder(path + " active=" + Value(go.activeInHierarchy, 0) + " pos=" + Value(go.transform.position, 0));
		TextMesh mesh = go.GetComponent<TextMesh>();
		GUIText gui = go.GetComponent<GUIText>();
		if (mesh != null) sb.Append(" text=\"" + Value(mesh.text, 0) + "\"");
		if (gui != null) sb.Append(" text=\"" + Value(gui.text, 0) + "\"");
		output.WriteLine(sb);
		if (component == null) return;
		Component c = go.GetComponent(component);
		if (c == null) { output.WriteLine("no " + component); return; }
		// Public fields, static ones included, are printed from the component's own type up to but
		// not including the built-in base classes; properties only for UnityEngine types.
		for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType) {
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
				output.WriteLine(f.Name + " = " + Value(f.GetValue(f.IsStatic ? null : c), 0));
			if (t.Namespace == "UnityEngine")
				foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					if (p.CanRead && p.GetIndexParameters().Length == 0) output.WriteLine(p.Name + " = " + Value(p.GetValue(c), 0));
		}
	}

	static string Fmt(float v)
	{
		string s = Math.Round(v, 3).ToString("0.###", CultureInfo.InvariantCulture);
		// Three decimals without trailing zeros: 1.23456 prints "1.235", 2 prints "2", and -0.0004
		// rounds to "-0", printed "0".
		return s == "-0" ? "0" : s;
	}

	/// <summary>
	/// A value as `show` prints it: objects by name, lists in brackets, serializable classes in braces.
	/// </summary>
	static string Value(object v, int depth)
	{
		if (v == null) return "null";
		// The Unity object's own truth test is used, so a destroyed object prints "null".
		if (v is UnityEngine.Object) return (UnityEngine.Object)v ? ((UnityEngine.Object)v).name : "null";
		if (v is string) return ((string)v).Replace("\n", "\\n");
		if (v is bool) return (bool)v ? "true" : "false";
		if (v is float) return Fmt((float)v);
		if (v is double) return Fmt((float)(double)v);
		if (v is Vector3) { Vector3 p = (Vector3)v; return "(" + Fmt(p.x) + ", " + Fmt(p.y) + ", " + Fmt(p.z) + ")"; }
		if (v is Vector2) { Vector2 p = (Vector2)v; return "(" + Fmt(p.x) + ", " + Fmt(p.y) + ")"; }
		if (v is Color) { Color c = (Color)v; return "(" + Fmt(c.r) + ", " + Fmt(c.g) + ", " + Fmt(c.b) + ", " + Fmt(c.a) + ")"; }
		if (v is Rect) { Rect r = (Rect)v; return "(" + Fmt(r.x) + ", " + Fmt(r.y) + ", " + Fmt(r.width) + ", " + Fmt(r.height) + ")"; }
		// Below three levels of nesting, collections and serializable classes fall back to
		// ToString; strings never reach here, so they are not split into characters.
		if (depth > 2) return v.ToString();
		if (v is IEnumerable) {
			List<string> items = new List<string>();
			foreach (object e in (IEnumerable)v) items.Add(Value(e, depth + 1));
			return "[" + string.Join(", ", items) + "]";
		}
		if (v.GetType().IsDefined(typeof(SerializableAttribute), false) && v.GetType().IsClass) {
			List<string> fields = new List<string>();
			foreach (FieldInfo f in v.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) fields.Add(f.Name + "=" + Value(f.GetValue(v), depth + 1));
			return "{" + string.Join(", ", fields) + "}";
		}
		return v.ToString();
	}
}
