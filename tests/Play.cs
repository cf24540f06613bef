using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game through the example, as a player launches it, and takes the steps; returns the last screen.
/// </summary>
public class Play
{
	public static string NewPlayer(params string[] steps)
	{
		PlayerPrefs.DeleteAll();
		return Again(steps);
	}

	public static string Again(params string[] steps)
	{
		Time.timeScale = 1;
		return Take(Program.Start(), steps);
	}

	public static string ToLevel(params string[] steps)
	{
		return Take(NewPlayer("btnSignClose", "btnNext", "btnPlay"), steps);
	}

	private static string Take(string screen, string[] steps)
	{
		foreach (string step in steps)
		{
			screen = Program.Step(step);
		}
		return screen;
	}
}
