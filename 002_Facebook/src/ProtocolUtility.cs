/*
 * Frames protobuf messages inside FreeNet packets in both directions. On the way out, MakePacket
 * serializes a message, wraps it in a ProtoHeader with its group, size, CRC32 and signature, then
 * serializes that header, encrypts it and pushes the plain length before the ciphertext. On the
 * way in, HeaderProcess reads the fixed fields, decrypts the payload, rebuilds the ProtoHeader and
 * hands it to a handler. ProtoBufHeaderProcess then decodes the inner message when the group
 * matches. Both directions depend on StaticVariable.socketCrypto being set up first.
 */
using UnityEngine;

using System.IO;
using FreeNet;

using ProtoHeaderPackage;

public class ProtocolUtility
{
	public static int ENCODE_AES_CBC_128_ZERO_PADDING = 1;
	public static int PACKET_VERSER = 1;

	/// <summary>
	/// Shared instance used for every incoming decode. Each MakePacket call makes its own
	/// serializer.
	/// </summary>
	public static PacketDescriptionSerializer protoBufSerializer = new PacketDescriptionSerializer();


	public delegate void ProtoBufHandler(ProtoHeaderPackage.ProtoHeader protoHeader);


	public static void HeaderProcess(CPacket msg, ProtoBufHandler protoBufHandler)
	{
		// Fields must be popped in exactly this order to keep the read position in step with the
		// packet layout. enType, equalsVersion and checkSum are read mainly to move past them.
		short pakcet_Size = msg.pop_packet_size();
		short protocl = msg.pop_protocol_id();
		int enType = msg.pop_int32();
		int equalsVersion = msg.pop_int32();
		uint checkSum = msg.pop_uint32();

		// Payload bytes left after the fixed header. Four more are taken off below for the int32
		// length field.
		short pakcet_data_Size = (short)(pakcet_Size - FreeNet.Defines.HEADERSIZE);

		if (protocl == (short)ProtoBufManager.PROTOCOL.PROTOBUF)
		{
			int dataSize = msg.pop_int32();
			pakcet_data_Size -= 4;

			byte[] buffer = msg.pop_bytes(pakcet_data_Size);

			byte[] bufferDecrypt = StaticVariable.socketCrypto.Decrypt(buffer);
			// dataSize is the length before encryption, pushed first by MakePacket, so cutting the
			// decrypted buffer to it drops any padding bytes.
			MemoryStream mStreamTemp = new MemoryStream(bufferDecrypt, 0, dataSize);

			// Only encoding type 1 is deserialized. Any other value is decrypted and then dropped,
			// and packets that are not protobuf are ignored entirely.
			if (enType == ENCODE_AES_CBC_128_ZERO_PADDING)
			{
				var protoHeader = new ProtoHeaderPackage.ProtoHeader();
				protoHeader = ProtocolUtility.protoBufSerializer.Deserialize(mStreamTemp, protoHeader, typeof(ProtoHeaderPackage.ProtoHeader), dataSize) as ProtoHeaderPackage.ProtoHeader;

				protoBufHandler(protoHeader);
			}
		}
	}

	/// <summary>
	/// Returns default(T) with isReceived false when the group differs, so callers must check
	/// isReceived before using the result.
	/// </summary>
	public static T ProtoBufHeaderProcess<T>(ProtoHeaderPackage.ProtoHeader protoHeader, ProtoHeaderPackage.EnumPacketGroup packetGroup, out bool isReceived) where T : new()
	{
		isReceived = false;
		if (protoHeader.packet_group == (int)packetGroup)
		{
			T data = new T();

			MemoryStream ProtoDescription = new MemoryStream(protoHeader.message_data, 0, protoHeader.message_data.Length);

			data = (T)ProtocolUtility.protoBufSerializer.Deserialize(ProtoDescription, data, typeof(T), protoHeader.message_data.Length);
			isReceived = true;

			return data;
		}
		else
		{
			return default(T);
		}
	}

	public static FreeNet.CPacket MakePacket(ProtoHeaderPackage.EnumPacketGroup packetGroup, object packetObject)
	{
		PacketDescriptionSerializer pSerializer = new PacketDescriptionSerializer();

		MemoryStream messageStream1 = new MemoryStream();
		pSerializer.Serialize(messageStream1, packetObject);

		// The size and CRC32 come from the same serialized bytes that go into message_data.
		ProtoHeaderPackage.ProtoHeader protoHeader = new ProtoHeaderPackage.ProtoHeader()
		{
			packet_group = (int)packetGroup,
			message_data = messageStream1.ToArray(),
			message_size = messageStream1.ToArray().Length,
			message_crc = Crc32Wrap.ComputeChecksum(messageStream1.ToArray()),
			message_sig = "TRB",
		};

		MemoryStream messageStream2 = new MemoryStream();
		pSerializer.Serialize(messageStream2, protoHeader);

		return MakePacket((short)ProtoBufManager.PROTOCOL.PROTOBUF, messageStream2);
	}

	/// <summary>
	/// Overload for a payload that is already serialized. packetObject must not be null, because
	/// its Length is read.
	/// </summary>
	public static FreeNet.CPacket MakePacket(ProtoHeaderPackage.EnumPacketGroup packetGroup, byte[] packetObject)
	{
		PacketDescriptionSerializer pSerializer = new PacketDescriptionSerializer();

		ProtoHeaderPackage.ProtoHeader protoHeader = new ProtoHeaderPackage.ProtoHeader()
		{
			packet_group = (int)packetGroup,
			message_data = packetObject,
			message_size = packetObject.Length,
			message_crc = Crc32Wrap.ComputeChecksum(packetObject),
			message_sig = "TRB",
		};

		MemoryStream messageStream2 = new MemoryStream();
		pSerializer.Serialize(messageStream2, protoHeader);

		return MakePacket((short)ProtoBufManager.PROTOCOL.PROTOBUF, messageStream2);
	}

	public static FreeNet.CPacket MakePacket(short packIndex, System.IO.MemoryStream ms)
	{
		FreeNet.CPacket msg = FreeNet.CPacket.create(packIndex);
		msg.set_protocol(packIndex);

		byte[] bufferEncrypt = StaticVariable.socketCrypto.Encrypt(ms.ToArray());

		// The plain length goes first and the encrypted bytes after it, which is the order
		// HeaderProcess reads them back.
		msg.push(ms.ToArray().Length);
		msg.push(bufferEncrypt);

		return msg;
	}
}
