using UnityEngine;

/// The stage's finish and the scenes after it: results, records, standings, repairs, podiums
/// (jobs 13 to 16, 22).
public static partial class Scenes
{
	static void AddResults()
	{
	}

	/// "Monedolas" and the other prefabs that the finish loads.
	static void RegisterResultPrefabs()
	{
	}
}
