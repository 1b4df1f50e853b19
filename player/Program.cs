using System;

/// Starts the game at a scene (CREDITOS unless named) and runs one typed command a line.
public static class Program
{
	public static int Main(string[] args)
	{
		var session = new Session(Session.DefaultPrefsPath(), Console.WriteLine);
		session.Run("scene " + (args.Length > 0 ? args[0] : "CREDITOS"));
		string line;
		while (!session.Quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				string shown = session.Run(line);
				if (shown.Length > 0) Console.WriteLine(shown);
			}
			catch (Exception e)
			{
				Console.WriteLine("error " + e.Message);
			}
		}
		return 0;
	}
}
