// Stand-in for the Foundation.Console developer console: the Terminal keeps the registered
// commands. Every log line goes to Debug.Log.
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

	public static class Terminal
	{
		static readonly List<TerminalCommand> commands = new List<TerminalCommand>();

		/// <summary>The registered commands, in the order they were added (what the console view lists).</summary>
		public static IList<TerminalCommand> Commands { get { return commands; } }

		public static void Add(TerminalCommand command)
		{
			commands.RemoveAll(c => string.Equals(c.Label, command.Label, StringComparison.OrdinalIgnoreCase));
			commands.Add(command);
		}

		public static void Log(string text)
		{
			Debug.Log(text);
		}
	}
}
