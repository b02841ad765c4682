// Starts the game: builds scene INDEX (0 unless given) and runs the host's commands from standard
// input, one a line, until the input ends or the game quits. See README.md for the commands.
using System;
using UnityEngine;

var index = 0;
if (args.Length > 0 && !(int.TryParse(args[0], out index) && Scenes.Exists(index)))
{
	Console.WriteLine("usage: dotnet run --project example [-- INDEX]   (INDEX: a scene, 0 to 19)");
	return 1;
}
Scenes.Register();
Engine.Load(index);
Engine.Frame();
var host = new Host();
string line;
while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
{
	if (Console.IsInputRedirected)
		Console.WriteLine("> " + line);
	host.Run(line);
}
if (Engine.QuitRequested)
	Console.WriteLine("[application quit]");
return 0;
