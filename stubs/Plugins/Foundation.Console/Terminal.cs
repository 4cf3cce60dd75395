// Stand-in for the Foundation.Console developer console: the Terminal keeps the registered
// commands and the log. Submit reads a command line (what the console view's input submits): it
// logs the line, then runs the command whose label the line names (case and surrounding spaces
// ignored), or logs that there is no such command. Every log line goes to the terminal's log and
// to Debug.Log.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Foundation.Console
{
	public class TerminalCommand
	{
		public string Label;
		public Action Method;
	}

	public class TerminalLine
	{
		public string Text;
		public TerminalType Type;
	}

	public static class Terminal
	{
		static readonly List<TerminalCommand> commands = new List<TerminalCommand>();
		static readonly List<TerminalLine> items = new List<TerminalLine>();

		public static IList<TerminalLine> Items { get { return items; } }

		/// <summary>The registered commands, in the order they were added (what the console view lists).</summary>
		public static IList<TerminalCommand> Commands { get { return commands; } }

		public static void Add(TerminalCommand command)
		{
			commands.RemoveAll(c => string.Equals(c.Label, command.Label, StringComparison.OrdinalIgnoreCase));
			commands.Add(command);
		}

		public static void Log(string text)
		{
			Log(TerminalType.Log, text);
		}

		public static void Log(TerminalType type, string text)
		{
			items.Add(new TerminalLine { Text = text, Type = type });
			Debug.Log(text);
		}

		public static void Submit(string line)
		{
			string label = (line ?? "").Trim();
			Log(TerminalType.Input, label);
			TerminalCommand command = commands.Find(c => string.Equals(c.Label, label, StringComparison.OrdinalIgnoreCase));
			if (command == null)
			{
				Log(TerminalType.Error, "Unknown command: " + label);
				return;
			}
			command.Method();
		}
	}
}
