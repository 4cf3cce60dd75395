/*
 * Registers a terminal command labelled Disk Space when the component wakes.
 */
using UnityEngine;
using Foundation.Console;

public class DiskSpaceCommand : MonoBehaviour {

	protected void Awake() {
		TerminalCommand cmd = new TerminalCommand();
		cmd.Label = "Disk Space";
		cmd.Method = ShowDebug;
		Terminal.Add(cmd);
	}

	void ShowDebug() {
	}
}
