/*
 * Registers a terminal command labelled FPS when the component wakes; when run, it logs the
 * current frame rate.
 */
using UnityEngine;
using Foundation.Console;

public class FPSCommand : MonoBehaviour {

	protected void Awake() {
		TerminalCommand cmd = new TerminalCommand();
		cmd.Label = "FPS";
		cmd.Method = ShowFPS;
		Terminal.Add(cmd);
	}

	void ShowFPS() {
		Terminal.Log( string.Format( "FPS: {0:F1}", 1f / Time.unscaledDeltaTime ) );
	}
}
