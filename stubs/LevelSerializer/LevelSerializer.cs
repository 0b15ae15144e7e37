// Stand-in for LevelSerializer: saves an object tree's serializable script fields to bytes and puts them back.
// References between the saved values stay shared; references to engine objects are not saved.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class LevelSerializer
{
	enum Tag : byte { Null, Bool, Int, String, Ref, Array, List, Class }

	public static byte[] SaveObjectTree(GameObject rootOfTree)
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter w = new BinaryWriter(stream);
		Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
		List<KeyValuePair<string, Transform>> tree = new List<KeyValuePair<string, Transform>>();
		Collect(rootOfTree.transform, "", tree);
		w.Write(rootOfTree.name);
		w.Write(tree.Count);
		foreach (KeyValuePair<string, Transform> node in tree) {
			Component[] scripts = node.Value.gameObject.GetComponents(typeof(MonoBehaviour));
			w.Write(node.Key);
			w.Write(scripts.Length);
			foreach (Component s in scripts) {
				w.Write(s.GetType().FullName);
				WriteFields(w, s, ids);
			}
		}
		return stream.ToArray();
	}

	/// <summary>
	/// Puts the saved values onto the object of the saved name and its children, adding missing scripts.
	/// </summary>
	public static GameObject LoadObjectTree(byte[] data)
	{
		BinaryReader r = new BinaryReader(new MemoryStream(data));
		Dictionary<int, object> refs = new Dictionary<int, object>();
		string rootName = r.ReadString();
		GameObject root = GameObject.Find(rootName);
		int count = r.ReadInt32();
		for (int i = 0; i < count; i++) {
			string path = r.ReadString();
			Transform node = path == "" ? root.transform : root.transform.Find(path);
			int scripts = r.ReadInt32();
			for (int j = 0; j < scripts; j++) {
				Type type = FindType(r.ReadString());
				Component c = node.gameObject.GetComponent(type) ?? node.gameObject.AddComponent(type);
				ReadFields(r, c, refs);
			}
		}
		return root;
	}

	static void Collect(Transform t, string path, List<KeyValuePair<string, Transform>> tree)
	{
		tree.Add(new KeyValuePair<string, Transform>(path, t));
		for (int i = 0; i < t.childCount; i++) {
			Transform c = t.GetChild(i);
			Collect(c, path == "" ? c.name : path + "/" + c.name, tree);
		}
	}

	static IEnumerable<FieldInfo> Fields(Type type)
	{
		for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsDefined(typeof(NonSerializedAttribute), false)
					&& !f.IsInitOnly && Saved(f.FieldType)) yield return f;
	}

	static bool Saved(Type t)
	{
		if (t.IsArray) return Saved(t.GetElementType());
		if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Saved(t.GetGenericArguments()[0]);
		if (t == typeof(bool) || t == typeof(int) || t == typeof(string)) return true;
		if (typeof(UnityEngine.Object).IsAssignableFrom(t)) return false;
		return !t.IsValueType && t.IsDefined(typeof(SerializableAttribute), false);
	}

	static void WriteFields(BinaryWriter w, object o, Dictionary<object, int> ids)
	{
		List<FieldInfo> fields = new List<FieldInfo>(Fields(o.GetType()));
		w.Write(fields.Count);
		foreach (FieldInfo f in fields) {
			w.Write(f.Name);
			WriteValue(w, f.GetValue(o), ids);
		}
	}

	static void WriteValue(BinaryWriter w, object v, Dictionary<object, int> ids)
	{
		if (v == null) { w.Write((byte)Tag.Null); return; }
		Type t = v.GetType();
		if (v is bool) { w.Write((byte)Tag.Bool); w.Write((bool)v); return; }
		if (v is int) { w.Write((byte)Tag.Int); w.Write((int)v); return; }
		if (v is string) { w.Write((byte)Tag.String); w.Write((string)v); return; }
		int id;
		if (ids.TryGetValue(v, out id)) { w.Write((byte)Tag.Ref); w.Write(id); return; }
		ids[v] = id = ids.Count;
		if (t.IsArray || v is IList) {
			IList list = (IList)v;
			w.Write((byte)(t.IsArray ? Tag.Array : Tag.List));
			w.Write(id);
			w.Write(t.IsArray ? t.GetElementType().FullName : t.GetGenericArguments()[0].FullName);
			w.Write(list.Count);
			foreach (object e in list) WriteValue(w, e, ids);
			return;
		}
		w.Write((byte)Tag.Class);
		w.Write(id);
		w.Write(t.FullName);
		WriteFields(w, v, ids);
	}

	static void ReadFields(BinaryReader r, object o, Dictionary<int, object> refs)
	{
		int count = r.ReadInt32();
		for (int i = 0; i < count; i++) {
			FieldInfo f = Field(o.GetType(), r.ReadString());
			object v = ReadValue(r, refs);
			if (f != null && (v == null ? !f.FieldType.IsValueType : f.FieldType.IsInstanceOfType(v))) f.SetValue(o, v);
		}
	}

	static FieldInfo Field(Type type, string name)
	{
		foreach (FieldInfo f in Fields(type)) if (f.Name == name) return f;
		return null;
	}

	static object ReadValue(BinaryReader r, Dictionary<int, object> refs)
	{
		Tag tag = (Tag)r.ReadByte();
		switch (tag) {
			case Tag.Bool: return r.ReadBoolean();
			case Tag.Int: return r.ReadInt32();
			case Tag.String: return r.ReadString();
			case Tag.Ref: return refs[r.ReadInt32()];
			case Tag.Array:
			case Tag.List: {
				bool array = tag == Tag.Array;
				int id = r.ReadInt32();
				Type element = FindType(r.ReadString());
				int count = r.ReadInt32();
				IList list = array ? (IList)Array.CreateInstance(element, count) : (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
				refs[id] = list;
				for (int i = 0; i < count; i++) {
					object e = ReadValue(r, refs);
					if (array) list[i] = e; else list.Add(e);
				}
				return list;
			}
			case Tag.Class: {
				int id = r.ReadInt32();
				object o = Activator.CreateInstance(FindType(r.ReadString()));
				refs[id] = o;
				ReadFields(r, o, refs);
				return o;
			}
			default: return null;
		}
	}

	static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

	static Type FindType(string name)
	{
		Type t;
		if (types.TryGetValue(name, out t)) return t;
		foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) if ((t = a.GetType(name)) != null) break;
		return types[name] = t;
	}
}
