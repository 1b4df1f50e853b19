using UnityEngine;

/// The stages T1..GT6 with the car, its controls and the race's scripts (jobs 9 to 12, 17, 20, 21).
public static partial class Scenes
{
	static void AddRace()
	{
	}

	/// The twelve car prefabs that instanciarprefab loads.
	static void RegisterCars()
	{
	}
}
