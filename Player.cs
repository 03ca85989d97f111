// The start: a console player that does the engine's part. It loads the build's level 0 and turns
// typed commands, one a line, into the taps, holds, drags and keys a child would give; README.md
// lists the commands.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player {

	static readonly Type[] build = { typeof (mainmenu), typeof (scene1), typeof (scene2), typeof (scene3), typeof (scene4), typeof (scene5), typeof (scene6), typeof (scene7) };

	static void Main () {
		Begin ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Command (line);
	}

	// A new run: fresh flags and level 0.
	public static void Begin () {
		GameManager.Instance = new GameManager ();
		Engine.quit = false;
		Engine.levels = build;
		Engine.Load (0);
	}

	public static void Command (string line) {
		string[] words = line.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		float seconds, x, y;
		KeyCode key;
		if (words.Length == 0 || words [0].StartsWith ("#"))
			return;
		if (words [0] == "wait" && words.Length == 2 && Number (words [1], out seconds))
			Engine.Run (seconds);
		else if (words [0] == "tap" && words.Length == 3)
			Engine.Frame (() => Press (words [1], words [2]));
		else if (words [0] == "hold" && words.Length == 5 && Number (words [4], out seconds)) {
			// The release is sent when the press was taken, even if the button was turned off since.
			bool taken = false;
			Engine.Frame (() => taken = Press (words [1], words [2]));
			Engine.Run (seconds);
			if (taken)
				Engine.Frame (() => Engine.level.SendMessage (words [3]));
		} else if (words [0] == "drag" && words.Length == 4 && Number (words [2], out x) && Number (words [3], out y))
			Engine.Frame (() => {
				GameObject part = GameObject.Find (words [1]);
				Input.mousePosition = part.transform.position;
				Engine.Send (part, "OnMouseDown");
				Input.mousePosition = new Vector3 (x, y, 0f);
				Engine.Send (part, "OnMouseDrag");
				Engine.Send (part, "OnMouseUp");
			});
		else if (words [0] == "key" && words.Length == 2 && Enum.TryParse (words [1], out key)) {
			Input.keyUp = key;
			Engine.Frame ();
		} else if (words [0] == "show" && words.Length == 2)
			Show (GameObject.Find (words [1]));
		else if (words [0] == "flags" && words.Length == 1)
			Console.WriteLine ("flags:" + string.Concat (typeof (GameManager).GetFields ().Where (f => f.FieldType == typeof (bool) && (bool)f.GetValue (GameManager.Instance)).Select (f => " " + f.Name)));
		else
			Console.WriteLine ("not understood: " + line.Trim ());
	}

	// A tap on a button sends its message to the level's script while the button is enabled.
	static bool Press (string button, string message) {
		bool taken = GameObject.Find (button).GetComponent<tk2dButton> ().enabled;
		if (taken)
			Engine.level.SendMessage (message);
		return taken;
	}

	static bool Number (string word, out float value) {
		return float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static void Show (GameObject shown) {
		string line = shown.name + ": position " + shown.transform.position + ", angles " + shown.transform.eulerAngles + ", scale " + shown.transform.localScale;
		foreach (tk2dSprite sprite in shown.components.OfType<tk2dSprite> ().Take (1))
			line += ", alpha " + sprite.color.a.ToString (CultureInfo.InvariantCulture);
		foreach (tk2dButton button in shown.components.OfType<tk2dButton> ().Take (1))
			line += ", button " + (button.enabled ? "on" : "off");
		Console.WriteLine (line);
	}
}
