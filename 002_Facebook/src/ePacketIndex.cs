/// <summary>
/// A single packet type code, 1000, for protocol buffer payloads. With no access modifier, the enum
/// is internal to its assembly.
/// </summary>
enum ePacketIndex
{
	PKT_TYPE_PROTOCOLBUFFER = 1000,
} 
