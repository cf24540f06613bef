// The engine's part, which Unity plays in the real game: loads the scene "Garage", runs frames of 1/30 s and
// takes each command-line argument as one step of a player, printing what the screen shows after it.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Program
{
	public const float Frame = 1f / 30f;

	private static bool quit;

	public static void Main(string[] args)
	{
		Console.Write(Start());
		foreach (string step in args)
		{
			if (quit)
			{
				break;
			}
			Console.Write(Step(step));
		}
	}

	/// <summary>
	/// Loads the Garage as the engine does at launch and returns the first screen.
	/// </summary>
	public static string Start()
	{
		quit = false;
		SceneManager.sceneLoaded -= Scenes.Build;
		SceneManager.sceneLoaded += Scenes.Build;
		Application.quitting -= Quit;
		Application.quitting += Quit;
		SceneManager.LoadScene("Garage");
		return Step(null);
	}

	/// <summary>
	/// Does one step (NAME, NAME+, NAME-, NAME=VALUE or a number of seconds), lets 1.5 s pass
	/// and returns what the step printed and what the screen shows.
	/// </summary>
	public static string Step(string step)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			Do(step);
			Pass(1.5f);
		}
		finally
		{
			Console.SetOut(console);
		}
		return "== " + (step ?? "START") + " ==\n" + log + Show();
	}

	private static void Quit()
	{
		quit = true;
	}

	private static void Do(string step)
	{
		if (step == null)
		{
			return;
		}
		if (float.TryParse(step, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
		{
			Pass(seconds);
			return;
		}
		int eq = step.IndexOf('=');
		if (eq > 0)
		{
			SetValue(step.Substring(0, eq), step.Substring(eq + 1));
			return;
		}
		char last = step[step.Length - 1];
		string name = last == '+' || last == '-' ? step.Substring(0, step.Length - 1) : step;
		Button button = OnScreen<Button>(name);
		if (button == null || !button.interactable)
		{
			Console.WriteLine(name + (button == null ? " is not on screen" : " is not interactable"));
			return;
		}
		PointerEventData touch = new PointerEventData();
		if (last != '-')
		{
			ExecuteEvents.Execute(button.gameObject, touch, ExecuteEvents.pointerDownHandler);
		}
		if (last != '+')
		{
			ExecuteEvents.Execute(button.gameObject, touch, ExecuteEvents.pointerUpHandler);
		}
		if (last != '+' && last != '-')
		{
			ExecuteEvents.Execute(button.gameObject, touch, ExecuteEvents.pointerClickHandler);
		}
	}

	private static void SetValue(string name, string value)
	{
		float number = float.Parse(value, CultureInfo.InvariantCulture);
		Slider slider = OnScreen<Slider>(name);
		Dropdown dropdown = OnScreen<Dropdown>(name);
		if (slider != null)
		{
			slider.value = number;
		}
		else if (dropdown != null)
		{
			dropdown.value = (int)number;
		}
		else
		{
			Console.WriteLine(name + " is not on screen");
		}
	}

	/// <summary>
	/// The topmost control of that name on screen, or null.
	/// </summary>
	private static T OnScreen<T>(string name) where T : Component
	{
		T found = null;
		foreach (T control in UnityEngine.Object.FindObjectsOfType<T>())
		{
			if (control.name == name)
			{
				found = control;
			}
		}
		return found;
	}

	private static void Pass(float seconds)
	{
		for (int i = (int)Math.Round(seconds / Frame); i > 0 && !quit; i--)
		{
			EngineLoop.RunFrame(Frame);
		}
	}

	private static string Show()
	{
		StringBuilder screen = new StringBuilder("scene: " + SceneManager.GetActiveScene().name + "\n");
		foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
		{
			screen.Append(text.name + ": " + text.text + "\n");
		}
		screen.Append("buttons:");
		foreach (Button button in UnityEngine.Object.FindObjectsOfType<Button>())
		{
			screen.Append(" " + button.name + (button.interactable ? "" : "(off)"));
		}
		screen.Append("\n");
		CarController car = GameMgr.Instance == null ? null : GameMgr.Instance.playerCarControll;
		if (car != null)
		{
			GameObject camera = Array.Find(GameMgr.Instance.cameras, c => c.activeSelf);
			screen.AppendFormat(CultureInfo.InvariantCulture, "car: {0:F0} km/h, gear {1}, at {2}, heading {3:F0}, {4}\n",
				car.CurrentSpeed, car.currentGear, car.transform.position, (car.transform.eulerAngles.y % 360f + 360f) % 360f, camera.name);
		}
		return screen.ToString();
	}
}
