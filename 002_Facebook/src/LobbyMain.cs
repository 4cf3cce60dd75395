using UnityEngine;
using ProtoBuf;
using System.IO;
using System.Security.Cryptography;
using ProtoCommon;
using System.Diagnostics;

using Debug = UnityEngine.Debug;
using UnityEngine.Purchasing;

public class LobbyMain : MonoBehaviour
{
	public enum eTargetView
	{
		None,

		SingleMode_First,
		SingleMode,
	}

	void Test()
	{	
	}
		
	void Awake()
	{
		// 주요 설정파일 읽기
		Configure.Load();

		// 씬 매니져 생성
		Scenes.Instance.Create();

		// 出戰完後,返回大廳藍畫面
		bool isGameEnd = Scenes.Instance.GetParam<bool>("GameEnd");

		StaticVariable.isLobby = true;

		// 에러 메세지창 닫기 백버튼 액션 클리어
		Scenes.Instance.ClearBackAction();

		Test ();

		// 개발자 모드라면
		if(GameDefine.isDevelop == true)
			ConsoleHandler.Instance.Create();

		Setting.Init ();

		Crc32Wrap.Init ();

		// 인앱 결제 시스템 시작
		Purchaser.PurchaserStart();

		// 로비 오브젝트 매니져 초기화
		Singleton<LobbyObjectManager>.Instance.Init ();

		// 캔버스 매니저 컴포넌트 바인드
		Singleton<LobbyCanvasManager>.Instance.BindComponent ();

		// 언어 설정
		Singleton<LanguageController>.Instance.Init ();

		// 테이블 정보 로드
		Singleton<TableManager>.Instance.Load ();

		// 사운드 매니저 사운드 매니저에 컴포넌트 바인드
		SoundManager.Instance.BindComponent ();

		// 캔버스 매니져 초기화
		Singleton<LobbyCanvasManager>.Instance.Initialize ();

		// 배경
		LobbyBGChanger.Instance.Initialize ();

		// 서버 정보 설정 및 접속, 서버 이벤트 콜백 핸들러 등록
		CNetworkManager.Instance.Initialize();

		LobbyManager.Instance.Initialize ();

		SoundManager.Instance.PlayBGM2 ("sound_bgm_lobby", true);

		// 出戰完後,返回大廳藍畫面
		if (isGameEnd == true)
		{
			ChangeConnectionState.Change(ProtoCommon.EnumUserConnectionState.eLobby);

			// 출전후 돌아오는 화면 설정
			eTargetView param = Scenes.Instance.GetParam<eTargetView>("TargetView");
			Scenes.Instance.RemoveParam("TargetView");

			// 대기방에서 나온 후 원하는 화면을 보여줌.
			switch (param)
			{
				case eTargetView.None:
					LobbyManager.Instance.lobbyMainMenu.Activation(true, true);
				break;

				case eTargetView.SingleMode_First:

					// 主人公レベル、トレジャーが潰れている場合があるので、再描画する
					LobbyManager.Instance.lobbySingle.Activation(true);
				break;

				// 싱글에서 출전한 경우
				case eTargetView.SingleMode:
				{
					// 싱글 메뉴로 이동
					LobbyManager.Instance.lobbyMainMenu.RequestMainMenuInfo (true);
					LobbyManager.Instance.lobbySingle.Activation(false);
				}
				break;
			}
		}
		else
		{
			LobbyManager.Instance.lobbyTitle.Activation();
		}

		ProtoNotice.Create ();
		NetworkState.Create ();
	}

	void OnDestroy()
	{
		if (CNetworkManager.servers.ContainsKey (CNetworkManager.eServer.LobbyServer)) {
			CNetworkManager.servers [CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only = null;
			CNetworkManager.servers [CNetworkManager.eServer.LobbyServer].server.appcallback_on_status_changed_scene_only = null;
		}

		if (CNetworkManager.servers.ContainsKey (CNetworkManager.eServer.RoomServer)) {
			CNetworkManager.servers [CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only = null;
			CNetworkManager.servers [CNetworkManager.eServer.RoomServer].server.appcallback_on_status_changed_scene_only = null;
		}
	}
	

}
