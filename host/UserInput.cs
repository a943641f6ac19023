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
	/// "type PATH TEXT" types the text in place of the text of the live input field whose path ends
	/// with PATH, "choose PATH OPTION" chooses the option shown as OPTION in the live dropdown whose
	/// path ends with PATH, "key NAME" presses and lets go a key (Escape, the device's back button; G),
	/// "screen" prints the live buttons, input fields, dropdowns and texts on screen with their
	/// paths, "frames N" lets N frames pass before the next command, "quit" ends the run. In a path,
	/// an object that shares its name with others beside it is named "NAME#N", the N-th of them (the
	/// cards, their tiles and BINGO buttons, the card picker's four cards); a PATH that leaves out
	/// "#N" means any of them.
	/// What shows is listed in scene order: the roots as they were made, each one's children in their
	/// sibling order.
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
				case "choose":
					string[] option = words.Length < 2 ? new string[0] : words[1].Split(new[] { ' ' }, 2);
					if (option.Length < 2 || !Choose(option[0], option[1]))
						_output("no such option to choose at " + (words.Length < 2 ? "(no path)" : words[1]));
					return true;
				case "key":
					KeyCode key;
					if (words.Length < 2 || !Enum.TryParse(words[1], true, out key))
						_output("no such key: " + (words.Length < 2 ? "(no name)" : words[1]));
					else
						Key(key);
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
					_output("commands: press PATH, type PATH TEXT, choose PATH OPTION, key NAME, screen, frames N, quit");
					return true;
			}
		}

		/// <summary>Taps the live Button or Toggle whose path ends with the path given; false when there is none.</summary>
		public bool Press(string path)
		{
			Selectable target = Controls().LastOrDefault(s => s.IsInteractable() && EndsWith(ShownPath(s.transform), path));
			if (target == null)
				return false;
			_output("pressed " + ShownPath(target.transform));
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

		/// <summary>Types the text, character by character, in place of the text of the live input field whose path ends with the path given; false when there is none.</summary>
		public bool Type(string path, string text)
		{
			Selectable target = Fields().LastOrDefault(f => f.IsInteractable() && EndsWith(ShownPath(f.transform), path));
			if (target == null)
				return false;
			_output("typed into " + ShownPath(target.transform));
			var field = target as InputField;
			if (field != null)
			{
				field.text = "";
				field.TypeText(text);
				return true;
			}
			var tmpField = (TMPro.TMP_InputField)target;
			tmpField.text = "";
			foreach (char ch in text)
				tmpField.text += ch;
			return true;
		}

		/// <summary>Chooses the option shown with the text given in the live dropdown whose path ends with the path given; false when there is no such option.</summary>
		public bool Choose(string path, string option)
		{
			TMPro.TMP_Dropdown target = Dropdowns().LastOrDefault(d => d.IsInteractable() && EndsWith(ShownPath(d.transform), path) && d.options.Any(o => o.text == option));
			if (target == null)
				return false;
			_output("chose " + option + " in " + ShownPath(target.transform));
			target.value = target.options.FindIndex(o => o.text == option);
			return true;
		}

		/// <summary>Presses the key and lets it go: the app sees it down during the next frame.</summary>
		public void Key(KeyCode key)
		{
			_output("key " + key);
			Input.QueueKeyDown(key);
			Input.QueueKeyUp(key);
		}

		/// <summary>The live buttons and toggles, the input fields, the dropdowns (the option chosen, then all of them), then the texts, each with its path.</summary>
		public IEnumerable<string> Screen()
		{
			foreach (Selectable s in Controls())
				yield return (s is Button ? "[button] " : "[toggle " + (((Toggle)s).isOn ? "on" : "off") + "] ") + ShownPath(s.transform) + (s.IsInteractable() ? "" : " (not interactable)");
			foreach (Selectable f in Fields())
				yield return "[field] " + ShownPath(f.transform) + ": " + (f is InputField ? ((InputField)f).text : ((TMPro.TMP_InputField)f).text);
			foreach (TMPro.TMP_Dropdown d in Dropdowns())
				yield return "[dropdown] " + ShownPath(d.transform) + ": " + (d.options.Count > 0 ? d.options[d.value].text : "") + " (options: " + string.Join(" | ", d.options.Select(o => o.text)) + ")";
			foreach (Component text in InSceneOrder<Component>())
				if ((text is Text || text is TMPro.TMP_Text || text is Belsavel.UI.WorldSpaceFontController) && !string.IsNullOrEmpty(TextOf(text)))
					yield return "[text] " + ShownPath(text.transform) + ": " + TextOf(text);
		}

		static string TextOf(Component c)
		{
			return c is Text ? ((Text)c).text : c is TMPro.TMP_Text ? ((TMPro.TMP_Text)c).text : ((Belsavel.UI.WorldSpaceFontController)c).text;
		}

		static List<Selectable> Controls()
		{
			return InSceneOrder<Selectable>().Where(s => (s is Button || s is Toggle) && s.IsActive()).ToList();
		}

		static List<Selectable> Fields()
		{
			return InSceneOrder<Selectable>().Where(s => (s is InputField || s is TMPro.TMP_InputField) && s.IsActive()).ToList();
		}

		static List<TMPro.TMP_Dropdown> Dropdowns()
		{
			return InSceneOrder<TMPro.TMP_Dropdown>().Where(d => d.IsActive()).ToList();
		}

		/// <summary>The live components of the type, the roots as they were made, each one's children in their sibling order.</summary>
		static List<T> InSceneOrder<T>()
		{
			var found = new List<T>();
			foreach (Transform root in Object.FindObjectsOfType<Transform>().Where(t => t.parent == null))
				Collect(root, found);
			return found;
		}

		static void Collect<T>(Transform t, List<T> found)
		{
			if (!t.gameObject.activeInHierarchy)
				return;
			found.AddRange(t.GetComponents<T>());
			foreach (Transform child in t)
				Collect(child, found);
		}

		/// <summary>Whether the shown path ends with the path given, segment by segment; a segment given without "#N" stands for any of its name.</summary>
		static bool EndsWith(string shown, string end)
		{
			string[] have = shown.Split('/');
			string[] want = end.Trim('/').Split('/');
			if (want.Length > have.Length)
				return false;
			for (int i = 1; i <= want.Length; i++)
			{
				string segment = have[have.Length - i];
				if (!want[want.Length - i].Contains("#") && segment.Contains("#"))
					segment = segment.Substring(0, segment.LastIndexOf('#'));
				if (segment != want[want.Length - i])
					return false;
			}
			return true;
		}

		/// <summary>The object's path as the screen shows it: each object that shares its name with others beside it is named "NAME#N", the N-th of them.</summary>
		public static string ShownPath(Transform t)
		{
			string name = t.name.Replace("(Clone)", "");
			if (t.parent == null)
				return name;
			int same = 0, index = 0;
			foreach (Transform sibling in t.parent)
				if (sibling.name.Replace("(Clone)", "") == name)
				{
					same++;
					if (sibling == t)
						index = same;
				}
			return ShownPath(t.parent) + "/" + (same > 1 ? name + "#" + index : name);
		}

		/// <summary>The object's path from its root, without the "(Clone)" of copied objects.</summary>
		public static string PathOf(Transform t)
		{
			string name = t.name.Replace("(Clone)", "");
			return t.parent == null ? name : PathOf(t.parent) + "/" + name;
		}
	}
}
