// The start: plays the engine's part for the game in text, one command a line on standard input:
// click <component> <method> [number], hit <object>, wait <seconds>.
using System;
using System.Globalization;

Host.Launch ();
Host.Changes ().ForEach (Console.WriteLine);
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
	Host.Changes ().ForEach (Console.WriteLine);
}
