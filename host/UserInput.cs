using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Belsavel.Host
{
	/// <summary>
	/// A user's hand and eyes on the running game, one command a line: "press PATH" taps the live
	/// Button or Toggle whose object path ends with PATH (the last one shown, where several do),
	/// "type PATH TEXT" types the text into the live input field whose path ends with PATH,
	/// "screen" prints the live buttons and the texts on screen with their paths, "frames N" lets N
	/// frames pass before the next command, "quit" ends the run.
	/// </summary>
	public sealed class UserInput
	{
		readonly Action<string> _output;

		public UserInput(Action<string> output)
		{
			_output = output;
		}

		/// <summary>Frames to let pass before the next command.</summary>
		public int Wait { get; set; }

		/// <summary>Runs one command; false once the user quits.</summary>
		public bool Execute(string line)
		{
			string[] words = (line ?? "").Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return true;
			switch (words[0])
			{
				case "press":
					if (words.Length < 2 || !Press(words[1]))
						_output("nothing to press at " + (words.Length < 2 ? "(no path)" : words[1]));
					return true;
				case "type":
					string[] field = words.Length < 2 ? new string[0] : words[1].Split(new[] { ' ' }, 2);
					if (field.Length < 2 || !Type(field[0], field[1]))
						_output("nothing to type into at " + (words.Length < 2 ? "(no path)" : field[0]));
					return true;
				case "screen":
					foreach (string shown in Screen())
						_output(shown);
					return true;
				case "frames":
					int frames;
					if (words.Length > 1 && int.TryParse(words[1], out frames))
						Wait = frames;
					return true;
				case "quit":
					return false;
				default:
					_output("commands: press PATH, type PATH TEXT, screen, frames N, quit");
					return true;
			}
		}

		/// <summary>Taps the live Button or Toggle whose path ends with the path given; false when there is none.</summary>
		public bool Press(string path)
		{
			Selectable target = Object.FindObjectsOfType<Selectable>()
				.Where(s => (s is Button || s is Toggle) && s.IsActive() && s.IsInteractable() && EndsWith(PathOf(s.transform), path))
				.LastOrDefault();
			if (target == null)
				return false;
			_output("pressed " + PathOf(target.transform));
			try
			{
				if (target is Button)
					((Button)target).Press();
				else
					((Toggle)target).Press();
			}
			catch (Exception e)
			{
				// As on a device, a handler's exception is logged and the game goes on.
				Debug.LogException(e);
			}
			return true;
		}

		/// <summary>Types the text, character by character, into the live input field whose path ends with the path given; false when there is none.</summary>
		public bool Type(string path, string text)
		{
			InputField target = Object.FindObjectsOfType<InputField>()
				.Where(f => f.IsActive() && f.IsInteractable() && EndsWith(PathOf(f.transform), path))
				.LastOrDefault();
			if (target == null)
				return false;
			_output("typed into " + PathOf(target.transform));
			target.TypeText(text);
			return true;
		}

		/// <summary>The live buttons and toggles, then the texts, each with its path.</summary>
		public IEnumerable<string> Screen()
		{
			foreach (Selectable s in Object.FindObjectsOfType<Selectable>())
				if ((s is Button || s is Toggle) && s.IsActive())
					yield return (s is Button ? "[button] " : "[toggle " + (((Toggle)s).isOn ? "on" : "off") + "] ") + PathOf(s.transform) + (s.IsInteractable() ? "" : " (not interactable)");
			foreach (Text text in Object.FindObjectsOfType<Text>())
				if (!string.IsNullOrEmpty(text.text))
					yield return "[text] " + PathOf(text.transform) + ": " + text.text;
			foreach (TMPro.TMP_Text text in Object.FindObjectsOfType<TMPro.TMP_Text>())
				if (!string.IsNullOrEmpty(text.text))
					yield return "[text] " + PathOf(text.transform) + ": " + text.text;
			foreach (Belsavel.UI.WorldSpaceFontController text in Object.FindObjectsOfType<Belsavel.UI.WorldSpaceFontController>())
				if (!string.IsNullOrEmpty(text.text))
					yield return "[text] " + PathOf(text.transform) + ": " + text.text;
		}

		static bool EndsWith(string path, string end)
		{
			end = end.Trim('/');
			return path == end || path.EndsWith("/" + end, StringComparison.Ordinal);
		}

		/// <summary>The object's path from its root, without the "(Clone)" of copied objects.</summary>
		public static string PathOf(Transform t)
		{
			string name = t.name.Replace("(Clone)", "");
			return t.parent == null ? name : PathOf(t.parent) + "/" + name;
		}
	}
}
