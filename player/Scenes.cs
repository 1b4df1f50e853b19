using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// The scene table: the scenes that src/ loads by name, each with the objects and scripts it
/// holds. A script's reference field left unset gets a fresh object named after the field, as an
/// inspector would have wired it; the table names only what that can't give.
public static partial class Scenes
{
	static readonly Dictionary<string, Action> table = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);

	static Scenes()
	{
		table["CREDITOS"] = () => { Obj("creditos", typeof(creditos2), typeof(creditos)); };
		table["m1"] = MainMenu;
		AddMenus();
		AddChoice();
		AddRace();
		AddResults();
	}

	/// Builds the scene of that name, matched without regard to case as the engine does, and
	/// returns the name it has; a name the table doesn't hold gives an empty scene.
	public static string Build(string name)
	{
		Action build;
		if (table.TryGetValue(name, out build))
		{
			build();
			name = table.Keys.First(k => table.Comparer.Equals(k, name));
		}
		foreach (GameObject g in Host.Objects.ToArray())
			foreach (Component c in Host.ComponentsOf(g)) if (c is MonoBehaviour) Wire(c);
		return name;
	}

	/// The prefabs that src/ loads from Resources.
	public static void RegisterPrefabs()
	{
		RegisterCars();
		RegisterResultPrefabs();
	}

	public static Type ScriptType(string name)
	{
		Type t = typeof(MENUINICIO).Assembly.GetTypes().FirstOrDefault(x => x.Name == name)
			?? typeof(GameObject).Assembly.GetTypes().FirstOrDefault(x => x.Name == name);
		if (t == null) throw new ArgumentException("no script " + name);
		return t;
	}

	/// A new active object with those components.
	public static GameObject Obj(string name, params Type[] components)
	{
		var g = new GameObject(name);
		foreach (Type t in components) g.AddComponent(t);
		return g;
	}

	/// A new object placed under a parent (or at the root for null).
	public static GameObject Child(Transform parent, string name, params Type[] components)
	{
		GameObject g = Obj(name, components);
		g.transform.Attach(parent);
		return g;
	}

	/// A new object holding a UI text.
	public static Text Label(string name, Transform parent = null)
	{
		return Child(parent, name, typeof(Text)).GetComponent<Text>();
	}

	static GameObject Off(GameObject g) { g.SetActive(false); return g; }

	/// Fills each reference field left unset with a fresh object named after the field, placed
	/// under the script's root when the script sits in a prefab so that it is copied with it. A
	/// script added to a scene already built first takes the scene's object of that name.
	public static void Wire(Component script, bool added = false)
	{
		Transform root = script.transform;
		while (root.parent != null) root = root.parent;
		bool inPrefab = !Host.Objects.Contains(script.gameObject);
		for (Type t = script.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (!typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) || f.GetValue(script) != null) continue;
				if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
				if (typeof(MonoBehaviour).IsAssignableFrom(f.FieldType)) continue;
				object value;
				if (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType))
				{
					GameObject g = added && Host.Objects.Any(o => o.name == f.Name) ? Session.Named(f.Name) : Child(inPrefab ? root : null, f.Name);
					value = f.FieldType == typeof(GameObject) ? g : f.FieldType == typeof(Transform) ? g.transform
						: (object)(g.GetComponent(f.FieldType) ?? g.AddComponent(f.FieldType));
				}
				else
				{
					var asset = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
					asset.name = f.Name;
					value = asset;
				}
				f.SetValue(script, value);
			}
	}

	/// m1: the main menu with its panels (MENUINICIO), credits and store buttons, and the locked
	/// mode panel.
	static void MainMenu()
	{
		GameObject menu = Obj("menu", typeof(MENUINICIO), typeof(creditos), typeof(compras));
		var m = menu.GetComponent<MENUINICIO>();
		foreach (string panel in new[] { "menu1", "menu2", "menu3", "menuformula", "menucampeonato", "menuetapa", "idioma", "control", "borrar", "ayuda", "borrarcamp" })
		{
			GameObject g = Off(Obj(panel));
			typeof(MENUINICIO).GetField(panel).SetValue(m, g);
		}
		MainMenuDetails(m);
	}
}
