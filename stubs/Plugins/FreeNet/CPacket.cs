// Stands in for the FreeNet networking library's CPacket, written from its callers here: one packet,
// a byte buffer with a read/write cursor, little-endian. Layout:
// int16 total size | int16 protocol id | int32 enType (1) | int32 version (1) | uint32 checksum | body.
// create writes the header but the size; record_size writes the size and the checksum (the client's
// Crc32Wrap CRC-32 of the body; the client never checks it). pop_packet_size rewinds to 0 first, so
// one packet can be read by several handlers in turn.
using System;
using System.Buffers.Binary;

namespace FreeNet
{
	public class CPacket
	{
		const int ENCODE_TYPE = 1;
		const int VERSION = 1;

		byte[] data;
		int position;
		int length;

		CPacket(int capacity)
		{
			this.data = new byte[capacity];
		}

		// A packet as received: the whole frame, size field included.
		public CPacket(byte[] buffer, int size)
		{
			this.data = new byte[size];
			Buffer.BlockCopy(buffer, 0, this.data, 0, size);
			this.length = size;
		}

		// The frame's bytes are buffer[0..size).
		public byte[] buffer { get { return this.data; } }
		public int size { get { return this.length; } }

		public static CPacket create(short protocol_id)
		{
			CPacket packet = new CPacket(1024);
			packet.set_protocol(protocol_id);
			return packet;
		}

		public void set_protocol(short protocol_id)
		{
			this.position = 2;
			push_int16(protocol_id);
			push(ENCODE_TYPE);
			push(VERSION);
			push_uint32(0);
		}

		public void record_size()
		{
			BinaryPrimitives.WriteInt16LittleEndian(new Span<byte>(this.data, 0, 2), (short)this.length);
			BinaryPrimitives.WriteUInt32LittleEndian(new Span<byte>(this.data, 12, 4), Crc32Wrap.ComputeChecksum(this.data, Defines.HEADERSIZE, this.length - Defines.HEADERSIZE));
		}

		public void push(int value)
		{
			reserve(4);
			BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>(this.data, this.position, 4), value);
			advance(4);
		}

		// The bytes as they are, with no length before them: the reader takes the length from the size.
		public void push(byte[] value)
		{
			reserve(value.Length);
			Buffer.BlockCopy(value, 0, this.data, this.position, value.Length);
			advance(value.Length);
		}

		public short pop_packet_size()
		{
			this.position = 0;
			return pop_int16();
		}

		public short pop_protocol_id()
		{
			return pop_int16();
		}

		public int pop_int32()
		{
			int value = BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>(this.data, this.position, 4));
			this.position += 4;
			return value;
		}

		public uint pop_uint32()
		{
			uint value = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(this.data, this.position, 4));
			this.position += 4;
			return value;
		}

		public byte[] pop_bytes(int count)
		{
			byte[] value = new byte[count];
			Buffer.BlockCopy(this.data, this.position, value, 0, count);
			this.position += count;
			return value;
		}

		short pop_int16()
		{
			short value = BinaryPrimitives.ReadInt16LittleEndian(new ReadOnlySpan<byte>(this.data, this.position, 2));
			this.position += 2;
			return value;
		}

		void push_int16(short value)
		{
			reserve(2);
			BinaryPrimitives.WriteInt16LittleEndian(new Span<byte>(this.data, this.position, 2), value);
			advance(2);
		}

		void push_uint32(uint value)
		{
			reserve(4);
			BinaryPrimitives.WriteUInt32LittleEndian(new Span<byte>(this.data, this.position, 4), value);
			advance(4);
		}

		void reserve(int count)
		{
			if (this.position + count > this.data.Length)
			{
				Array.Resize(ref this.data, Math.Max(this.data.Length * 2, this.position + count));
			}
		}

		void advance(int count)
		{
			this.position += count;
			this.length = Math.Max(this.length, this.position);
		}
	}
}
