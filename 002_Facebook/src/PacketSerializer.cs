/// <summary>
/// Holds the single PacketDescriptionSerializer instance that PacketEncryption uses to write and
/// read packets.
/// </summary>
public static class PacketSerializer {
	public static PacketDescriptionSerializer ps = new PacketDescriptionSerializer ();
}
