// The example's entry: `dotnet run --project example [-- frames]` runs the game from its first scene.
using System;

namespace ZBExample
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int frames = args.Length > 0 ? int.Parse(args[0]) : 3000;
			int run = Scenes.Run(frames);
			Console.WriteLine("[Example] stopped after " + run + " frames in scene " + UnityEngine.Application.loadedLevelName);
			return 0;
		}
	}
}
