/*
 * Keeps one ConsoleHandler alive across scenes and, on its first Create call, loads and
 * instantiates the console prefab, attaches the three command components to the handler's own
 * object and starts the terminal hidden. Instance reuses any ConsoleHandler already in the scene;
 * otherwise it adds one to an object named after the class, which it finds or creates.
 */
using UnityEngine;
using Foundation.Console.Internal;
using Foundation.Console;

public class ConsoleHandler : MonoBehaviour {
	static ConsoleHandler instance;
	static object lockObject = new object();
	public static ConsoleHandler Instance {
		get {
			lock( lockObject ) {
				if (instance == null) {
					// Looks in the scene first, so a ConsoleHandler placed by hand wins over a
					// created one.
					instance = (ConsoleHandler)FindObjectOfType (typeof(ConsoleHandler));
					if (instance == null) {
						string className = typeof(ConsoleHandler).ToString ();
						GameObject go = GameObject.Find( className );
						if( go == null ) {
							go = new GameObject();
							go.name = className;
						}
						instance = go.AddComponent<ConsoleHandler> ();
						// The handler persists across scene loads, so the console and its
						// registered commands are only set up once.
						DontDestroyOnLoad (instance);
					}
				}
				return instance as ConsoleHandler;
			}
		}
	}

	GameObject consoleObject = null;
	bool isLoaded;

	public void Create(){
		// isLoaded turns repeated Create calls into no-ops, so the prefab and commands are never
		// added twice.
		if (!isLoaded) {		
			var loadObject = ResourceLoader.Load<GameObject>( "UI", "UI", "UI_Console.prefab", ResourceLoader.eResourceLocation.External);
			consoleObject = Instantiate(loadObject) as GameObject;

			// Components are added to the static instance, not to this, so Create is expected to
			// be reached through Instance.
			instance.gameObject.AddComponent<SystemInfoCommand>();
			instance.gameObject.AddComponent<FPSCommand>();
			instance.gameObject.AddComponent<DiskSpaceCommand>();

			var term = consoleObject.GetComponent<TerminalView>();
			term.IsVisible = false;
			isLoaded = true;
		}
	}
}
