/// <summary>
/// Scenes loaded by name: a member's ToString() is the scene name given to SceneManager.LoadScene.
/// </summary>
public enum eScene
{
    Scene_Lobby,
}
