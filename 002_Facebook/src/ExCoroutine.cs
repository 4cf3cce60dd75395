/*
 * Returns the one ExCoroutine in the scene, attaching it to an object named after the class when
 * none exists. It is not marked DontDestroyOnLoad, so after a scene unload the next access builds
 * a new one.
 */
using UnityEngine;

public class ExCoroutine : MonoBehaviour {
	static ExCoroutine instance;
	static object lockObject = new object();
	public static ExCoroutine Instance {
		get {
			lock( lockObject ) {
				if (instance == null) {
					instance = (ExCoroutine)FindObjectOfType (typeof(ExCoroutine));
					if (instance == null) {
						string className = typeof(ExCoroutine).ToString ();
						GameObject go = GameObject.Find( className );
						if( go == null ) {
							go = new GameObject();
							go.name = className;
						}
						instance = go.AddComponent<ExCoroutine> ();
					}
				}
				return instance as ExCoroutine;
			}
		}
	}
}
