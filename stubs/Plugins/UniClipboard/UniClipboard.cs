// Stand-in for the UniClipboard native plug-in: the clipboard is the text it was last given.
public class UniClipboard
{
	static string clipboard = "";

	public static void SetText(string str)
	{
		clipboard = str;
	}

	public static string GetText()
	{
		return clipboard;
	}
}
