using UnityEngine;

/// The stage's finish and the scenes after it: results, records, standings, repairs, podiums
/// (jobs 13 to 16, 22).
public static partial class Scenes
{
	static void AddResults()
	{
	}

	/// The finish object of a stage, with its scripts in the order they run.
	static void Finish(string stage)
	{
		GameObject meta = Obj("meta", typeof(Finaltramo), typeof(ordenarposicionesfinal), typeof(recordstramos), typeof(tiempototatrally), typeof(ordenarcampeonato));
		meta.AddComponent<BoxCollider>().isTrigger = true;
	}

	/// "Monedolas" and the other prefabs that the finish loads.
	static void RegisterResultPrefabs()
	{
	}
}
