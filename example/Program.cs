// The example's entry: `dotnet run --project example [-- frames [returning]]` runs the game from its first scene,
// as a new player or, with `returning`, as one who has finished the tutorials.
using System;

namespace ZBExample
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int frames = args.Length > 0 ? int.Parse(args[0]) : 3000;
			Scenes.Returning = args.Length > 1 && args[1] == "returning";
			int run = Scenes.Run(frames);
			Console.WriteLine("[Example] stopped after " + run + " frames in scene " + UnityEngine.Application.loadedLevelName);
			return 0;
		}
	}
}
