using UnityEngine;

/// Choosing a car, a rally and a stage, and the loading screen (jobs 5 to 8).
public static partial class Scenes
{
	static void AddChoice()
	{
	}
}
