// The host's part here: starts one build of the game (dumper, truck or firetruck) and plays it from
// the commands typed on standard input, one a line (see README). The second argument is the
// PlayerPrefs file, kept between runs.
using System;
using System.IO;
using UnityStandIn;

string build = args.Length > 0 ? args[0] : "dumper";
string prefs = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), build + "-playerprefs.txt");
Scenes.Boot(build, prefs);
for (string line; !Player.HasQuit && (line = Console.ReadLine()) != null;)
    Commands.Run(line);
