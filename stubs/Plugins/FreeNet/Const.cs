// Stands in for the FreeNet networking library's Const<T>, the read-only buffer wrapper that
// IPeer.on_message takes. Nothing here reads one, so it has no members.
namespace FreeNet
{
	public class Const<T>
	{
	}
}
