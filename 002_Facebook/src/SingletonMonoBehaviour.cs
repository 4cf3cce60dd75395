/*
 * Base of the client's managers. Instance returns the one live T: one already in the scene wins,
 * otherwise T is added to an object named after the class, found by that name or made. It does not
 * keep the object across scenes; a manager that must survive calls DontDestroyOnLoad itself.
 */
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour {
	static T instance;
	static object lockObject = new object();
	public static T Instance {
		get {
			lock( lockObject ) {
				if (instance == null) {
					instance = (T)FindObjectOfType (typeof(T));
					if (instance == null) {
						string className = typeof(T).ToString ();
						GameObject go = GameObject.Find( className );
						if( go == null ) {
							go = new GameObject();
							go.name = className;
						}
						instance = go.AddComponent<T> ();
					}
				}
				return instance;
			}
		}
	}
}
