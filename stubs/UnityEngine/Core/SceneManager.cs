// Part of the headless stand-in for the Unity engine: UnityEngine.SceneManagement. A scene is what
// the host registered for its name (Host.RegisterScene); loading it at the start of the next frame
// destroys every root object but the DontDestroyOnLoad ones, then builds the new scene.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
		public static void LoadScene(string sceneName, LoadSceneMode mode) { Engine.RequestScene(sceneName, null); }

		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			AsyncOperation operation = new AsyncOperation();
			Engine.RequestScene(sceneName, operation);
			return operation;
		}

		public static Scene GetActiveScene() { return new Scene(Engine.activeSceneName); }
	}

	public enum LoadSceneMode { Single = 0 }

	public struct Scene
	{
		readonly string sceneName;

		internal Scene(string name) { sceneName = name; }

		public string name { get { return sceneName; } }

		public static bool operator ==(Scene a, Scene b) { return a.sceneName == b.sceneName; }
		public static bool operator !=(Scene a, Scene b) { return a.sceneName != b.sceneName; }
		public override bool Equals(object other) { return other is Scene && (Scene)other == this; }
		public override int GetHashCode() { return sceneName == null ? 0 : sceneName.GetHashCode(); }
	}
}
