// Stand-in for the Unity 4 engine (UnityEngine): the player loop that the start drives. It keeps the scene, runs each
// behaviour's life cycle, messages, invokes, coroutines, mouse events and box physics, loads levels and clones objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Set by the start: the scene names by build index, and what builds a scene's objects.
		/// </summary>
		public static List<string> BuildOrder = new List<string>();
		public static Action<string> BuildScene;
		public static Action<string> Output = Console.WriteLine;
		public static bool QuitDone { get; private set; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Camera> cameras = new List<Camera>();
		internal static readonly List<Collider> colliders = new List<Collider>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<long, KeyValuePair<Collider, Collider>> touching = new Dictionary<long, KeyValuePair<Collider, Collider>>();
		static int building, prefabBuilding, frame;
		static float fixedTime;
		static GameObject hovered, pressed;

		internal static string pendingLevel, levelName = "";
		internal static int levelIndex;
		internal static bool quitCancelled;

		internal class Invocation { public MonoBehaviour target; public string method; public float due, repeat; }
		class Routine { public MonoBehaviour owner; public IEnumerator body; public float resumeAt; public int frame; }

		public static void Log(string line) { Output(line); }

		// ---- objects and components ----

		internal static void Register(GameObject go)
		{
			if (prefabBuilding > 0) return;
			go.inScene = true;
			objects.Add(go);
		}

		internal static void ComponentAdded(Component c)
		{
			if (c is Camera) cameras.Add((Camera)c);
			if (c is Collider) colliders.Add((Collider)c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && building == 0 && c.owner.inScene && c.owner.activeInHierarchy) Awaken(b);
		}

		internal static IEnumerable<Collider> LiveColliders()
		{
			foreach (Collider c in colliders.ToArray())
				if (!c.dead && c.isEnabled && c.owner.inScene && c.owner.activeInHierarchy) yield return c;
		}

		/// <summary>
		/// Builds the objects made in the action outside the scene: they are what a prefab is made from.
		/// </summary>
		public static GameObject BuildPrefab(Func<GameObject> build)
		{
			prefabBuilding++;
			try {
				GameObject go = build();
				foreach (GameObject o in Tree(go)) foreach (Component c in o.components) FillSerializable(c, 0);
				return go;
			} finally { prefabBuilding--; }
		}

		internal static IEnumerable<GameObject> Tree(GameObject root)
		{
			yield return root;
			foreach (Transform t in root.transform.children.ToArray()) foreach (GameObject g in Tree(t.gameObject)) yield return g;
		}

		internal static GameObject Find(string path, bool activeOnly)
		{
			string[] parts = path.Split(new[] { '/' }, 2);
			foreach (GameObject go in objects) {
				if (go.name != parts[0] || (activeOnly && !go.activeInHierarchy)) continue;
				if (parts.Length == 1) return go;
				Transform t = go.transform.Find(parts[1]);
				if (t != null && (!activeOnly || t.gameObject.activeInHierarchy)) return t.gameObject;
			}
			return null;
		}

		/// <summary>
		/// For the start: an object by name or path, active or not.
		/// </summary>
		public static GameObject FindAny(string path) { return Find(path, false); }

		// ---- life cycle ----

		static void Awaken(MonoBehaviour b)
		{
			if (b.awoken) return;
			b.awoken = true;
			if (b.owner.inScene) pendingStart.Add(b);
			Call(b, "Main");
			Call(b, "Awake");
		}

		internal static void ActiveChanged(GameObject go, bool active)
		{
			if (!go.inScene) return;
			foreach (GameObject o in Tree(go)) {
				if (active && building == 0 && o.activeInHierarchy) AwakenAll(o);
				if (!active) routines.RemoveAll(r => r.owner.owner == o);
			}
		}

		static void AwakenAll(GameObject o)
		{
			foreach (Component c in o.components.ToArray()) if (c is MonoBehaviour && !c.dead) Awaken((MonoBehaviour)c);
			foreach (ParticleSystem p in o.GetComponents(typeof(ParticleSystem))) if (p.playOnAwake) p.Play();
		}

		static void RunStarts()
		{
			for (int pass = 0; pass < 8 && pendingStart.Count > 0; pass++) {
				MonoBehaviour[] ready = pendingStart.FindAll(b => b.dead || (b.isEnabled && b.owner.activeInHierarchy)).ToArray();
				if (ready.Length == 0) return;
				pendingStart.RemoveAll(b => Array.IndexOf(ready, b) >= 0);
				foreach (MonoBehaviour b in ready) {
					if (b.dead || b.started) continue;
					b.started = true;
					Call(b, "Start");
				}
			}
		}

		static void CallAll(string method)
		{
			foreach (GameObject go in objects.ToArray()) {
				if (go.dead || !go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && b.started && b.isEnabled && !b.dead && go.activeInHierarchy) Call(b, method);
				}
			}
		}

		static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> methodCache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

		static MethodInfo[] Methods(Type type, string name)
		{
			Dictionary<string, MethodInfo[]> byName;
			if (!methodCache.TryGetValue(type, out byName)) methodCache[type] = byName = new Dictionary<string, MethodInfo[]>();
			MethodInfo[] found;
			if (byName.TryGetValue(name, out found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsAbstract && !list.Exists(o => o.GetBaseDefinition() == m.GetBaseDefinition())) list.Add(m);
			return byName[name] = list.ToArray();
		}

		/// <summary>
		/// Calls a method without arguments, as the engine calls Update or Start; a fault is logged and the loop goes on.
		/// </summary>
		static void Call(MonoBehaviour b, string method)
		{
			if (b.calls == null) b.calls = new Dictionary<string, Action>();
			Action call;
			if (!b.calls.TryGetValue(method, out call)) {
				MethodInfo m = Array.Find(Methods(b.GetType(), method), x => x.GetParameters().Length == 0);
				if (m != null && m.ReturnType == typeof(IEnumerator)) {
					MethodInfo routine = m;
					call = () => StartCoroutine(b, (IEnumerator)routine.Invoke(b, null));
				} else if (m != null) call = (Action)Delegate.CreateDelegate(typeof(Action), b, m);
				b.calls[method] = call;
			}
			if (call == null) return;
			try { call(); } catch (Exception e) { Fault(e, b, method); }
		}

		static void Fault(Exception e, MonoBehaviour b, string method)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			Log(e.GetType().Name + ": " + e.Message + " (in " + b.GetType().Name + "." + method + " on " + b.owner.name + ")");
		}

		/// <summary>
		/// SendMessage: every behaviour of the object with that method gets it; a numeric argument takes the parameter's type.
		/// </summary>
		internal static bool Send(GameObject go, string method, object arg, bool hasArg, bool requireReceiver, bool enabledOnly = false)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || b.dead || (enabledOnly && !b.isEnabled)) continue;
				MethodInfo[] ms = Methods(b.GetType(), method);
				MethodInfo m = Array.Find(ms, x => x.GetParameters().Length == (hasArg ? 1 : 0)) ?? Array.Find(ms, x => x.GetParameters().Length <= 1);
				if (m == null) continue;
				received = true;
				object[] args = null;
				if (m.GetParameters().Length == 1) {
					Type p = m.GetParameters()[0].ParameterType;
					object a = arg;
					if (a is IConvertible && !(a is string) && p.IsPrimitive && a.GetType() != p) a = Convert.ChangeType(a, p, CultureInfo.InvariantCulture);
					else if (a == null && p.IsValueType) a = Activator.CreateInstance(p);
					args = new[] { a };
				}
				try {
					object r = m.Invoke(b, args);
					if (r is IEnumerator) StartCoroutine(b, (IEnumerator)r);
				} catch (Exception e) { Fault(e, b, method); }
			}
			if (!received && requireReceiver) Log("SendMessage " + method + " has no receiver!");
			return received;
		}

		// ---- invokes and coroutines ----

		internal static void AddInvoke(MonoBehaviour b, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { target = b, method = method, due = Time.time + time, repeat = repeat });
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray()) {
				if (i.target.dead) { invokes.Remove(i); continue; }
				if (Time.time < i.due || !invokes.Contains(i)) continue;
				if (i.repeat > 0) i.due += i.repeat; else invokes.Remove(i);
				Call(i.target, i.method);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator body)
		{
			Routine r = new Routine { owner = b, body = body };
			routines.Add(r);
			Step(r);
			// The returned Coroutine is a new, empty object not linked to the routine, so another
			// coroutine that yields it does not wait for it to finish, as in Unity; it only waits
			// one frame.
			return new Coroutine();
		}

		static void Step(Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); } catch (Exception e) { Fault(e, r.owner, "coroutine"); more = false; }
			if (!more) { routines.Remove(r); return; }
			// Only a WaitForSeconds delays the next step by its seconds. Every other yielded value
			// resumes the routine on the next frame, after Update, while Unity waits on a yielded
			// Coroutine, WaitForEndOfFrame or WaitForFixedUpdate in its own way.
			WaitForSeconds w = r.body.Current as WaitForSeconds;
			r.resumeAt = Time.time + (w != null ? w.seconds : 0);
			r.frame = frame;
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray())
				if (routines.Contains(r) && r.frame < frame && Time.time >= r.resumeAt) Step(r);
		}

		// ---- destroying ----

		internal static void Destroy(Object obj, float t)
		{
			if (obj is null || obj.dead) return;
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.dead) return;
			GameObject go = obj as GameObject;
			Component c = obj as Component;
			if (go != null) {
				foreach (GameObject o in Tree(go)) {
					o.dead = true;
					objects.Remove(o);
					foreach (Component oc in o.components) Forget(oc);
				}
				go.transform.SetParentLocal(null);
			} else if (c != null) {
				// Destroying a Transform does nothing here and logs nothing, while Unity refuses
				// it with an error.
				if (c is Transform) return;
				Forget(c);
				c.owner.components.Remove(c);
			} else obj.dead = true;
		}

		static void Forget(Component c)
		{
			c.dead = true;
			routines.RemoveAll(r => r.owner == c);
			invokes.RemoveAll(i => i.target == c);
			if (c is MonoBehaviour) pendingStart.Remove((MonoBehaviour)c);
			if (c is Camera) cameras.Remove((Camera)c);
			if (c is Collider) colliders.Remove((Collider)c);
		}

		// ---- the frame ----

		/// <summary>
		/// For the start: loads the first scene at once.
		/// </summary>
		public static void Start(string scene)
		{
			pendingLevel = scene;
			LoadPending();
		}

		/// <summary>
		/// One frame of dt seconds: starts, fixed steps with physics, mouse events, Update, invokes,
		/// coroutines, LateUpdate, then destroys and a level load.
		/// </summary>
		public static void Frame(float dt)
		{
			frame++;
			Time.realtimeSinceStartup += dt;
			float scaled = dt * Time.timeScale;
			Time.time += scaled;
			Time.timeSinceLevelLoad += scaled;
			RunStarts();
			fixedTime += scaled;
			while (Time.fixedDeltaTime > 0 && fixedTime >= Time.fixedDeltaTime - 1e-6f) {
				fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				CallAll("FixedUpdate");
				PhysicsStep();
			}
			Time.deltaTime = scaled;
			RunStarts();
			Mouse();
			CallAll("Update");
			RunInvokes();
			RunRoutines();
			CallAll("LateUpdate");
			foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
				if (Time.time >= d.Value) { destroyQueue.Remove(d); DestroyNow(d.Key); }
			Input.EndFrame();
			LoadPending();
		}

		static void LoadPending()
		{
			if (pendingLevel == null) return;
			string name = pendingLevel;
			pendingLevel = null;
			Log("level " + name);
			foreach (GameObject go in objects.ToArray()) if (!go.dead && go.transform.parent == null && !go.kept) DestroyNow(go);
			destroyQueue.RemoveAll(d => d.Key.dead);
			levelName = name;
			levelIndex = BuildOrder.IndexOf(name);
			Time.timeSinceLevelLoad = 0;
			int first = objects.Count;
			building++;
			try { if (BuildScene != null) BuildScene(name); } finally { building--; }
			List<GameObject> built = objects.GetRange(first, objects.Count - first);
			foreach (GameObject go in built) foreach (Component c in go.components) FillSerializable(c, 0);
			foreach (GameObject go in built) if (!go.dead && go.activeInHierarchy) AwakenAll(go);
			foreach (GameObject go in objects.ToArray()) if (!go.dead && go.activeInHierarchy) Send(go, "OnLevelWasLoaded", levelIndex, true, false);
		}

		internal static void Quit()
		{
			quitCancelled = false;
			foreach (GameObject go in objects.ToArray()) if (!go.dead && go.activeInHierarchy) Send(go, "OnApplicationQuit", null, false, false);
			if (!quitCancelled) QuitDone = true;
		}

		// ---- mouse ----

		/// <summary>
		/// The GUI texture under a screen point, topmost first, else the nearest collider on a camera's ray.
		/// </summary>
		static GameObject ObjectAt(Vector3 point)
		{
			GUITexture top = null;
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components) {
						GUITexture g = c as GUITexture;
						if (g != null && g.isEnabled && g.HitTest(point) && (top == null || go.transform.position.z > top.transform.position.z)) top = g;
					}
			if (top != null) return top.owner;
			RaycastHit hit;
			foreach (Camera cam in MouseCameras())
				if (Physics.Raycast(cam.ScreenPointToRay(point), out hit, cam.farClipPlane)) return hit.collider.owner;
			return null;
		}

		/// <summary>
		/// The cameras whose rays take mouse events, highest depth first, the main camera first among equals.
		/// </summary>
		public static List<Camera> MouseCameras()
		{
			Camera main = Camera.main;
			List<Camera> live = cameras.FindAll(c => !c.dead && c.isEnabled && c.owner.inScene && c.owner.activeInHierarchy);
			live.Sort((a, b) => a.depth != b.depth ? b.depth.CompareTo(a.depth) : (b == main).CompareTo(a == main));
			return live;
		}

		static bool Live(GameObject go) { return go != null && go.activeInHierarchy; }

		static void Mouse()
		{
			GameObject now = ObjectAt(Input.mousePosition);
			if (now != hovered) {
				if (Live(hovered)) Send(hovered, "OnMouseExit", null, false, false, true);
				hovered = now;
				if (Live(now)) Send(now, "OnMouseEnter", null, false, false, true);
			}
			if (Live(now)) Send(now, "OnMouseOver", null, false, false, true);
			if (Input.GetMouseButtonDown(0) && Live(now)) {
				pressed = now;
				Send(now, "OnMouseDown", null, false, false, true);
			}
			if (Input.GetMouseButtonUp(0) && pressed != null) {
				GameObject p = pressed;
				pressed = null;
				if (Live(p)) {
					Send(p, "OnMouseUp", null, false, false, true);
					if (p == now) Send(p, "OnMouseUpAsButton", null, false, false, true);
				}
			}
		}

		// ---- physics ----

		/// <summary>
		/// Pairs of boxes that begin or stop overlapping: trigger events when either is a trigger, else collision events.
		/// </summary>
		static void PhysicsStep()
		{
			// Every enabled, active collider takes part, with no Rigidbody needed, unlike Unity,
			// where at least one of a pair must have a Rigidbody for trigger or collision
			// messages.
			List<Collider> live = new List<Collider>(LiveColliders());
			int n = live.Count;
			Vector3[] min = new Vector3[n], max = new Vector3[n];
			for (int i = 0; i < n; i++) live[i].Bounds(out min[i], out max[i]);
			Dictionary<long, KeyValuePair<Collider, Collider>> now = new Dictionary<long, KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < n; i++)
				for (int j = i + 1; j < n; j++) {
					// Two colliders under the same root object never produce events, however they
					// overlap.
					if (live[i].transform.root == live[j].transform.root) continue;
					if (min[i].x > max[j].x || min[j].x > max[i].x || min[i].y > max[j].y || min[j].y > max[i].y || min[i].z > max[j].z || min[j].z > max[i].z) continue;
					long key = (long)Math.Min(live[i].id, live[j].id) << 32 | (long)Math.Max(live[i].id, live[j].id);
					now[key] = new KeyValuePair<Collider, Collider>(live[i], live[j]);
				}
			foreach (KeyValuePair<long, KeyValuePair<Collider, Collider>> p in touching) {
				Collider a = p.Value.Key, b = p.Value.Value;
				if (!now.ContainsKey(p.Key) && !a.dead && !b.dead && (a.isTrigger || b.isTrigger)) {
					Send(a.owner, "OnTriggerExit", b, true, false);
					Send(b.owner, "OnTriggerExit", a, true, false);
				}
			}
			List<KeyValuePair<Collider, Collider>> entered = new List<KeyValuePair<Collider, Collider>>();
			foreach (KeyValuePair<long, KeyValuePair<Collider, Collider>> p in now) if (!touching.ContainsKey(p.Key)) entered.Add(p.Value);
			touching.Clear();
			foreach (KeyValuePair<long, KeyValuePair<Collider, Collider>> p in now) touching[p.Key] = p.Value;
			// Only enter events are sent, and exit events only for triggers: there is no
			// OnCollisionExit, OnCollisionStay or OnTriggerStay as in Unity, and the Collision
			// passed holds just the other collider.
			foreach (KeyValuePair<Collider, Collider> p in entered) {
				if (p.Key.dead || p.Value.dead) continue;
				if (p.Key.isTrigger || p.Value.isTrigger) {
					Send(p.Key.owner, "OnTriggerEnter", p.Value, true, false);
					Send(p.Value.owner, "OnTriggerEnter", p.Key, true, false);
				} else {
					Send(p.Key.owner, "OnCollisionEnter", new Collision { collider = p.Value }, true, false);
					Send(p.Value.owner, "OnCollisionEnter", new Collision { collider = p.Key }, true, false);
				}
			}
		}

		// ---- serialized fields and cloning ----

		static bool IsSerializableClass(Type t)
		{
			return t.IsClass && t != typeof(string) && !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false)
				&& t.GetConstructor(Type.EmptyTypes) != null;
		}

		static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }

		static IEnumerable<FieldInfo> SerializedFields(Type type, Type stop)
		{
			for (Type t = type; t != null && t != stop; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly) yield return f;
		}

		/// <summary>
		/// As the serializer leaves them: no null in a public field of a serializable class, array or List.
		/// </summary>
		static void FillSerializable(object o, int depth)
		{
			if (depth > 7 || (o is Component && !(o is MonoBehaviour))) return;
			foreach (FieldInfo f in SerializedFields(o.GetType(), o is MonoBehaviour ? typeof(MonoBehaviour) : null)) {
				Type t = f.FieldType;
				object v = f.GetValue(o);
				if (t.IsArray) {
					if (v == null) f.SetValue(o, v = Array.CreateInstance(t.GetElementType(), 0));
					if (IsSerializableClass(t.GetElementType())) {
						Array a = (Array)v;
						for (int i = 0; i < a.Length; i++) {
							if (a.GetValue(i) == null) a.SetValue(Activator.CreateInstance(t.GetElementType()), i);
							FillSerializable(a.GetValue(i), depth + 1);
						}
					}
				} else if (IsList(t)) {
					if (v == null) f.SetValue(o, Activator.CreateInstance(t));
				} else if (IsSerializableClass(t)) {
					if (v == null) f.SetValue(o, v = Activator.CreateInstance(t));
					FillSerializable(v, depth + 1);
				}
			}
		}

		/// <summary>
		/// Instantiate: a deep copy of the object's tree, whose references into the tree point at the copies.
		/// </summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original as GameObject ?? (original as Component)?.owner;
			if (src == null) {
				Material m = original as Material;
				// A Material comes back as a fresh copy. Any other asset that is neither a
				// GameObject nor a Component, such as a texture or clip, is returned as the same
				// object, while Unity's Instantiate clones it.
				return m != null ? m.Copy() : original;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			building++;
			GameObject copy;
			try { copy = CopyTree(src, null, map, pairs); } finally { building--; }
			copy.name = src.name + "(Clone)";
			copy.transform.position = position ?? src.transform.position;
			copy.transform.rotation = rotation ?? src.transform.rotation;
			foreach (KeyValuePair<Component, Component> p in pairs) CopyFields(p.Key, p.Value, map);
			if (copy.inScene && building == 0) foreach (GameObject go in Tree(copy)) if (go.activeInHierarchy) AwakenAll(go);
			return original is Component ? (Object)map[original] : copy;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject go = new GameObject(src.name) { tag = src.tag };
			go.activeFlag = src.activeFlag;
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.SetParentLocal(parent);
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components) {
				if (c is Transform || c.dead) continue;
				Component nc = go.AddRaw((Component)Activator.CreateInstance(c.GetType(), true));
				ComponentAdded(nc);
				map[c] = nc;
				pairs.Add(new KeyValuePair<Component, Component>(c, nc));
			}
			foreach (Transform t in src.transform.children) CopyTree(t.gameObject, go.transform, map, pairs);
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			to.isEnabled = from.isEnabled;
			bool engine = !(from is MonoBehaviour);
			IEnumerable<FieldInfo> fields = engine ? AllFields(from.GetType()) : SerializedFields(from.GetType(), typeof(MonoBehaviour));
			foreach (FieldInfo f in fields) f.SetValue(to, CopyValue(f.GetValue(from), map, engine));
		}

		static IEnumerable<FieldInfo> AllFields(Type type)
		{
			for (Type t = type; t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly) yield return f;
		}

		static object CopyValue(object v, Dictionary<object, object> map, bool engine)
		{
			if (v == null || v is string || v.GetType().IsValueType) return v;
			object mapped;
			if (map.TryGetValue(v, out mapped)) return mapped;
			if (v is Material && engine) return ((Material)v).Copy();
			if (v is Object) return v;
			Type t = v.GetType();
			if (t.IsArray) {
				Array a = (Array)((Array)v).Clone();
				map[v] = a;
				for (int i = 0; i < a.Length; i++) a.SetValue(CopyValue(a.GetValue(i), map, engine), i);
				return a;
			}
			if (IsList(t)) {
				IList l = (IList)Activator.CreateInstance(t);
				map[v] = l;
				foreach (object e in (IList)v) l.Add(CopyValue(e, map, engine));
				return l;
			}
			if (!IsSerializableClass(t)) return v;
			object o = Activator.CreateInstance(t);
			map[v] = o;
			foreach (FieldInfo f in SerializedFields(t, null)) f.SetValue(o, CopyValue(f.GetValue(v), map, engine));
			return o;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}
