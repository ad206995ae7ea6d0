/*
 * Drives the game from text: Main has Scenes register and load the scenes, then hands each input
 * line to Run, which turns one command into host frames, a script call, a control value, a swipe
 * or a contact. Time passes only through Host.Frame, so set and hit change state without running
 * any Update.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: loads MainMenu and reads a player's commands from standard input, one a line,
/// until the input ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Start();
		string line;
		// Stops when Application.Quit sets Host.quit or when standard input ends.
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	/// <summary>
	/// wait S, click NAME (a click takes its frame), set OBJECT VALUE, drag DX DY, hit OBJECT TAG, show.
	/// </summary>
	public static void Run(string line)
	{
		// A blank line gives no words, so FirstOrDefault is null and the null case does nothing.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = string.Join(" ", words.Skip(1));
		switch (words.FirstOrDefault())
		{
		case "wait":
			// Seconds become frames of one thirtieth of a second: wait 1 steps 30 frames, while
			// wait 0.01 rounds 0.3 down to no frame at all.
			for (int frames = (int)Math.Round(float.Parse(words[1]) / Host.FrameLength); frames > 0; frames--)
			{
				Host.Frame();
			}
			break;
		case "click":
			// The first active script, in host object order, that has a public parameterless
			// method of that name receives the click.
			MonoBehaviour script = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(s => s.GetType().GetMethod(rest, Type.EmptyTypes) != null);
			if (script == null)
			{
				Console.WriteLine("no button " + rest);
				break;
			}
			// A void method, or a call that throws and is logged by Host.Call, gives null, so
			// nothing is printed.
			object result = Host.Call(script, rest);
			if (result != null)
			{
				Console.WriteLine(rest + ": " + result);
			}
			// The frame lets a scene load requested by the call take effect, since the host loads
			// pending scenes at the end of a frame.
			Host.Frame();
			break;
		case "set":
			GameObject control = GameObject.Find(words[1]);
			// The object name is a single word and the value is everything after it, so a Text may
			// get several words.
			string value = string.Join(" ", words.Skip(2));
			if (control == null)
			{
				Console.WriteLine("no object " + words[1]);
			}
			else if (control.GetComponent<Text>())
			{
				control.GetComponent<Text>().text = value;
			}
			else if (control.GetComponent<Slider>())
			{
				control.GetComponent<Slider>().value = float.Parse(value);
			}
			else if (control.GetComponent<Dropdown>())
			{
				control.GetComponent<Dropdown>().value = int.Parse(value);
			}
			break;
		case "drag":
			Host.Drag(float.Parse(words[1]), float.Parse(words[2]));
			break;
		case "hit":
			// All words between the command and the last one form the name: hit Mr Been Walking
			// CycleCar finds Mr Been Walking and the first active object tagged CycleCar.
			GameObject touching = GameObject.Find(string.Join(" ", words.Skip(1).Take(words.Length - 2)));
			GameObject touched = GameObject.FindGameObjectWithTag(words.Last());
			if (touching == null || touched == null)
			{
				Console.WriteLine("nothing to hit");
				break;
			}
			Host.Contact(touching, touched);
			break;
		case "show":
			Show();
			break;
		case null:
			break;
		default:
			Console.WriteLine("commands: wait S, click NAME, set OBJECT VALUE, drag DX DY, hit OBJECT TAG, show");
			break;
		}
	}

	/// <summary>
	/// The scene, and each active object with what a player would see of it.
	/// </summary>
	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject obj in UnityEngine.Object.FindObjectsOfType<GameObject>())
		{
			string seen = "  " + obj.name;
			Text text = obj.GetComponent<Text>();
			if (text && text.enabled)
			{
				seen += " \"" + text.text + "\"";
			}
			if (obj.GetComponent<Slider>())
			{
				seen += " value " + obj.GetComponent<Slider>().value;
			}
			if (obj.GetComponent<Dropdown>())
			{
				seen += " value " + obj.GetComponent<Dropdown>().value;
			}
			if (obj.GetComponent<Button>() && !obj.GetComponent<Button>().interactable)
			{
				seen += " not interactable";
			}
			if (obj.GetComponent<AudioSource>() && obj.GetComponent<AudioSource>().enabled)
			{
				seen += " volume " + obj.GetComponent<AudioSource>().volume;
			}
			if (obj.GetComponent<Renderer>())
			{
				seen += " [" + string.Join(", ", obj.GetComponent<Renderer>().materials.Select(m => m.ToString())) + "]";
			}
			// A position is printed only once it differs, to two decimals, from where the scene
			// build left it.
			if (Host.Moved(obj.transform))
			{
				seen += " at " + obj.transform.position;
			}
			Console.WriteLine(seen);
		}
		Console.WriteLine("  screen: " + Host.screen);
	}
}
