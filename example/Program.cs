// The start: plays the engine's part for the game in text, one command a line on standard input:
// click <component> <method> [number], hit <object>, wait <seconds>. An argument names the scene
// to start from instead of scene 0. PlayerPrefs are kept between launches in PlayerPrefs.txt in
// the working directory, one "key value" a line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

const string saved = "PlayerPrefs.txt";
int scene = args.Length == 0 ? 0 : Array.IndexOf (Scenes.Names, args [0]);
if (scene < 0) {
	Console.WriteLine ("error: no scene " + args [0] + "; the scenes are " + string.Join (", ", Scenes.Names));
	return 1;
}
if (File.Exists (saved)) {
	foreach (var words in File.ReadLines (saved).Select (l => l.Split (' '))) {
		PlayerPrefs.SetInt (words [0], int.Parse (words [1]));
	}
}
Host.Launch (scene);
Show ();
string line;
while ((line = Console.ReadLine ()) != null) {
	var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	try {
		if (words.Length >= 3 && words.Length <= 4 && words [0] == "click") {
			Host.Click (words [1], words [2], words.Length == 4 ? int.Parse (words [3]) : null);
		} else if (words.Length == 2 && words [0] == "hit") {
			Host.Hit (words [1]);
		} else if (words.Length == 2 && words [0] == "wait") {
			Host.Wait (float.Parse (words [1], CultureInfo.InvariantCulture));
		} else if (words.Length > 0) {
			Console.WriteLine ("error: unknown command: " + line);
		}
	} catch (Exception e) {
		Console.WriteLine ("error: " + (e.InnerException ?? e).Message);
	}
	Show ();
}
return 0;

// Prints what changed and saves the prefs.
void Show ()
{
	Host.Changes ().ForEach (Console.WriteLine);
	File.WriteAllLines (saved, PlayerPrefs.All.Select (p => p.Key + " " + p.Value));
}
