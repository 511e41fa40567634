// The host's part, as the engine would do it: builds the scene's objects from Scene.view, starts the game, runs
// frames, and reads typed lines:
//   click <object> <method> [<argument>]
//                             the tap NGUI would deliver to the named active object; the argument is an
//                             active object's name, else a number, else true or false; when it is none of
//                             these, nothing is delivered
//   input <object> <text>     typing into the named object's text field
//   key <KeyCode>             a key press
//   frames <n>                runs n frames
//   show                      prints the active labels' texts and the log since the last show
//   quit
// An object's name may end in #<n> to name the n-th active object of that name, counting from 1 in the order the
// host finds them (_cellPrefab#2), for the object and for the argument. At the end of input it shows the screen
// and stops. PERSISTENT_DATA_PATH picks the save folder.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	static bool quit;

	public static void Main()
	{
		Application.quitting += () => quit = true;
		ViewFile.Build(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Scene.view")));
		PlayerLoop.RunFrames(2);

		string line;
		while (!quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#"))
				continue;
			Console.WriteLine("> " + line.Trim());
			switch (words[0])
			{
				case "click":
					object argument = words.Length < 4 ? null : Argument(words[3]);
					if (words.Length < 4 || argument != null)
						Find(words[1])?.SendMessage(words[2], argument);
					PlayerLoop.RunFrame();
					break;
				case "input":
					UIInput field = Find(words[1])?.GetComponent<UIInput>();
					if (field != null)
						field.value = string.Join(" ", words.Skip(2));
					break;
				case "key":
					Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
					PlayerLoop.RunFrame();
					break;
				case "frames":
					PlayerLoop.RunFrames(int.Parse(words[1]));
					break;
				case "show":
					Show();
					break;
				case "quit":
					quit = true;
					break;
				default:
					Console.WriteLine("? " + words[0]);
					break;
			}
		}
		Show();
	}

	static object Argument(string word)
	{
		int number;
		bool flag;
		GameObject found = Lookup(word);
		if (found != null)
			return found;
		if (int.TryParse(word, out number))
			return number;
		if (bool.TryParse(word, out flag))
			return flag;
		Console.WriteLine("no active object " + word);
		return null;
	}

	static GameObject Find(string name)
	{
		GameObject found = Lookup(name);
		if (found == null)
			Console.WriteLine("no active object " + name);
		return found;
	}

	/// <summary>
	/// The active object of that name, or with name#n the n-th of them.
	/// </summary>
	static GameObject Lookup(string name)
	{
		string[] parts = name.Split('#');
		int skip = parts.Length > 1 ? int.Parse(parts[1]) - 1 : 0;
		return UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(g => g.name == parts[0]).Skip(skip).FirstOrDefault();
	}

	static void Show()
	{
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>())
			if (label.text.Length > 0)
				Console.WriteLine("  [" + label.name + "] " + label.text.Replace("\n", " / "));
		foreach (string log in Debug.TakeLog())
			Console.WriteLine("  log: " + log);
	}
}
