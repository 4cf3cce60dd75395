/*
 * Registers a terminal command in Awake that, when run, logs every public property of
 * UnityEngine.SystemInfo as "name: value".
 */
using UnityEngine;
using System;
using Foundation.Console;
using System.Reflection;

public class SystemInfoCommand : MonoBehaviour {

	protected void Awake() {
		TerminalCommand cmd = new TerminalCommand();
		cmd.Label = "System Infomation";
		cmd.Method = ShowSystemInfomation;
		Terminal.Add(cmd);
	}

	void ShowSystemInfomation() {
		Type infoType = typeof(SystemInfo);
		PropertyInfo[] info = infoType.GetProperties();
		foreach (PropertyInfo inf in info) {
			// GetValue(null, null) works because the SystemInfo properties are static and take no
			// index.
			Terminal.Log( string.Format( "{0}: {1}", inf.Name, inf.GetValue(null, null).ToString() ) );
		}

	}
}
