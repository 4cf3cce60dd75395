// Stands in for the FreeNet networking library's Defines, written from its callers here.
namespace FreeNet
{
	public static class Defines
	{
		// Bytes before a packet's body: size 2, protocol id 2, enType 4, version 4, checksum 4.
		public const short HEADERSIZE = 16;
	}
}
