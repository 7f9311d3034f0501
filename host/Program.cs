// The start: runs the game's scenes frame by frame, driven by commands typed one a line, and
// prints after each the GUI of the last frame and the log lines that came with it.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
	const string Usage = "commands: click X Y | key NAME | touch X Y DX DY [X Y DX DY] | wait S | show";

	public static void Main()
	{
		Console.WriteLine(Start() + "\n");
		string line;
		while (!Runner.quit && (line = Console.ReadLine()) != null)
			Console.WriteLine(Run(line) + "\n");
	}

	// A new game: nothing saved, the main menu loaded and drawn.
	public static string Start()
	{
		Runner.Reset();
		Scenes.Install();
		Runner.Frame();
		return Print();
	}

	public static string Run(string command)
	{
		var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : float.NaN).ToArray();
		if (words.Length == 0 || (words[0] != "key" && numbers.Any(float.IsNaN)))
			return Usage;
		switch (words[0])
		{
			case "click" when numbers.Length == 2:
				Input.Click(numbers[0], numbers[1]);
				Runner.Frame();
				break;
			case "key" when words.Length == 2 && Enum.TryParse<KeyCode>(words[1], out var key):
				Input.Press(key);
				Runner.Frame();
				break;
			// X,Y from the top left of the screen; DX,DY the finger's move, down positive.
			case "touch" when numbers.Length == 4 || numbers.Length == 8:
				Input.SetTouches(numbers.Chunk(4).Select(t => new Touch
				{
					phase = TouchPhase.Moved,
					position = new Vector2(t[0], Screen.height - t[1]),
					deltaPosition = new Vector2(t[2], -t[3]),
					deltaTime = Time.frame
				}).ToArray());
				Runner.Frame();
				break;
			case "wait" when numbers.Length == 1:
				for (var i = 0; i < Math.Round(numbers[0] / Time.frame) && !Runner.quit; i++)
					Runner.Frame();
				break;
			case "show" when numbers.Length == 0:
				return string.Join("\n", Runner.scene.Select(Describe));
			default:
				return Usage;
		}
		return Print();
	}

	static string Print()
	{
		var text = new StringBuilder();
		foreach (var drawn in GUI.drawn)
			text.AppendLine(drawn.ToString());
		foreach (var line in Runner.log)
			text.AppendLine("log: " + line);
		Runner.log.Clear();
		return text.ToString().TrimEnd();
	}

	static string Describe(GameObject go)
	{
		var text = go.name + " " + go.transform.position;
		if (go.renderer != null)
			text += (go.renderer.enabled ? " shown" : " hidden") + (go.renderer.material.mainTexture == null ? "" : " " + go.renderer.material.mainTexture.name);
		if (go.camera != null)
			text += $" camera size {go.camera.orthographicSize} aspect {go.camera.aspect}";
		if (go.rigidbody != null)
			text += $" mass {go.rigidbody.mass:0.##} scale {go.transform.localScale}";
		if (go.audio != null)
			text += " audio " + go.audio.clip?.name;
		return text;
	}
}
