using System;
using UnityEngine;

// The start: builds the scene on the engine stand-in and plays it from commands on standard input.
// `--seed N` makes the run repeatable.
if (args.Length == 2 && args[0] == "--seed" && int.TryParse(args[1], out var seed))
	UnityEngine.Random.InitState(seed);
else if (args.Length > 0)
{
	Console.Error.WriteLine("usage: dotnet run --project example [-- --seed N] < commands.txt");
	return 2;
}
var session = new Session();
string line;
while ((line = Console.ReadLine()) != null)
{
	try
	{
		var state = session.Run(line);
		if (state != null)
			Console.WriteLine(state);
	}
	catch (FormatException error)
	{
		Console.Error.WriteLine("skipped '" + line + "': " + error.Message);
	}
}
return 0;
