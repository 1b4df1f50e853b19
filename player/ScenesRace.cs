using UnityEngine;

/// The stages T1..GT6 with the car, its controls and the race's scripts (jobs 9 to 12, 17, 20, 21).
public static partial class Scenes
{
	static void AddRace()
	{
		foreach (string rally in new[] { "T", "JT", "AT", "FT", "GT" })
			for (int n = 1; n <= 6; n++)
			{
				string name = rally + n;
				table[name] = () => Stage(name);
			}
	}

	/// A stage: the countdown, the clock, and the finish object.
	static void Stage(string name)
	{
		Obj("salida", typeof(salida), typeof(AudioSource));
		Obj("tiempo", typeof(tiempo));
		Finish(name);
	}

	/// The twelve car prefabs that instanciarprefab loads.
	static void RegisterCars()
	{
	}
}
