// Stands in for the FreeNet networking library's Logger. The client only names the type (a using
// alias in PopupPreference.cs), so it has no members.
namespace FreeNet
{
	public class Logger
	{
	}
}
