/*
 * Part of the stand-in for the game's servers: a scenario, the answers it gives. It holds no game
 * rules; every message it sends is written out in the scenario file.
 *
 * Format (an XML file, e.g. scenarios/login.xml):
 *
 *   <Scenario include="login.xml">        include (optional): a scenario this one builds on
 *     <Gateway> | <Lobby> | <Room>          one element per server, each optional
 *       <OnConnect>                         optional: messages pushed when a client connects
 *         <Push group="...">ENVELOPE</Push>
 *       </OnConnect>
 *       <Request group="..." index="N">     a request: its packet group and packet_index
 *         <Answer group="..." seq="S">ENVELOPE</Answer>
 *         <Push group="...">ENVELOPE</Push>
 *       </Request>
 *     </...>
 *   </Scenario>
 *
 * - group: an EnumPacketGroup member, with or without its "ePacket_Group_" prefix, or its number
 *   (Lobby_Connect, ePacket_Group_Lobby_Connect and 1010001 are the same).
 * - ENVELOPE: the XmlSerializer form of one contract envelope, its element named after the class
 *   (ProtoLobby_Connect, ProtoLobby_MainMenu, ...) with its packet_index and payload inside; enum
 *   fields are written by member name (<state>eLobby</state>).
 * - Answer and Push are sent in the order written, Answer(s) first by custom; the names are for the
 *   reader. seq (optional) sets ProtoHeader.message_seq; without it message_seq stays unset.
 * - Several Request elements with the same server, group and index answer the first, second, ...
 *   occurrence of that request; the last one answers every later occurrence. A Request with no
 *   message takes the request silently. A request with no Request element gets no answer and is
 *   logged as "no answer for <server> <group> <index> <type>".
 * - A Replay element under a Request stands for a stored replay as the lobby sends it (its header
 *   answer, then its chunks), packed from the recorded messages written inside it (ReplayFile.cs).
 * - include names another scenario file (relative to this one), read first; this file's entries
 *   for a request (or OnConnect) replace the included file's entries for it.
 * - Before parsing, the text's placeholders {Host}, {GatewayPort}, {LobbyPort}, {RoomPort} and
 *   {HttpPort} become this program's own host and ports, so answers can name its servers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using ProtoHeaderPackage;

namespace GameServerStandIn
{
	public class Scenario
	{
		public class Message
		{
			public EnumPacketGroup Group;
			public object Envelope;
			public int? Seq;
		}

		static readonly Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();

		readonly Dictionary<ServerRole, List<Message>> onConnect = new Dictionary<ServerRole, List<Message>>();
		readonly Dictionary<(ServerRole, EnumPacketGroup, int), List<List<Message>>> requests = new Dictionary<(ServerRole, EnumPacketGroup, int), List<List<Message>>>();
		readonly Dictionary<(ServerRole, EnumPacketGroup, int), int> seen = new Dictionary<(ServerRole, EnumPacketGroup, int), int>();

		public static Scenario Load(string path, IDictionary<string, string> placeholders)
		{
			string text = Fill(File.ReadAllText(path), placeholders);

			XElement root = XDocument.Parse(text).Root;
			string include = (string)root.Attribute("include");
			Scenario scenario = include == null ? new Scenario() : Load(Path.Combine(Path.GetDirectoryName(path), include), placeholders);
			var replaced = new HashSet<(ServerRole, EnumPacketGroup, int)>();
			foreach (XElement server in root.Elements())
			{
				ServerRole role = Enum.Parse<ServerRole>(server.Name.LocalName);
				foreach (XElement entry in server.Elements())
				{
					List<Message> messages = entry.Elements().SelectMany(e => e.Name == "Replay" ? ReplayFile.Messages(e, ReadMessage) : new[] { ReadMessage(e) }).ToList();
					if (entry.Name == "OnConnect")
					{
						scenario.onConnect[role] = messages;
						continue;
					}
					if (entry.Name != "Request")
					{
						throw new InvalidDataException("unknown element " + entry.Name + " in " + path);
					}
					var key = (role, ParseGroup((string)entry.Attribute("group")), (int)entry.Attribute("index"));
					if (replaced.Add(key))
					{
						scenario.requests[key] = new List<List<Message>>();
					}
					scenario.requests[key].Add(messages);
				}
			}
			return scenario;
		}

		/// <summary>The messages pushed on connect (possibly none).</summary>
		public IReadOnlyList<Message> OnConnect(ServerRole server)
		{
			List<Message> messages;
			return onConnect.TryGetValue(server, out messages) ? messages : new List<Message>();
		}

		/// <summary>The messages answering this occurrence of a request; null if the scenario has no entry for it.</summary>
		public IReadOnlyList<Message> Answer(ServerRole server, EnumPacketGroup group, int index)
		{
			var key = (server, group, index);
			List<List<Message>> entries;
			if (!requests.TryGetValue(key, out entries))
			{
				return null;
			}
			lock (seen)
			{
				int count;
				seen.TryGetValue(key, out count);
				seen[key] = count + 1;
				return entries[Math.Min(count, entries.Count - 1)];
			}
		}

		/// <summary>The text with each {Name} placeholder replaced by its value.</summary>
		public static string Fill(string text, IDictionary<string, string> placeholders)
		{
			foreach (KeyValuePair<string, string> placeholder in placeholders)
			{
				text = text.Replace("{" + placeholder.Key + "}", placeholder.Value);
			}
			return text;
		}

		public static EnumPacketGroup ParseGroup(string text)
		{
			EnumPacketGroup group;
			if (Enum.TryParse(text, out group) || Enum.TryParse("ePacket_Group_" + text, out group))
			{
				return group;
			}
			throw new InvalidDataException("unknown packet group " + text);
		}

		// Nested contract classes of one name (two InnerCardInfo, say) would clash as XML type names; each is
		// named by its full name instead, and a list's items keep the class's own name as their element name
		// (<friend_list><InnerFriendInfo>...), which leaves the element names as they are.
		static XmlSerializer SerializerOf(Type type)
		{
			lock (serializers)
			{
				XmlSerializer serializer;
				if (!serializers.TryGetValue(type, out serializer))
				{
					XmlAttributeOverrides overrides = new XmlAttributeOverrides();
					foreach (Type nested in type.Assembly.GetTypes().Where(t => t.IsNested))
					{
						overrides.Add(nested, new XmlAttributes { XmlType = new XmlTypeAttribute(nested.FullName.Replace('+', '.')) });
						foreach (PropertyInfo list in nested.GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(List<>) && p.PropertyType.GetGenericArguments()[0].IsNested))
						{
							XmlAttributes items = new XmlAttributes();
							items.XmlArrayItems.Add(new XmlArrayItemAttribute(list.PropertyType.GetGenericArguments()[0].Name));
							overrides.Add(nested, list.Name, items);
						}
					}
					serializer = new XmlSerializer(type, overrides);
					serializers[type] = serializer;
				}
				return serializer;
			}
		}

		static Message ReadMessage(XElement element)
		{
			if (element.Name != "Answer" && element.Name != "Push")
			{
				throw new InvalidDataException("unknown element " + element.Name + " (Answer or Push expected)");
			}
			XElement envelope = element.Elements().Single();
			Type type = Envelopes.Find(envelope.Name.LocalName);
			return new Message
			{
				Group = ParseGroup((string)element.Attribute("group")),
				Envelope = SerializerOf(type).Deserialize(new StringReader(envelope.ToString())), // a text reader: an XNode reader cannot read base64 (byte[] fields)
				Seq = (int?)element.Attribute("seq"),
			};
		}
	}
}
