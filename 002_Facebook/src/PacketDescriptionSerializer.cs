/*
 * Writes and reads the protobuf-net contracts (001_ProtoResult) through protobuf-net's runtime
 * model, which builds each contract's serializer from its attributes on first use. Deserialize
 * reads length bytes into value when one is given (merging, and returning the same object) or into
 * a new instance of type.
 */
using System;
using System.IO;
using ProtoBuf.Meta;

public class PacketDescriptionSerializer
{
	public void Serialize(Stream dest, object value)
	{
		RuntimeTypeModel.Default.Serialize(dest, value);
	}

	public object Deserialize(Stream source, object value, Type type, int length)
	{
		return RuntimeTypeModel.Default.Deserialize(source, value, type, length);
	}

	public bool CanSerialize(Type type)
	{
		return RuntimeTypeModel.Default.CanSerialize(type);
	}
}
