/*
 * Registers a terminal command labelled Disk Space when the component wakes.
 * When run, it logs the free space SimpleDiskUtils reports for the internal storage.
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
		Terminal.Log( string.Format( "Disk Space: {0}", SimpleDiskUtils.DiskUtils.CheckAvailableSpace(false) ) );
	}
}
