using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// A method that builds the objects of a scene (scene builders live in Scenes/, a file per group of scenes).
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class SceneAttribute : Attribute
{
	public readonly string Name;
	public SceneAttribute(string name) { Name = name; }
}

/// <summary>
/// A method that builds a prefab, registered for Resources.Load under its name.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class PrefabAttribute : Attribute
{
	public readonly string Name;
	public PrefabAttribute(string name) { Name = name; }
}

/// <summary>
/// A method that registers blank placeholder art for Resources.Load (see Build.Art).
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class ArtAttribute : Attribute { }

public static partial class Scenes
{
	static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

	/// <summary>
	/// The build order, the scene builders, the prefabs and the art, found on the methods marked for them.
	/// </summary>
	public static void Register()
	{
		Engine.BuildOrder.Clear();
		Engine.BuildOrder.AddRange(Order);
		foreach (MethodInfo m in typeof(Scenes).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
			MethodInfo method = m;
			SceneAttribute scene = m.GetCustomAttribute<SceneAttribute>();
			PrefabAttribute prefab = m.GetCustomAttribute<PrefabAttribute>();
			if (scene != null) builders[scene.Name] = () => method.Invoke(null, null);
			if (prefab != null) Resources.Register(prefab.Name, () => Engine.BuildPrefab(() => (GameObject)method.Invoke(null, null)));
			if (m.IsDefined(typeof(ArtAttribute))) m.Invoke(null, null);
		}
		Engine.BuildScene = name => { Action build; if (builders.TryGetValue(name, out build)) build(); };
	}
}

/// <summary>
/// Helpers that build objects as an inspector would set them up.
/// </summary>
public static class Build
{
	public static GameObject New(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	public static GameObject With<T>(this GameObject go, Action<T> set = null) where T : Component
	{
		T c = go.AddComponent<T>();
		if (set != null) set(c);
		return go;
	}

	public static T Get<T>(this GameObject go) where T : Component { return go.GetComponent<T>(); }

	public static GameObject Tagged(this GameObject go, string tag) { go.tag = tag; return go; }
	public static GameObject Off(this GameObject go) { go.SetActive(false); return go; }
	public static GameObject Scaled(this GameObject go, float x, float y, float z) { go.transform.localScale = new Vector3(x, y, z); return go; }
	public static GameObject Turned(this GameObject go, float x, float y, float z) { go.transform.localEulerAngles = new Vector3(x, y, z); return go; }
	public static GameObject Look(this GameObject go) { return go.With<MeshRenderer>(); }
	public static GameObject Sound(this GameObject go) { return go.With<AudioSource>(); }
	public static GameObject Text(this GameObject go, string text = "") { return go.With<TextMesh>(t => t.text = text); }

	public static GameObject Box(this GameObject go, float x = 1, float y = 1, float z = 1, bool trigger = false)
	{
		return go.With<BoxCollider>(c => { c.size = new Vector3(x, y, z); c.isTrigger = trigger; });
	}

	public static GameObject Gui(this GameObject go, float x, float y, float width, float height)
	{
		return go.With<GUITexture>(g => g.pixelInset = new Rect(x, y, width, height));
	}

	/// <summary>
	/// The TESTINIT of a scene that needs the save object; false when there is no save yet. Started directly, such a
	/// scene holds only its TESTINIT, which goes to Init, and Init brings the scene back whole.
	/// </summary>
	public static bool Testinit()
	{
		New("TESTINIT").With<TESTINIT>();
		return GameObject.Find("Game 1 Save") != null;
	}

	/// <summary>
	/// The scene's main camera: tagged MainCamera, with an AudioSource.
	/// </summary>
	public static GameObject MainCamera(float x = 0, float y = 0, float z = -10, string name = "Main Camera")
	{
		return New(name, x, y, z).Tagged("MainCamera").With<Camera>().Sound();
	}

	/// <summary>
	/// Blank placeholder assets of type T for Resources.Load, one per name.
	/// </summary>
	public static void Art<T>(params string[] names) where T : UnityEngine.Object, new()
	{
		foreach (string name in names) Resources.Register(name, () => new T());
	}

	/// <summary>
	/// The names prefix + i + suffix for i from first to last.
	/// </summary>
	public static string[] Numbered(string prefix, int first, int last, string suffix = "")
	{
		List<string> names = new List<string>();
		for (int i = first; i <= last; i++) names.Add(prefix + i + suffix);
		return names.ToArray();
	}
}
