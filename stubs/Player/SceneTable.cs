// Part of the host's part (stands in for the scene files of Unity's build): the root objects each
// scene of the build would hold, as code. Where a scene object holds art it is a blank placeholder
// (the engine stand-in's missing prefab), which makes the children and components the scripts ask for.
using UnityEngine;
using UnityEngine.Headless;
using UnityEngine.Video;

namespace HeadlessPlayer
{
	static class SceneTable
	{
		/// <summary>The first scene of the build; its name is never written in the client.</summary>
		public const string First = "Scene_Logo";

		public static void Register()
		{
			Host.RegisterScene(First, Logo);
			Host.RegisterScene("Scene_Resource_Check", ResourceCheckScene);
			Host.RegisterScene("Scene_Lobby", Lobby);
			Host.RegisterScene("Scene_Arena", Arena);
		}

		static void Logo()
		{
			new GameObject("Logo").AddComponent<global::Logo>();
		}

		// ResourceCheck finds Canvas, UI_Popup, Google_Logo (its VideoPlayer) and Canvas_Company_Logo by
		// name, and Text_1, Text_2, Text_Bundle_Version and Slider under its own object.
		static void ResourceCheckScene()
		{
			GameObject canvas = Placeholder("Canvas", null);
			Placeholder("ResourceCheck", canvas.transform).AddComponent<ResourceCheck>();
			Placeholder("UI_Popup", null);
			Placeholder("Google_Logo", null).AddComponent<VideoPlayer>();
			Placeholder("Canvas_Company_Logo", null);
		}

		// LobbyMain builds the lobby; LobbyCanvasManager finds UI_Root_Lobby (Camera, UI_Canvas_Lobby,
		// Hero_Buttons, UI_Card_Inventory, UI_Deck under it), LobbyBGChanger UI_Root_Lobby_BackGround with
		// the three backgrounds of eBGType under UI_Canvas_BackGround.
		static void Lobby()
		{
			new GameObject("LobbyMain").AddComponent<LobbyMain>();
			Placeholder("UI_Root_Lobby", null);
			GameObject backgrounds = Placeholder("UI_Canvas_BackGround", Placeholder("UI_Root_Lobby_BackGround", null).transform);
			for (int i = 1; i <= 3; i++)
				Placeholder("Image_BG_" + i, backgrounds.transform).SetActive(i == 1);
		}

		// ArenaMain builds the battle (its managers load their own prefabs), with its deck asset (the decks
		// of offline play, a SharePlace.UserDeck: Resources/Scene_Arena/deck.xml, none if absent); the scene
		// holds the main camera (MainCameraManager, CameraShake; its orbit set to the class's defaults, where
		// the battle's camera moves to after the intro) and the Preferences with the unit highlight colors.
		static void Arena()
		{
			new GameObject("ArenaMain").AddComponent<ArenaMain>().deck = Resources.Load<TextAsset>("Scene_Arena/deck");
			GameObject camera = new GameObject("Main Camera");
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			camera.AddComponent<CameraShake>();
			camera.AddComponent<MainCameraManager>().SetDefaultVal();
			new GameObject("Preferences").AddComponent<Preferences>().unitHighLightColors = new[] { Color.green, Color.red, Color.yellow, Color.cyan, Color.white };
		}

		/// <summary>A scene object that holds art: a blank placeholder of that name (Resources/Scenes/NAME.prefab.txt may list its children).</summary>
		static GameObject Placeholder(string name, Transform parent)
		{
			GameObject go = Object.Instantiate(Resources.Load<GameObject>("Scenes/" + name), parent);
			go.name = name;
			return go;
		}
	}
}
