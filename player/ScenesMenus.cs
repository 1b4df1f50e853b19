using UnityEngine;

/// The menus' scenes: options and early screens, locked mode, store trip (jobs 3, 4, 18, 19).
public static partial class Scenes
{
	static void AddMenus()
	{
	}

	/// What m1 holds beside MENUINICIO's panels.
	static void MainMenuDetails(MENUINICIO m)
	{
	}
}
