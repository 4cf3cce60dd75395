// The host's part (stands in for Unity's player on the phone): names the folders, starts the engine
// stand-in on the first scene and runs frames, reading input lines (see Commands) from a file or
// standard input, until the input ends or the game quits.
//   Player [INPUT] [--data DIR] [--resources DIR] [--develop]     (INPUT - or none: standard input)
// --develop runs a development build: GameDefine.isDevelop is set before the first scene.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine.Headless;

namespace HeadlessPlayer
{
	public static class Program
	{
		/// <summary>Simulated time runs at most this many times faster than real time, so network answers arrive in the frames they would.</summary>
		const double MaxSpeed = 10.0;

		static readonly Stopwatch clock = Stopwatch.StartNew();
		static double simulated;

		public static int Main(string[] args)
		{
			string input = null;
			string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".cardbattle-player");
			string resources = null;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
				else if (args[i] == "--resources" && i + 1 < args.Length) resources = args[++i];
				else if (args[i] == "--develop") GameDefine.isDevelop = true;
				else if (!args[i].StartsWith("--") && input == null) input = args[i];
				else
				{
					Console.Error.WriteLine("usage: Player [INPUT] [--data DIR] [--resources DIR] [--develop]");
					return 2;
				}
			}
			resources = resources ?? DefaultResources();
			if (resources == null || !Directory.Exists(resources))
			{
				Console.Error.WriteLine("Player: no resources folder (002_Facebook/Assets/Resources); name one with --resources DIR");
				return 2;
			}

			Host.ResourcesFolder = Path.GetFullPath(resources);
			Host.DataFolder = data;
			Host.FrameStep = 1f / GameDefine.FrameRate;
			SceneTable.Register();
			Host.LoadFirstScene(SceneTable.First);

			using (TextReader reader = input == null || input == "-" ? Console.In : new StreamReader(input))
			{
				Commands commands = new Commands();
				string line;
				while (!Host.QuitRequested && (line = reader.ReadLine()) != null)
				{
					line = line.Trim();
					if (line.Length == 0 || line.StartsWith("#")) continue;
					if (!commands.Run(line)) break;
					RunFrames(Commands.FramesBetweenLines);
				}
			}
			Console.Out.Flush();
			return 0;
		}

		/// <summary>Runs frames, sleeping so that simulated time stays within MaxSpeed times real time (time lost to slow frames is not made up by running later ones faster, so a wait always gives the servers its share of real time); stops early when the game quits.</summary>
		public static void RunFrames(int count)
		{
			for (int i = 0; i < count && !Host.QuitRequested; i++)
			{
				Host.Frame();
				Commands.AfterFrame();
				simulated += Host.FrameStep;
				double ahead = simulated / MaxSpeed - clock.Elapsed.TotalSeconds;
				if (ahead > 0) Thread.Sleep(TimeSpan.FromSeconds(ahead));
				else simulated = clock.Elapsed.TotalSeconds * MaxSpeed;
			}
		}

		/// <summary>002_Facebook/Assets/Resources above the program's folder, or above the current folder.</summary>
		static string DefaultResources()
		{
			foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
			{
				for (string dir = Path.GetFullPath(start); dir != null; dir = Path.GetDirectoryName(dir))
				{
					string candidate = Path.Combine(dir, "002_Facebook", "Assets", "Resources");
					if (Directory.Exists(candidate)) return candidate;
				}
			}
			return null;
		}
	}
}
