/*
 * Holds static state shared across scenes: connection mode flags, room and game identifiers,
 * player profile values, server endpoints, and the replay and crypto objects. It also offers
 * lookups that turn hero and card data from TableManager into names and ResourceLoader assets.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ProtoCommon;
using static ProtoGameRoom.ProtoLobby_GameRoom;
using UnityEngine.SceneManagement;

public class StaticVariable
{
	public static string restartParam = null;

	// server communication.
	public static bool isNet 		{ get; set; }
	public static bool isReplay 	{ get; set; }
	public static bool isObserve	{ get; set; }
	public static bool isLobby		{ get; set; }
	public static bool isTitle		{ get; set; }
	public static bool isEndGame	{ get; set; }

	public static EnumUserConnectionState lobbyState { get; set; }

	public static bool showAllCard	{ get; set; }

	public static EnumBattleType playMode { get; set; }				// normalMode, versusAIMode, (timeAttackMode)

	// 서버 관련
	public static enString roomUUID { get; set; }				// 방 udid.
	public static enString gameUUID { get; set; }				// 게임 udid.
	public static enString shorterUUID { get; set; }
	public static enInt32 playerArrayIndex { get; set; }			// 자신의 승패 배열 Index.
	public static enString observerUUID { get; set; }

	// Player Infomations
	public static enString userName { get; set; }		// 유저 이름
	public static enString clanName { get; set; }		// 클랜 이름
	public static enString mapIndex { get; set; }
	public static enInt32 heroJob { get; set; }
	public static enInt32 heroSkin { get; set; }
	public static enInt32 heroLv { get; set; }
	public static enInt32 deckSeq { get; set; }
	public static enInt32 userGrade { get; set; }
	public static enInt32 userTrophy { get; set; }
	public static enInt32 jewelCount { get; set; }
	public static enInt32 flag { get; set; }

	// 입장될 룸의 Ip/Port.
	public static enString roomIP { get; set; }
	public static enInt32 roomPort { get; set; }

	// change server when raid mode.
	public static enString changeServerIP { get; set; }
	public static enInt32 changeServerPort { get; set; }

	// Game GW IP/PORT
	public static string GWIP { get; set; }
	public static int GWPort { get; set; }

	public static bool showReviewPopup { get; set; }

	//패킷으로 받은 데이터를 PVE입장 파라미터 데이터로 변환해서 저장해 둔다.
	public static PacketEncryption<ProtoGameRoom.ProtoLobby_GameRoom.ProtoStartGame_Res> startGameParam { get; set; }

	public static string HeroIndex(int job, int skin)
	{
		return Singleton<TableManager>.Instance.heroSkinList[job][skin].heroIndex;
	}

	public static Sprite GetHeroPortrait(string heroIndex)
	{
		return ResourceLoader.Load<Sprite>(Singleton<TableManager>.Instance.heroInfo[heroIndex].portraitBundle, Singleton<TableManager>.Instance.heroInfo[heroIndex].portraitPath, Singleton<TableManager>.Instance.heroInfo[heroIndex].portraitName);
	}

	public static Sprite GetHeroSkin(string heroIndex)
	{
		// Uses the same portrait bundle and path as GetHeroPortrait, and only the asset name
		// differs (skinName instead of portraitName).
		return ResourceLoader.Load<Sprite>(Singleton<TableManager>.Instance.heroInfo[heroIndex].portraitBundle, Singleton<TableManager>.Instance.heroInfo[heroIndex].portraitPath, Singleton<TableManager>.Instance.heroInfo[heroIndex].skinName);
	}

	public static string AbilityName(string heroIndex)
	{
		// Builds the level-one ability key, so an abilityName of Fire gives Fire_lv1.
		return string.Format("{0}_lv1", Singleton<TableManager>.Instance.heroInfo[heroIndex].abilityName);
	}

	/// <summary>
	/// One shared instance for socket encryption, created by the static field initializer.
	/// </summary>
	public static CryptoWrap socketCrypto = new CryptoWrap();

	/// <summary>
	/// Built lazily on the first GetCardShape call and then kept, so that first call needs the UI
	/// bundle already present in ResourceLoader.
	/// </summary>
	static Dictionary<int, GameObject> cardElement;
	public static GameObject GetCardShape(CardTable.CardTuple entity)
	{
		if (cardElement == null)
		{
			cardElement = new Dictionary<int, GameObject>();
			cardElement.Add((int)eCardType.UnitCard, ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Card_Unit.prefab"));
			cardElement.Add((int)eCardType.SpellCard, ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Card_Spell.prefab"));
			cardElement.Add((int)eCardType.UnitCard_Legend, ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Card_Unit_Legend.prefab"));
		}

		// Only unit cards of grade Legend_1 use the legend prefab. Any other card, including spell
		// cards of that grade, is matched by its type, and a type with no entry throws
		// KeyNotFoundException.
		if(entity.type == (int)eCardType.UnitCard && entity.grade == (int)eGrade.Legend_1)
			return cardElement[(int)eCardType.UnitCard_Legend];
		else
			return cardElement[(int)entity.type];
	}

	public static string GetCardGradeColorString(int grade)
	{
		string[] color = new string[5] { "999999FF", "FFFFFFFF", "25D1FFFF", "FF30F0FF", "FFF700FF" };
		// Grade is 1-based: grade 1 picks the first color and grade 5 the last. Grades outside 1
		// to 5 throw IndexOutOfRangeException.
		return color[grade - 1];
	}

	public static Replayer rePlayer;

	//VE 전용 파라미터 Data. 게임중 통신에 사용됨.
	public static bool mainMenuFirstTime = true;
	public static bool isGuest = false;
	public static string serverParam;
	public static enString cs_code;
	public static enString accountID;
}
