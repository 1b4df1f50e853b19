using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, as in Unity, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// A game in the player, with a fresh PlayerPrefs file: runs the player's commands.
public sealed class Game : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), "rally-test-" + Guid.NewGuid().ToString("N"));
	public readonly Session Session;

	public Game(string scene = null)
	{
		Session = new Session(prefs, null);
		if (scene != null) Run("scene " + scene);
	}

	/// Runs each command line; returns what the last one showed.
	public string Run(params string[] lines)
	{
		string shown = "";
		foreach (string line in lines) shown = Session.Run(line);
		return shown;
	}

	public string Scene { get { return Application.loadedLevelName; } }
	public string Show() { return Session.Show(); }
	public string Get(string path) { string s = Run("get " + path); return s.Substring(s.IndexOf(" = ") + 3); }
	public bool Active(string name) { return GameObject.Find(name) != null; }
	public string Text(string name) { return Session.Named(name).GetComponent<UnityEngine.UI.Text>().text; }

	public void Dispose()
	{
		Assert.Empty(Host.Errors);
		File.Delete(prefs);
	}
}
