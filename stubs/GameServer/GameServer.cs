/*
 * Stands in for the game's servers (gateway, lobby and room, three TCP ports) and its asset server
 * (one HTTP port), on loopback. It holds no game rules: it answers each request with what the
 * scenario (Scenario.cs) writes for it, and logs the requests it gets.
 *
 * Packets are read and made by the client's own code (ProtocolUtility.HeaderProcess and MakePacket,
 * FreeNet.CPacket, CryptoWrap through StaticVariable.socketCrypto, Crc32Wrap): a frame starts with its
 * 2-byte little-endian total size. HTTP: GET /UnityAssetBundles/AppDatas/{version}/_DataInfo.xml
 * answers stubs/GameServer/_DataInfo.xml with its placeholders filled like a scenario's; GET
 * /UnityAssetBundles/{platform}/{name} answers a zip of 002_Facebook/Assets/AssetBundle/External/{name}
 * (name matched without case, each file an entry named by its file name; a missing folder gives an
 * empty zip), which the engine stand-in's AssetBundle reads.
 *
 * For tests: new GameServer(new GameServerSettings()).Start() runs on free ports; the ports, Requests
 * and Stop() are public.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using FreeNet;
using ProtoHeaderPackage;

namespace GameServerStandIn
{
	public class GameServer
	{
		// The client's packet code shares StaticVariable.socketCrypto; this program uses it one packet at a time.
		static readonly object codec = new object();

		readonly GameServerSettings settings;
		readonly Dictionary<ServerRole, TcpListener> listeners = new Dictionary<ServerRole, TcpListener>();
		readonly List<TcpClient> clients = new List<TcpClient>();
		readonly List<Task> tasks = new List<Task>();
		readonly List<ReceivedRequest> requests = new List<ReceivedRequest>();
		HttpListener http;
		Scenario scenario;
		Dictionary<string, string> placeholders;

		public GameServer(GameServerSettings settings)
		{
			this.settings = settings;
		}

		/// <summary>The checkout's root folder (the one holding CardBattleClient.slnx), found above this program.</summary>
		public static string Root
		{
			get
			{
				for (string dir = AppContext.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
				{
					if (File.Exists(Path.Combine(dir, "CardBattleClient.slnx")))
					{
						return dir;
					}
				}
				throw new DirectoryNotFoundException("no CardBattleClient.slnx above " + AppContext.BaseDirectory);
			}
		}

		/// <summary>stubs/GameServer: settings.xml, _DataInfo.xml and scenarios/.</summary>
		public static string Folder { get { return Path.Combine(Root, "stubs", "GameServer"); } }

		public static string DefaultScenario { get { return Path.Combine(Folder, "scenarios", "login.xml"); } }

		public string Host { get { return settings.Host; } }
		public int GatewayPort { get; private set; }
		public int LobbyPort { get; private set; }
		public int RoomPort { get; private set; }
		public int HttpPort { get; private set; }

		/// <summary>The requests received so far, in order (a copy).</summary>
		public IReadOnlyList<ReceivedRequest> Requests
		{
			get
			{
				lock (requests)
				{
					return requests.ToArray();
				}
			}
		}

		/// <summary>Opens the four ports and answers from the scenario (null: scenarios/login.xml).</summary>
		public GameServer Start(string scenarioPath = null)
		{
			GatewayPort = Listen(ServerRole.Gateway, settings.GatewayPort);
			LobbyPort = Listen(ServerRole.Lobby, settings.LobbyPort);
			RoomPort = Listen(ServerRole.Room, settings.RoomPort);
			HttpPort = settings.HttpPort != 0 ? settings.HttpPort : FreePort();

			placeholders = new Dictionary<string, string>
			{
				{ "Host", Host },
				{ "GatewayPort", GatewayPort.ToString() },
				{ "LobbyPort", LobbyPort.ToString() },
				{ "RoomPort", RoomPort.ToString() },
				{ "HttpPort", HttpPort.ToString() },
			};
			scenario = Scenario.Load(scenarioPath ?? DefaultScenario, placeholders);

			http = new HttpListener();
			http.Prefixes.Add("http://" + Host + ":" + HttpPort + "/");
			http.Start();
			tasks.Add(Task.Run(ServeHttp));

			foreach (KeyValuePair<ServerRole, TcpListener> listener in listeners)
			{
				tasks.Add(Task.Run(() => Accept(listener.Key, listener.Value)));
			}
			return this;
		}

		/// <summary>Closes the ports and the connections (once the clients have left, or after a while), and waits for the work in progress to end.</summary>
		public void Stop()
		{
			foreach (TcpListener listener in listeners.Values)
			{
				listener.Stop();
			}
			if (http != null)
			{
				http.Close();
			}
			Task[] running;
			lock (tasks)
			{
				running = tasks.ToArray();
			}
			// A client that has just quit may have sent its last requests a moment ago: its connection is
			// read to its end first (a while at most), so those requests are logged and answered too.
			Task.WaitAll(running, TimeSpan.FromSeconds(2));
			lock (clients)
			{
				foreach (TcpClient client in clients)
				{
					client.Dispose();
				}
			}
			Task.WaitAll(running, TimeSpan.FromSeconds(5));
		}

		int Listen(ServerRole role, int port)
		{
			TcpListener listener = new TcpListener(IPAddress.Parse(Host), port);
			listener.Start();
			listeners[role] = listener;
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		async Task Accept(ServerRole role, TcpListener listener)
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = await listener.AcceptTcpClientAsync();
					// An answer's messages go out at once, not held back for acknowledgements (a game's turn is many small pushes).
					client.NoDelay = true;
				}
				catch (Exception)
				{
					return; // stopped
				}
				lock (clients)
				{
					clients.Add(client);
				}
				lock (tasks)
				{
					// a thread of its own: Serve blocks on reads, and a test process runs many servers at once
					tasks.Add(Task.Factory.StartNew(() => Serve(role, client), TaskCreationOptions.LongRunning));
				}
			}
		}

		void Serve(ServerRole role, TcpClient client)
		{
			Console.WriteLine(role + ": connected");
			try
			{
				NetworkStream stream = client.GetStream();
				Send(role, stream, scenario.OnConnect(role));
				byte[] sizeBytes = new byte[2];
				while (true)
				{
					stream.ReadExactly(sizeBytes, 0, 2);
					short size = BinaryPrimitives.ReadInt16LittleEndian(sizeBytes);
					if (size < Defines.HEADERSIZE)
					{
						break;
					}
					byte[] frame = new byte[size];
					frame[0] = sizeBytes[0];
					frame[1] = sizeBytes[1];
					stream.ReadExactly(frame, 2, size - 2);
					Receive(role, stream, new CPacket(frame, size));
				}
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException)
			{
				// The client left, or Stop closed the connection.
			}
			catch (Exception e)
			{
				Console.WriteLine(role + ": " + e);
			}
			lock (clients)
			{
				clients.Remove(client);
			}
			client.Dispose();
			Console.WriteLine(role + ": disconnected");
		}

		void Receive(ServerRole role, NetworkStream stream, CPacket packet)
		{
			ReceivedRequest request = null;
			lock (codec)
			{
				ProtocolUtility.HeaderProcess(packet, header => request = Decode(role, header));
			}
			if (request == null)
			{
				return; // not a protobuf packet: the client ignores those too
			}
			lock (requests)
			{
				requests.Add(request);
			}
			Console.WriteLine(role + " <- " + Describe(request.Group, request.Message));

			IReadOnlyList<Scenario.Message> answer = scenario.Answer(role, request.Group, request.PacketIndex);
			if (answer == null)
			{
				Console.WriteLine("no answer for " + request);
				return;
			}
			Send(role, stream, answer);
		}

		static ReceivedRequest Decode(ServerRole role, ProtoHeader header)
		{
			EnumPacketGroup group = (EnumPacketGroup)header.packet_group;
			Type type = Envelopes.OfGroup(group);
			object message = null;
			if (type != null)
			{
				message = ProtocolUtility.protoBufSerializer.Deserialize(new MemoryStream(header.message_data), null, type, header.message_data.Length);
			}
			return new ReceivedRequest { Server = role, Group = group, PacketIndex = IndexOf(message), Message = message };
		}

		void Send(ServerRole role, NetworkStream stream, IEnumerable<Scenario.Message> messages)
		{
			foreach (Scenario.Message message in messages)
			{
				CPacket packet;
				lock (codec)
				{
					packet = Pack(message);
					packet.record_size();
				}
				lock (stream)
				{
					stream.Write(packet.buffer, 0, packet.size);
				}
				Console.WriteLine(role + " -> " + Describe(message.Group, message.Envelope));
			}
		}

		// As the client makes a packet; with a seq the header is made here, as MakePacket makes it, plus message_seq.
		static CPacket Pack(Scenario.Message message)
		{
			if (message.Seq == null)
			{
				return ProtocolUtility.MakePacket(message.Group, message.Envelope);
			}
			MemoryStream body = new MemoryStream();
			ProtocolUtility.protoBufSerializer.Serialize(body, message.Envelope);
			byte[] data = body.ToArray();
			ProtoHeader header = new ProtoHeader
			{
				packet_group = (int)message.Group,
				message_data = data,
				message_size = data.Length,
				message_crc = Crc32Wrap.ComputeChecksum(data),
				message_sig = "TRB",
				message_seq = message.Seq.Value,
			};
			MemoryStream headerStream = new MemoryStream();
			ProtocolUtility.protoBufSerializer.Serialize(headerStream, header);
			return ProtocolUtility.MakePacket((short)ProtoBufManager.PROTOCOL.PROTOBUF, headerStream);
		}

		static int IndexOf(object envelope)
		{
			return envelope == null ? 0 : Convert.ToInt32(envelope.GetType().GetProperty("packet_index").GetValue(envelope));
		}

		static string Describe(EnumPacketGroup group, object envelope)
		{
			return group + " " + IndexOf(envelope) + " " + (envelope == null ? "?" : envelope.GetType().Name);
		}

		async Task ServeHttp()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = await http.GetContextAsync();
				}
				catch (Exception)
				{
					return; // stopped
				}
				string path = context.Request.Url.AbsolutePath;
				try
				{
					byte[] body = Asset(path);
					Console.WriteLine("HTTP GET " + path + (body == null ? " -> 404" : " -> " + body.Length + " bytes"));
					context.Response.StatusCode = body == null ? 404 : 200;
					if (body != null)
					{
						context.Response.ContentLength64 = body.Length;
						context.Response.OutputStream.Write(body, 0, body.Length);
					}
					context.Response.Close();
				}
				catch (Exception e)
				{
					Console.WriteLine("HTTP GET " + path + ": " + e.Message);
				}
			}
		}

		byte[] Asset(string path)
		{
			string[] parts = path.Trim('/').Split('/');
			if (parts.Length == 4 && parts[0] == "UnityAssetBundles" && parts[1] == "AppDatas" && parts[3] == "_DataInfo.xml")
			{
				return Encoding.UTF8.GetBytes(Scenario.Fill(File.ReadAllText(Path.Combine(Folder, "_DataInfo.xml")), placeholders));
			}
			if (parts.Length == 3 && parts[0] == "UnityAssetBundles")
			{
				return Bundle(parts[2]);
			}
			return null;
		}

		static byte[] Bundle(string name)
		{
			string external = Path.Combine(Root, "002_Facebook", "Assets", "AssetBundle", "External");
			string folder = Directory.Exists(external)
				? Directory.GetDirectories(external).FirstOrDefault(d => string.Equals(Path.GetFileName(d), name, StringComparison.OrdinalIgnoreCase))
				: null;
			MemoryStream zip = new MemoryStream();
			using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
			{
				if (folder != null)
				{
					foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
					{
						archive.CreateEntryFromFile(file, Path.GetFileName(file));
					}
				}
			}
			return zip.ToArray();
		}
	}
}
