/*
 * Session ties the static Host to the scene table: its constructor sets Host's output, scene
 * builder and prefabs, and Run turns each typed line into input, messages or frames. Commands that
 * act end by advancing one frame. Commands that look (show, prefs, get, quit) return at once
 * without a frame. Objects and scripts are looked up by name through Named, Script and Tagged. Get
 * and Set reach any field or property, static or not, through Member, and Parse converts the typed
 * text to the member's type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// The host's side of a game: starts the engine stand-in, builds the scenes from the table in
/// Scenes, and carries out the typed commands.
public class Session
{
	/// <summary>
	/// True once a script has asked Host to quit or the quit command has run; Program's loop stops
	/// on either.
	/// </summary>
	public bool Quit { get { return Host.QuitRequested || quit; } }
	bool quit;

	public static string DefaultPrefsPath()
	{
		return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".rally-playerprefs");
	}

	/// <summary>
	/// All of this sets static Host state, so the builder and prefabs set here serve every later
	/// Run.
	/// </summary>
	public Session(string prefsPath, Action<string> output)
	{
		Host.Reset(prefsPath);
		Host.Output = output;
		Host.SceneBuilder = Scenes.Build;
		Scenes.RegisterPrefabs();
	}

	/// Carries out one command; returns what it shows (show, prefs, get), else "".
	public string Run(string line)
	{
		// The verb is everything up to the first space, and rest is the trimmed remainder; words
		// drops repeated spaces, so "enter  nota1 coche" gives rest "nota1 coche" and words
		// ["nota1", "coche"].
		line = line.Trim();
		if (line.Length == 0) return "";
		int space = line.IndexOf(' ');
		string verb = space < 0 ? line : line.Substring(0, space);
		string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
		string[] words = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// A scene that a script just loaded has its Start before the host's input or a look at it,
		// as in the engine, where its first frame comes first.
		if (verb != "scene" && verb != "wait") Host.StartNew();
		switch (verb)
		{
			// These four return before the Host.Frame at the end, so looking at the game never
			// advances it.
			case "show": return Show();
			case "prefs": return string.Join("\n", PlayerPrefs.All.Select(kv => kv.Key + " = " + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
			case "get": return Get(rest);
			case "quit": quit = true; return "";
			case "scene": Host.LoadScene(rest); break;
			case "wait":
				// Converts seconds to fixed frames; the loop runs one frame fewer because the
				// closing Host.Frame adds the last. With a fixedDeltaTime of 0.02, "wait 1" gives
				// 50 frames, 49 here and 1 below. A wait of 0 still runs that one frame.
				int frames = (int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / Time.fixedDeltaTime);
				for (int i = 1; i < frames; i++) Host.Frame();
				break;
			case "click": Click(rest); break;
			case "press":
				// "@x,y" gives a point parsed like a vector; any other text is taken as a label.
				if (rest.StartsWith("@")) Host.PressedPoint = ParseVector(rest.Substring(1));
				else Host.PressedLabel = rest;
				break;
			case "type": Host.TypedText = rest; break;
			case "touch":
				// The control's position is read as a screen fraction and scaled by the screen
				// size. The phase is an enum name, as in "touch Acelera Began"; a missing word
				// throws, and Program reports the error.
				GameObject control = Named(words[0]);
				Vector3 p = control.transform.position;
				Input.touches = new[] { new Touch { position = new Vector2(p.x * Screen.width, p.y * Screen.height), phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), words[1]) } };
				break;
			case "tilt": Input.acceleration = ParseVector(rest); break;
			case "tap": Host.Send(Named(rest), "OnMouseDown"); break;
			// The second word is a tag, and Tagged supplies a collider that carries it.
			case "enter": Host.Send(Named(words[0]), "OnTriggerEnter", Tagged(words[1])); break;
			case "exit": Host.Send(Named(words[0]), "OnTriggerExit", Tagged(words[1])); break;
			// Without a tag, the Collision is sent with a null collider.
			case "hit": Host.Send(Named(words[0]), "OnCollisionEnter", new Collision { collider = words.Length > 1 ? Tagged(words[1]) : null }); break;
			case "on": Named(rest).SetActive(true); break;
			case "off": Named(rest).SetActive(false); break;
			// The value is all the text after the path, so it may contain spaces.
			case "set": Set(words[0], rest.Substring(words[0].Length).Trim()); break;
			case "add": Add(words[0], words.Length > 1 ? words[1] : null); break;
			default: throw new ArgumentException("unknown command: " + verb);
		}
		Host.Frame();
		return "";
	}

	/// The object of that name in the scene, the active one first.
	public static GameObject Named(string name)
	{
		// GameObject.Find is tried first, then any object in Host.Objects, so an inactive object
		// is still found by name.
		GameObject g = GameObject.Find(name) ?? Host.Objects.FirstOrDefault(o => o.name == name);
		if (g == null) throw new ArgumentException("no object named " + name);
		return g;
	}

	/// A collider tagged so: an object of the scene with that tag, else a new one.
	static Collider Tagged(string tag)
	{
		GameObject g = Host.Objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy && o.GetComponent<Collider>() != null)
			?? Host.Objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		if (g == null)
		{
			g = new GameObject(tag);
			g.tag = tag;
		}
		return g.GetComponent<Collider>() ?? g.AddComponent<BoxCollider>();
	}

	/// The first script of that type in the scene, on an active object if there is one.
	public static Component Script(string type)
	{
		var all = Host.Objects.SelectMany(g => Host.ComponentsOf(g))
			.Where(c => c.GetType().Name == type).ToList();
		Component found = all.FirstOrDefault(c => c.gameObject.activeInHierarchy) ?? all.FirstOrDefault();
		if (found == null) throw new ArgumentException("no script " + type + " in the scene");
		return found;
	}

	void Click(string target)
	{
		// The target has the form "Type.Method", split at the last dot; only public, parameterless
		// instance methods qualify.
		int dot = target.LastIndexOf('.');
		Component script = Script(target.Substring(0, dot));
		MethodInfo m = script.GetType().GetMethod(target.Substring(dot + 1), BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
		if (m == null) throw new ArgumentException("no public method " + target);
		Host.Call(script, m.Name);
	}

	void Add(string type, string objectName)
	{
		Type t = Scenes.ScriptType(type);
		Host.Compose(() =>
		{
			GameObject g = objectName != null ? Named(objectName) : new GameObject(type);
			// added is true, so the new script's unset reference fields take scene objects of the
			// same name before fresh ones are made.
			Scenes.Wire(g.AddComponent(t), true);
		});
	}

	void Set(string path, string value)
	{
		string[] p = path.Split('.');
		// "Type.member" sets a static member, which is why the target is null.
		if (p.Length == 2) { Member(Scenes.ScriptType(p[0]), p[1]).Set(null, value); return; }
		GameObject g = Named(p[0]);
		// The middle part is GameObject, Transform, or a component found by name, with Host's
		// component list as a fallback.
		object target = p[1] == "GameObject" ? (object)g : p[1] == "Transform" ? g.transform : g.GetComponent(p[1]) ?? (object)Host.ComponentsOf(g).FirstOrDefault(c => c.GetType().Name == p[1]);
		if (target == null) throw new ArgumentException("no " + p[1] + " on " + p[0]);
		Member(target.GetType(), p[2]).Set(target, value);
	}

	string Get(string path)
	{
		string[] p = path.Split('.');
		object target;
		Type type;
		string member;
		if (p.Length == 2)
		{
			type = Scenes.ScriptType(p[0]);
			FieldInfo sf = type.GetField(p[1], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			PropertyInfo sp = type.GetProperty(p[1], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			// A static member is read from the type; otherwise the member is read from the first
			// instance that Script finds.
			target = sf != null || sp != null ? null : Script(p[0]);
			member = p[1];
		}
		else
		{
			GameObject g = Named(p[0]);
			target = p[1] == "GameObject" ? (object)g : p[1] == "Transform" ? g.transform : g.GetComponent(p[1]) ?? (object)Host.ComponentsOf(g).First(c => c.GetType().Name == p[1]);
			type = target.GetType();
			member = p[2];
		}
		return path + " = " + Format(Member(type, member).Get(target));
	}

	static string Format(object v)
	{
		// Floats are shown with at most three decimals, so 2.71 prints "2.71" and 1/3 prints
		// "0.333".
		if (v is float) return ((float)v).ToString("0.###", CultureInfo.InvariantCulture);
		// Collections are joined with ", ", formatting each element the same way; strings are
		// excluded even though they are enumerable.
		if (v is System.Collections.IEnumerable && !(v is string))
			return string.Join(", ", ((System.Collections.IEnumerable)v).Cast<object>().Select(Format));
		return v == null ? "null" : Convert.ToString(v, CultureInfo.InvariantCulture);
	}

	class Accessor
	{
		public Func<object, object> Get;
		public Action<object, string> Set;
	}

	static Accessor Member(Type type, string name)
	{
		const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		// Walks up the base types so that private members of base classes are found; at each level
		// a field wins over a property.
		for (Type t = type; t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(name, all | BindingFlags.DeclaredOnly);
			if (f != null) return new Accessor { Get = o => f.GetValue(o), Set = (o, v) => f.SetValue(o, Parse(f.FieldType, v)) };
			PropertyInfo p = t.GetProperty(name, all | BindingFlags.DeclaredOnly);
			if (p != null) return new Accessor { Get = o => p.GetValue(o), Set = (o, v) => p.SetValue(o, Parse(p.PropertyType, v)) };
		}
		throw new ArgumentException("no member " + name + " on " + type.Name);
	}

	static Vector3 ParseVector(string s)
	{
		// Commas or spaces separate the numbers, and missing components are 0, so "1,2" gives (1,
		// 2, 0).
		float[] n = s.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
		return new Vector3(n[0], n.Length > 1 ? n[1] : 0, n.Length > 2 ? n[2] : 0);
	}

	static object Parse(Type t, string v)
	{
		if (t == typeof(string)) return v;
		if (t == typeof(Vector3)) return ParseVector(v);
		if (t == typeof(bool)) return bool.Parse(v);
		// Comma-separated values, e.g. "4.31,2.71" gives a two-element array.
		if (t == typeof(float[])) return v.Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
		// "null" clears the reference; any other text names an object, which is used as is or
		// through its component of the field's type.
		if (typeof(UnityEngine.Object).IsAssignableFrom(t)) return v == "null" ? null : (object)(typeof(GameObject) == t ? Named(v) : Named(v).GetComponent(t));
		return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
	}

	/// The scene, its active objects with their texts, and what the last OnGUI pass drew.
	public static string Show()
	{
		var s = new StringBuilder("scene " + Application.loadedLevelName);
		// Only objects active in the hierarchy are listed; enabled texts are quoted, with their
		// colour added when it is not white.
		foreach (GameObject g in Host.Objects.Where(o => o.activeInHierarchy))
		{
			s.Append("\n  ").Append(g.name);
			foreach (Component c in Host.ComponentsOf(g))
			{
				var text = c as UnityEngine.UI.Text;
				if (text != null && text.enabled) s.Append(" \"").Append(text.text).Append('"').Append(text.color == Color.white ? "" : " " + text.color);
				var gt = c as GUIText;
				if (gt != null && gt.enabled) s.Append(" \"").Append(gt.text).Append('"');
			}
		}
		if (Host.Drawn.Count > 0) s.Append("\ngui:\n  ").Append(string.Join("\n  ", Host.Drawn));
		return s.ToString();
	}
}
