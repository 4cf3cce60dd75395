// Stand-in for the Foundation.Console developer console: TerminalView, the console prefab's view.
// It stays across scene loads, as the ConsoleHandler that makes it once does. The console key
// (KeyCode.BackQuote) opens and closes it (IsVisible; nothing is drawn). While open it holds one
// button per registered command, named and labelled after the command, which runs it.
using UnityEngine;
using UnityEngine.UI;

namespace Foundation.Console.Internal
{
	public class TerminalView : MonoBehaviour
	{
		GameObject commands;

		public bool IsVisible
		{
			get { return commands != null; }
			set
			{
				if (commands != null) Destroy(commands);
				commands = null;
				if (!value) return;
				commands = new GameObject("Commands");
				commands.transform.SetParent(transform, false);
				foreach (TerminalCommand command in Terminal.Commands)
				{
					GameObject button = new GameObject(command.Label);
					button.transform.SetParent(commands.transform, false);
					button.AddComponent<Text>().text = command.Label;
					button.AddComponent<Button>().onClick.AddListener(() => command.Method());
				}
			}
		}

		void Awake()
		{
			DontDestroyOnLoad(gameObject);
		}

		void Update()
		{
			if (Input.GetKeyDown(KeyCode.BackQuote)) IsVisible = !IsVisible;
		}
	}
}
