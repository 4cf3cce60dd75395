// Stand-in for the Foundation.Console developer console: TerminalView, the console prefab's view.
// It is shown or hidden (IsVisible; nothing is drawn) and hands the lines typed into it to the
// Terminal.
using UnityEngine;

namespace Foundation.Console.Internal
{
	public class TerminalView : MonoBehaviour
	{
		public bool IsVisible { get; set; }

		public void Submit(string line)
		{
			Terminal.Submit(line);
		}
	}
}
