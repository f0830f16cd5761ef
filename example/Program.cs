// The start: it does the engine's part and no more. It loads mainScene, then reads commands from
// standard input, one a line, and prints what happens (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public const float FrameTime = 0.02f;

	public static void Main ()
	{
		Scenes.Fill ();
		Application.LoadLevel ("mainScene");
		string line;
		while ((line = Console.ReadLine ()) != null)
			Do (line);
	}

	/// <summary>
	/// The object of that name, active ones first; null when the scene has none.
	/// </summary>
	public static GameObject Find (string name)
	{
		return Engine.objects.OrderBy (o => !o.activeInHierarchy).FirstOrDefault (o => o.name == name);
	}

	public static void Do (string line)
	{
		string[] words = line.Trim ().Split (' ');
		string rest = string.Join (" ", words.Skip (1));
		string last = words.Last ();
		string named = string.Join (" ", words.Skip (1).Take (words.Length - 2));
		switch (words [0]) {
		case "load":
			Application.LoadLevel (rest);
			break;
		case "wait":
			for (int i = 0; i < Math.Round (Number (rest) / FrameTime); i++)
				Engine.Step (FrameTime);
			break;
		case "touch":
			Input.touching = rest == "down";
			break;
		case "tilt":
			Input.acceleration.x = Number (rest);
			break;
		case "key":
			if (last == "down")
				Input.buttons.Add (named);
			else
				Input.buttons.Remove (named);
			break;
		case "axis":
			Input.axes [named] = Number (last);
			break;
		case "prefs":
			Console.WriteLine (string.Join (", ", PlayerPrefs.values.Select (p => p.Key + "=" + p.Value)));
			break;
		case "show":
			GameObject shown = Known (rest);
			if (shown)
				Show (shown);
			break;
		case "click":
			GameObject clicked = Known (named);
			if (clicked)
				clicked.SendMessage (last);
			break;
		case "hit":
			// OBJECT is one word; OTHER is the rest of the line.
			GameObject touched = Known (words [1]), other = Known (string.Join (" ", words.Skip (2)));
			if (touched && other)
				Engine.Contact (touched, other);
			break;
		case "":
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			break;
		}
	}

	/// <summary>
	/// The object of that name, or null after a line saying there is none.
	/// </summary>
	static GameObject Known (string name)
	{
		GameObject found = Find (name);
		if (!found)
			Console.WriteLine ("no object named \"" + name + "\" in " + Application.loadedLevelName);
		return found;
	}

	static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	static void Show (GameObject go)
	{
		List<string> parts = new List<string> { go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + " at " + go.transform.position + " turned " + go.transform.eulerAngles };
		parts.Add (string.Join (" ", go.GetComponents<Component> ().Where (c => !(c is Transform) && (!(c is Behaviour) || ((Behaviour)c).enabled)).Select (c => c.GetType ().Name)));
		if (go.GetComponent<UILabel> ())
			parts.Add ("label \"" + go.GetComponent<UILabel> ().text + "\"");
		if (go.GetComponent<UISlider> ())
			parts.Add ("slider " + go.GetComponent<UISlider> ().value);
		if (go.animation)
			parts.Add ("clip " + go.animation.clip + (go.animation.queued == null ? "" : " then " + go.animation.queued));
		if (go.GetComponent<AudioSource> ())
			parts.Add ("volume " + go.GetComponent<AudioSource> ().volume + (go.GetComponent<AudioSource> ().isPlaying ? " playing" : ""));
		if (go.GetComponent<Camera> () && go.GetComponent<Camera> ().targetTexture.material)
			parts.Add ("image through " + go.GetComponent<Camera> ().targetTexture.material.name);
		Console.WriteLine (string.Join ("; ", parts));
	}
}
