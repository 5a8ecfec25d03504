// The example's commands, one a line: they stand in for the player's keys and clicks and for the
// passing of time.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Every command ends by stepping or running the engine, so the scripts react to it before the next
/// line is read.
/// </summary>
public static class Shell
{
	public const string Help = "scene NAME | key K... | hold K | release K | click OBJECT METHOD [ARG...] | wait SECONDS | pref KEY VALUE | ad RESULT | ad none ZONE | ad ready ZONE | show OBJECT | quit";

	/// <summary>Runs one command; false once the game quits.</summary>
	public static bool Execute(string line)
	{
		// A null separator splits on any whitespace, and empty entries are dropped, so "key  a"
		// still gives the two words "key" and "a".
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		// A blank line or a line starting with # does nothing and keeps the game running.
		if (words.Length == 0 || words[0].StartsWith("#")) return true;
		string[] args = words.Skip(1).ToArray();
		switch (words[0])
		{
			// The guards check the argument count, so a command with too few or too many words
			// falls through to the help line.
			case "scene" when args.Length == 1:
				SceneManager.LoadScene(args[0]);
				Engine.Step();
				return true;
			// All the keys go down together in one step and come up in the next, so "key a b"
			// shows the scripts a and b held for exactly one step.
			case "key" when args.Length > 0:
				foreach (string k in args) Input.Press(Key(k));
				Engine.Step();
				foreach (string k in args) Input.Release(Key(k));
				Engine.Step();
				return true;
			case "hold" when args.Length == 1:
				Input.Press(Key(args[0]));
				Engine.Step();
				return true;
			case "release" when args.Length == 1:
				Input.Release(Key(args[0]));
				Engine.Step();
				return true;
			case "click" when args.Length >= 2:
				Click(args[0], args[1], args.Skip(2).ToArray());
				Engine.Step();
				return true;
			// The invariant culture makes "0.5" parse as half a second on any system locale; a
			// value that is not a number prints the help.
			case "wait" when args.Length == 1 && float.TryParse(args[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
				Engine.Run(seconds);
				return true;
			case "pref" when args.Length == 2:
				// A quoted value is stored as a string with its quotes trimmed, so "\"3\"" gives
				// the string 3. Otherwise "3" is stored as an int, "3.5" as a float, and anything
				// else as the raw string.
				if (args[1].Length >= 2 && args[1].StartsWith("\"") && args[1].EndsWith("\"")) PlayerPrefs.SetString(args[0], args[1].Trim('"'));
				else if (int.TryParse(args[1], out int i)) PlayerPrefs.SetInt(args[0], i);
				else if (float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) PlayerPrefs.SetFloat(args[0], f);
				else PlayerPrefs.SetString(args[0], args[1]);
				return true;
			// The result name is matched ignoring case, so "ad skipped" makes the next ads end as
			// Skipped.
			case "ad" when args.Length == 1 && Enum.TryParse(args[0], true, out ShowResult result):
				Advertisement.Result = result;
				return true;
			// Adding the zone to NoAdIn makes it report no ad; "ad ready" removes it again.
			case "ad" when args.Length == 2 && args[0] == "none":
				Advertisement.NoAdIn.Add(args[1]);
				return true;
			case "ad" when args.Length == 2 && args[0] == "ready":
				Advertisement.NoAdIn.Remove(args[1]);
				return true;
			case "show" when args.Length == 1:
				Show(args[0]);
				return true;
			// Only this command returns false, which tells the caller to stop reading commands.
			case "quit":
				Engine.Quit();
				return false;
			default:
				Console.WriteLine("? " + Help);
				return true;
		}
	}

	static string Key(string name)
	{
		// A command word can't hold a space, so rshift stands for the key named "right shift".
		return name == "rshift" ? "right shift" : name;
	}

	/// <summary>
	/// A button's or slider's message to the object; a disabled button sends nothing. A method with
	/// several arguments (no button sends those) is called directly.
	/// </summary>
	static void Click(string objectName, string method, string[] values)
	{
		GameObject o = Engine.Find(objectName);
		// The implicit bool of a Unity object is false both for null and for a destroyed object.
		if (!o)
		{
			Console.WriteLine("No object " + objectName);
			return;
		}
		Button button = o.GetComponent<Button>();
		// Only the Button component's own enabled flag is checked; an object without a Button is
		// always sent the message.
		if (button != null && !button.enabled)
		{
			Console.WriteLine("The button " + objectName + " is disabled");
			return;
		}
		// With no value the message carries null, and with one value it carries that string.
		if (values.Length <= 1)
		{
			o.SendMessage(method, values.FirstOrDefault());
			return;
		}
		// The first script that has a public method of that name and arity is used. Each string is
		// converted to its parameter's type, so "click Obj SetRange 1 2.5" passes (int 1, float
		// 2.5) to SetRange(int, float).
		foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour>())
		{
			MethodInfo m = script.GetType().GetMethod(method);
			if (m == null || m.GetParameters().Length != values.Length) continue;
			try
			{
				m.Invoke(script, m.GetParameters().Select((p, i) => Convert.ChangeType(values[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
			}
			catch (TargetInvocationException e)
			{
				Engine.Report(e.InnerException);
			}
			// The search stops after the first matching script, even if its method threw.
			return;
		}
		Console.WriteLine("No " + method + " with " + values.Length + " arguments on " + objectName);
	}

	static void Show(string objectName)
	{
		GameObject o = Engine.Find(objectName);
		if (!o)
		{
			Console.WriteLine("No object " + objectName);
			return;
		}
		Console.WriteLine(objectName + (o.activeInHierarchy ? " (active)" : " (inactive)"));
		// The same indent is passed down at every depth, so the object's texts print as a flat
		// list.
		Print(o.transform, "  ");
	}

	/// <summary>A text a line; a table row (an object named Row...) on one line.</summary>
	static void Print(Transform t, string indent)
	{
		// Holds, for each direct child, its Text if the child has no children of its own, and null
		// otherwise.
		Text[] texts = Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i)).Select(c => c.childCount == 0 ? c.GetComponent<Text>() : null).ToArray();
		// A row with children "Ann" and "3" prints "Row1: Ann | 3". A Row with no children passes
		// All as well and prints with nothing after the colon.
		if (t.name.StartsWith("Row") && texts.All(x => x != null && x.gameObject.activeInHierarchy))
		{
			Console.WriteLine(indent + t.name + ": " + string.Join(" | ", texts.Select(x => x.text)));
			return;
		}
		Text text = t.GetComponent<Text>();
		// A blank text is skipped; an inactive one still prints, marked hidden.
		if (text != null && !string.IsNullOrWhiteSpace(text.text)) Console.WriteLine(indent + t.name + ": " + text.text + (t.gameObject.activeInHierarchy ? "" : " (hidden)"));
		for (int i = 0; i < t.childCount; i++) Print(t.GetChild(i), indent);
	}
}
