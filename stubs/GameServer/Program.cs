// Stands in for the game's servers and asset server: the program. Usage:
//   dotnet run --project stubs/GameServer -- [scenario.xml]     (default stubs/GameServer/scenarios/login.xml)
// It reads stubs/GameServer/settings.xml, prints its ports once it is up, and stops on Ctrl-C or at the
// end of its standard input.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace GameServerStandIn
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			GameServer server = new GameServer(GameServerSettings.Load()).Start(args.Length > 0 ? args[0] : null);
			Console.WriteLine("GameServer up on " + server.Host + ": gateway " + server.GatewayPort + ", lobby " + server.LobbyPort
				+ ", room " + server.RoomPort + ", http " + server.HttpPort);

			ManualResetEventSlim end = new ManualResetEventSlim();
			Console.CancelKeyPress += (sender, e) =>
			{
				e.Cancel = true;
				end.Set();
			};
			Task.Run(() =>
			{
				while (Console.In.ReadLine() != null)
				{
				}
				end.Set();
			});
			end.Wait();
			server.Stop();
			Console.WriteLine("GameServer stopped");
		}
	}
}
