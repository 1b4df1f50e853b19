// Stand-in for the engine's player loop: the scene's objects, the messages sent to scripts by
// reflection, 0.02 s frames, Invoke, coroutines, level loads and the hooks that the host program
// (player/) uses to build scenes and to feed input. Own code, written from what src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Routine> coroutines = new List<Routine>();
		internal static bool building;
		static bool prefabMode;
		static string pendingLevel;
		static readonly Dictionary<string, Action<GameObject>> prefabMakers = new Dictionary<string, Action<GameObject>>();
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		/// Builds the scene of that name, matched without regard to case, and returns the name the
		/// scene has (objects created inside are the scene's).
		public static Func<string, string> SceneBuilder;
		/// Where the host shows what happens (scene loads, links, quit, Debug.Log, errors).
		public static Action<string> Output;
		/// All that was reported since the last Reset.
		public static readonly List<string> Log = new List<string>();
		/// Exceptions thrown by scripts since the last Reset.
		public static readonly List<Exception> Errors = new List<Exception>();
		/// The label of the on-screen button that the host pressed for the next frame.
		public static string PressedLabel;
		/// The screen point (GUI coordinates) that the host pressed for the next frame, if any.
		public static Vector2? PressedPoint;
		/// The text typed into the on-screen field for the next frame.
		public static string TypedText;
		/// What the last OnGUI pass drew.
		public static readonly List<string> Drawn = new List<string>();
		public static bool QuitRequested;
		public static int frameCount;

		public static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.destroyed); } }

		/// Forgets the scene, time, input and prefabs and reads PlayerPrefs from that file.
		public static void Reset(string prefsPath)
		{
			objects.Clear(); doomed.Clear(); invokes.Clear(); coroutines.Clear();
			prefabs.Clear(); prefabMakers.Clear(); Log.Clear(); Errors.Clear(); Drawn.Clear();
			pendingLevel = null; PressedLabel = null; PressedPoint = null; TypedText = null; QuitRequested = false; frameCount = 0;
			Time.Reset();
			Input.touches = new Touch[0];
			Input.acceleration = Vector3.zero;
			AudioListener.pause = false;
			Application.loadedLevelName = "";
			PlayerPrefs.Open(prefsPath);
		}

		public static void Report(string line)
		{
			Log.Add(line);
			if (Output != null) Output(line);
		}

		/// Registers what a prefab holds; Resources.Load builds it once, outside the scene.
		public static void RegisterPrefab(string name, Action<GameObject> fill) { prefabMakers[name] = fill; prefabs.Remove(name); }

		internal static GameObject Prefab(string name)
		{
			GameObject p;
			if (prefabs.TryGetValue(name, out p)) return p;
			bool was = prefabMode;
			prefabMode = true;
			try
			{
				p = new GameObject(name);
				Action<GameObject> fill;
				if (prefabMakers.TryGetValue(name, out fill)) fill(p);
			}
			finally { prefabMode = was; }
			return prefabs[name] = p;
		}

		internal static void Created(GameObject g)
		{
			if (prefabMode) return;
			objects.Add(g);
			g.inScene = true;
		}

		internal static void Enter(GameObject g)
		{
			foreach (Transform t in g.GetComponentsInChildren<Transform>())
			{
				objects.Add(t.gameObject);
				t.gameObject.inScene = true;
			}
			if (!building) Awaken(g);
		}

		/// Awake, then UnityScript's Main, on each behaviour of an active object that has not had them.
		internal static void Awaken(GameObject g)
		{
			if (!g.inScene || !g.activeInHierarchy) return;
			foreach (Component c in g.components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.awoken || c.destroyed) continue;
				c.awoken = true;
				Call(c, "Awake");
				Call(c, "Main");
			}
			foreach (Transform child in g.transform.children.ToArray()) Awaken(child.gameObject);
		}

		public static Component[] ComponentsOf(GameObject g) { return g.components.Where(c => !c.destroyed).ToArray(); }

		/// Runs what builds objects as a scene load does: Awake and Main come after it, once
		/// references are set.
		public static void Compose(Action build)
		{
			bool was = building;
			building = true;
			try { build(); }
			finally { building = was; }
			if (!was) foreach (GameObject g in objects.ToArray()) if (g.transform.parent == null) Awaken(g);
		}

		public static void LoadScene(string name)
		{
			foreach (GameObject g in objects) g.destroyed = true;
			objects.Clear(); doomed.Clear(); invokes.Clear(); coroutines.Clear();
			pendingLevel = null;
			Drawn.Clear();
			Compose(() =>
			{
				Application.loadedLevelName = SceneBuilder != null ? SceneBuilder(name) : name;
				Report("scene " + Application.loadedLevelName);
			});
		}

		internal static void RequestLevel(string name) { pendingLevel = name; }

		/// One frame of 0.02 s.
		public static void Frame()
		{
			Time.Advance();
			StartNew();
			if (Time.timeScale > 0)
			{
				Broadcast("FixedUpdate");
				foreach (GameObject g in objects.ToArray())
				{
					Rigidbody r = g.GetComponent<Rigidbody>();
					if (r != null && g.activeInHierarchy && !g.destroyed)
						g.transform.position = g.transform.position + r.velocity * Time.fixedDeltaTime * Time.timeScale;
				}
			}
			Broadcast("Update");
			RunInvokes();
			RunCoroutines();
			Broadcast("LateUpdate");
			// Each enabled camera sends OnPreCull to the scripts on its object before it culls.
			foreach (MonoBehaviour b in Live())
			{
				Camera cam = b.GetComponent<Camera>();
				if (b.started && cam != null && cam.enabled) Call(b, "OnPreCull");
			}
			Drawn.Clear();
			Broadcast("OnGUI");
			PressedLabel = null;
			PressedPoint = null;
			TypedText = null;
			Input.touches = new Touch[0];
			foreach (Object o in doomed.ToArray()) Remove(o);
			doomed.Clear();
			frameCount++;
			if (pendingLevel != null) LoadScene(pendingLevel);
		}

		/// Start on the behaviours not started yet, as each frame begins (a scene just loaded has
		/// them run before the host's input of its first frame reaches the scripts).
		public static void StartNew()
		{
			foreach (MonoBehaviour b in Live()) if (!b.started) { b.started = true; Call(b, "Start"); }
		}

		/// Sends a message (a trigger, a collision, a tap) to every script on that object.
		public static void Send(GameObject g, string message, params object[] args)
		{
			if (!g.activeInHierarchy) return;
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Call(c, message, args);
		}

		/// Calls the script's own method of that name; a coroutine runs as one.
		public static object Call(Component c, string message, params object[] args)
		{
			MethodInfo m = Method(c.GetType(), message, args.Length);
			if (m == null) return null;
			try
			{
				object r = m.Invoke(c, args);
				if (r is IEnumerator && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, (IEnumerator)r);
				return r;
			}
			catch (TargetInvocationException e) { Fail(e.InnerException); }
			return null;
		}

		static void Fail(Exception e)
		{
			Errors.Add(e);
			Report("error " + e.GetType().Name + ": " + e.Message + " " + (e.StackTrace ?? "").Split('\n')[0].Trim());
		}

		static MethodInfo Method(Type type, string name, int count)
		{
			string key = type.FullName + ":" + name + ":" + count;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == count);
			return methods[key] = m;
		}

		internal static Type FindType(string name)
		{
			Type t;
			if (types.TryGetValue(name, out t)) return t;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] all;
				try { all = a.GetTypes(); } catch (ReflectionTypeLoadException e) { all = e.Types.Where(x => x != null).ToArray(); }
				t = all.FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
				if (t != null) break;
			}
			return types[name] = t;
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (GameObject g in objects.ToArray())
			{
				if (g.destroyed || !g.activeInHierarchy) continue;
				foreach (Component c in g.components.ToArray())
				{
					var b = c as MonoBehaviour;
					if (b != null && b.enabled && !b.destroyed && g.activeInHierarchy) yield return b;
				}
			}
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour b in Live()) if (b.started) Call(b, message);
		}

		static void Remove(Object o)
		{
			if (o.destroyed) return;
			var g = o as GameObject;
			if (g == null)
			{
				var c = (Component)o;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			foreach (Transform t in g.GetComponentsInChildren<Transform>())
			{
				t.gameObject.destroyed = true;
				foreach (Component c in t.gameObject.components) c.destroyed = true;
				objects.Remove(t.gameObject);
			}
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
		}

		// Invoke and InvokeRepeating, on scaled time; due calls run after Update, as in the engine.
		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float repeat;
		}

		internal static void Schedule(MonoBehaviour owner, string method, float delay, float repeat)
		{
			invokes.Add(new Invocation { owner = owner, method = method, due = Time.timeExact + delay, repeat = repeat });
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				while (invokes.Contains(i) && i.due <= Time.timeExact + 1e-6)
				{
					if (i.owner.destroyed || i.owner.gameObject.destroyed) { invokes.Remove(i); break; }
					if (i.repeat > 0) i.due += i.repeat; else invokes.Remove(i);
					if (i.owner.isActiveAndEnabled || i.repeat <= 0) Call(i.owner, i.method);
				}
			}
		}

		// Coroutines: yield null waits a frame, WaitForSeconds scaled time, a Coroutine its end.
		internal class Routine
		{
			public MonoBehaviour owner;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public double resumeAt;
			public int resumeFrame;
			public Coroutine waitFor;
			public Coroutine handle = new Coroutine();
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var r = new Routine { owner = owner };
			r.stack.Push(routine);
			coroutines.Add(r);
			Step(r);
			return r.handle;
		}

		static void Step(Routine r)
		{
			while (r.stack.Count > 0)
			{
				bool more;
				try { more = r.stack.Peek().MoveNext(); }
				catch (Exception e) { Fail(e); more = false; r.stack.Clear(); break; }
				if (!more) { r.stack.Pop(); continue; }
				object y = r.stack.Peek().Current;
				var wait = y as WaitForSeconds;
				if (wait != null) { r.resumeAt = Time.timeExact + wait.seconds; return; }
				if (y is Coroutine) { r.waitFor = (Coroutine)y; return; }
				if (y is IEnumerator) { r.stack.Push((IEnumerator)y); continue; }
				r.resumeAt = Time.timeExact;
				r.resumeFrame = frameCount + 1;
				return;
			}
			r.handle.done = true;
			coroutines.Remove(r);
		}

		static void RunCoroutines()
		{
			foreach (Routine r in coroutines.ToArray())
			{
				if (!coroutines.Contains(r)) continue;
				if (r.owner.destroyed || r.owner.gameObject.destroyed || !r.owner.gameObject.activeInHierarchy)
				{
					coroutines.Remove(r);
					continue;
				}
				if (r.waitFor != null) { if (!r.waitFor.done) continue; r.waitFor = null; }
				else if (r.resumeAt > Time.timeExact + 1e-6 || frameCount < r.resumeFrame) continue;
				Step(r);
			}
		}
	}

	public class Coroutine { internal bool done; }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
