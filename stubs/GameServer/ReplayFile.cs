/*
 * Part of the stand-in for the game's servers: a replay file, made from the recorded game's messages a
 * scenario writes out, and sent as the lobby sends a stored replay (header answer, then chunks). It
 * holds no game rules: the records are the scenario's envelopes, in its order.
 *
 * In a scenario, under a Request (the replay request, Lobby_Replay eReplay_Data 513):
 *
 *   <Replay file_extension=".zip" chunk_size="512" battle_type="41" winner_array_index="0"
 *           total_turn_count="2" write_date_time="2024-1-1 12:0:0">
 *     <Player uuid="game-me" global_uuid="Guest"/>       the recording header's players, in order
 *     <Push group="Lobby_Game_Room" time="0">ENVELOPE</Push>   each recorded message, in order
 *     ...
 *   </Replay>
 *
 * The recording: the header record (12 bytes left zero, the header's size, ProtoRecordingHeader), then
 * one record a message (group, time, size as 32-bit little-endian ints, then the envelope's bytes).
 * It is packed after file_extension: ".zip" a zip holding it as replay.rec, ".gz" gzip, else plain.
 * The Replay element stands for the header answer (eReplay_Data_Header 1025: result 1, total_size,
 * file_extension) and one push a chunk of chunk_size bytes (eReplay_Data 513: current_size, offset,
 * recording_data), in order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using ProtoBuf.Meta;
using ProtoBufLobby_Replay;
using ProtoHeaderPackage;

namespace GameServerStandIn
{
	public static class ReplayFile
	{
		/// <summary>The messages a Replay element stands for; readMessage reads one Push (a recorded message).</summary>
		public static IEnumerable<Scenario.Message> Messages(XElement replay, Func<XElement, Scenario.Message> readMessage)
		{
			ProtoLobby_Replay.ProtoRecordingHeader header = new ProtoLobby_Replay.ProtoRecordingHeader
			{
				total_turn_count = (int?)replay.Attribute("total_turn_count") ?? 0,
				write_date_time = (string)replay.Attribute("write_date_time") ?? "",
				winner_array_index = (int?)replay.Attribute("winner_array_index") ?? 0,
				battle_type = (int?)replay.Attribute("battle_type") ?? 0,
			};
			foreach (XElement player in replay.Elements("Player"))
			{
				header.players.Add(new ProtoLobby_Replay.ProtoRecordingHeader.InnerPlayerInfo { uuid = (string)player.Attribute("uuid"), global_uuid = (string)player.Attribute("global_uuid") ?? "" });
			}
			var records = replay.Elements("Push").Select(push => (readMessage(push), (int?)push.Attribute("time") ?? 0));
			string extension = (string)replay.Attribute("file_extension") ?? "";
			return Chunks(Pack(Recording(header, records), extension), extension, (int?)replay.Attribute("chunk_size") ?? 1024);
		}

		/// <summary>The recording of a game: the header record, then a record a message.</summary>
		public static byte[] Recording(ProtoLobby_Replay.ProtoRecordingHeader header, IEnumerable<(Scenario.Message message, int time)> records)
		{
			MemoryStream file = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(file);
			writer.Write(new byte[12]);
			Write(writer, header);
			foreach ((Scenario.Message message, int time) in records)
			{
				writer.Write((int)message.Group);
				writer.Write(time);
				Write(writer, message.Envelope);
			}
			return file.ToArray();
		}

		/// <summary>The recording packed after the file's extension: .zip (an entry replay.rec), .gz, or plain.</summary>
		public static byte[] Pack(byte[] recording, string extension)
		{
			MemoryStream packed = new MemoryStream();
			if (extension.EndsWith(".zip"))
			{
				using (ZipArchive zip = new ZipArchive(packed, ZipArchiveMode.Create, true))
				using (Stream entry = zip.CreateEntry("replay.rec").Open())
				{
					entry.Write(recording);
				}
			}
			else if (extension.EndsWith(".gz"))
			{
				using (GZipStream gzip = new GZipStream(packed, CompressionLevel.Optimal, true))
				{
					gzip.Write(recording);
				}
			}
			else
			{
				return recording;
			}
			return packed.ToArray();
		}

		/// <summary>The replay as the lobby sends it: the header answer, then the file in chunks.</summary>
		public static IEnumerable<Scenario.Message> Chunks(byte[] file, string extension, int chunkSize)
		{
			yield return Replay(new ProtoLobby_Replay
			{
				packet_index = (int)ProtoLobby_Replay.EnumPacketIndex.eReplay_Data_Header,
				proto_replay_data_header_res = new ProtoLobby_Replay.ProtoReplayDataHeader_Res { result = new ProtoResult.ProtoResultCode { result = 1 }, total_size = file.Length, file_extension = extension },
			});
			for (int offset = 0; offset < file.Length; offset += chunkSize)
			{
				byte[] chunk = file.Skip(offset).Take(chunkSize).ToArray();
				yield return Replay(new ProtoLobby_Replay
				{
					packet_index = (int)ProtoLobby_Replay.EnumPacketIndex.eReplay_Data,
					proto_replay_data_res = new ProtoLobby_Replay.ProtoReplayData_Res { current_size = chunk.Length, offset = offset, recording_data = chunk },
				});
			}
		}

		static Scenario.Message Replay(ProtoLobby_Replay envelope)
		{
			return new Scenario.Message { Group = EnumPacketGroup.ePacket_Group_Lobby_Replay, Envelope = envelope };
		}

		static void Write(BinaryWriter writer, object message)
		{
			MemoryStream bytes = new MemoryStream();
			RuntimeTypeModel.Default.Serialize(bytes, message);
			writer.Write((int)bytes.Length);
			writer.Write(bytes.ToArray());
		}
	}
}
