using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// The stage's finish and the scenes after it: results, records, standings, repairs, podiums.
public static partial class Scenes
{
	static void AddResults()
	{
		table["reparaciones"] = () => { Obj("reparaciones", typeof(reparaciones)); };
		table["podiunusa"] = () => { Obj("podio", typeof(trofeos), typeof(podiuns)); };
		table["FINALPREMIO"] = () => { Obj("premiofin", typeof(premiofin)); };
	}

	/// The finish object of a stage, with its scripts in the order they run. Each table that
	/// Finaltramo switches holds the texts (and panels) of the script that fills it.
	static void Finish(string stage)
	{
		GameObject meta = Obj("meta", typeof(Finaltramo), typeof(ordenarposicionesfinal), typeof(recordstramos), typeof(tiempototatrally), typeof(ordenarcampeonato));
		meta.AddComponent<BoxCollider>().isTrigger = true;
		var final = meta.GetComponent<Finaltramo>();
		final.tabla = Table("tabla", meta.GetComponent<ordenarposicionesfinal>());
		final.tablaRally = Table("tablaRally", meta.GetComponent<tiempototatrally>());
		final.tablacampeonato = Table("tablacampeonato", meta.GetComponent<ordenarcampeonato>());
		final.tablarecord = Table("tablarecord", meta.GetComponent<recordstramos>());
	}

	/// A results table: an object holding a text, or a panel, for each such field of the script.
	static GameObject Table(string name, Component script)
	{
		GameObject panel = Obj(name);
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.FieldType == typeof(Text)) f.SetValue(script, Label(f.Name, panel.transform));
			if (f.FieldType == typeof(GameObject)) f.SetValue(script, Child(panel.transform, f.Name));
		}
		return panel;
	}

	/// "Monedolas" (the three coin lines of the record table) and the other prefabs that the
	/// finish loads; "GPSERV" and "multicambas" are art with no script, left as placeholders.
	static void RegisterResultPrefabs()
	{
		Host.RegisterPrefab("Monedolas", root => { root.AddComponent<Text>(); root.AddComponent<Monedasganadas>(); });
	}
}
