/*
 * Boots the battle scene and sets up the match. Awake reads the scene parameters and then clears
 * them, binds and initializes the manager singletons, and builds a floor collider and a shared
 * transparent unit material. In network mode, GameInit builds the match from the start-game
 * response held in StaticVariable. It creates the map, heroes, board units and hand cards for each
 * user, then picks the tutorial, observer, reconnect or normal intro flow. Without the network,
 * Awake builds a local test match from the develop configuration and XML deck files. CreateUnit
 * and CreateCard turn card-table rows into scene objects for GameInit, and OnDestroy detaches the
 * scene-only network callbacks.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;

public class ArenaMain : MonoBehaviour
{
    /// <summary>
    /// Deck XML for the offline setup. It is read only when ./Configuration/UnitDeck.xml does not
    /// exist.
    /// </summary>
    public TextAsset deck;
    /// <summary>
    /// Invisible ground box that Awake creates under the map, on the Layer_Map layer.
    /// </summary>
    GameObject floorCollider;

    private void Awake()
    {
        StaticVariable.isTitle = false;
        StaticVariable.isLobby = false;
        Configure.Load();

        SingletonMonoBehaviour<Scenes>.Instance.Create();
        // Every parameter is read before ClearAllParam wipes them. A missing key yields the false
        // default passed here.
        StaticVariable.isNet = SingletonMonoBehaviour<Scenes>.Instance.GetParam<bool>("isNet", false);
        StaticVariable.isReplay = SingletonMonoBehaviour<Scenes>.Instance.GetParam<bool>("isReplay", false);
        StaticVariable.isObserve = SingletonMonoBehaviour<Scenes>.Instance.GetParam<bool>("Observe", false);
        // Kept in a local rather than in StaticVariable and handed to GameInit, where it selects
        // the reconnect flow.
        bool isContinue = SingletonMonoBehaviour<Scenes>.Instance.GetParam<bool>("Continue", false);
        SingletonMonoBehaviour<Scenes>.Instance.ClearAllParam();
        SingletonMonoBehaviour<Scenes>.Instance.ClearBackAction();

        if (GameDefine.isDevelop)
        {
            ConsoleHandler.Instance.Create();
        }

        SingletonMonoBehaviour<ArenaCommon>.Instance.ChangeScene();

        Setting.Init();

        WeaponTrailManager.CreateWeaponTrailManager();

        // All binds except SoundManager's run before the Initialize pass. TableManager loads
        // before any Initialize call and before the map and card table lookups further down.
        SingletonMonoBehaviour<CameraManager>.Instance.BindComponent();
        SingletonMonoBehaviour<HUDManager>.Instance.BindComponent();
        SingletonMonoBehaviour<CharacterManager>.Instance.BindComponent();
        CampController.Instance.BindComponent();
        SingletonMonoBehaviour<SequenceManager>.Instance.BindComponent();
        SingletonMonoBehaviour<EffectManager>.Instance.BindComponent();
        SingletonMonoBehaviour<ProjectileManager>.Instance.BindComponent();
        SingletonMonoBehaviour<InputManager>.Instance.BindComponent();
        SingletonMonoBehaviour<ArenaUIMain>.Instance.BindComponent();
        SingletonMonoBehaviour<ArenaCommon>.Instance.BindComponent();
        SingletonMonoBehaviour<ArenaDirectingManager>.Instance.BindComponent();
        LanguageController.Instance.Init();
        TableManager.Instance.Load();

        SingletonMonoBehaviour<CameraManager>.Instance.Initialize();
        SingletonMonoBehaviour<HUDManager>.Instance.Initialize();
        SingletonMonoBehaviour<CharacterManager>.Instance.Initialize();
        // CampController.Initialize creates the two CampObjects that the elixir, spell point and
        // deck calls below index into.
        CampController.Instance.Initialize();
        SingletonMonoBehaviour<SequenceManager>.Instance.Initialize();
        SingletonMonoBehaviour<EffectManager>.Instance.Initialize();
        SingletonMonoBehaviour<SoundManager>.Instance.BindComponent();
        SingletonMonoBehaviour<ProjectileManager>.Instance.Initialize();
        SingletonMonoBehaviour<InputManager>.Instance.Initialize();
        SingletonMonoBehaviour<ArenaUIMain>.Instance.Initialize();
        SingletonMonoBehaviour<ArenaCommon>.Instance.Initialize();
        SingletonMonoBehaviour<ArenaDirectingManager>.Instance.Initialize();
        SingletonMonoBehaviour<PreferencesHandle>.Instance.Initialize();
        SpellManager.Instance.Initialize();
        SingletonMonoBehaviour<ErrorController>.Instance.Initialize();

        // Records when the battle started.
        TurnManager.Instance.startTime = System.DateTime.Now;

        // The default BoxCollider is a unit cube. Scaled to 30 x 1 x 30 and centred at y = -0.5,
        // its top face lies at y = 0 and spans x and z from -15 to 15.
        floorCollider = new GameObject("Floor");
        floorCollider.AddComponent<BoxCollider>();
        floorCollider.transform.position = new Vector3(0f, -0.5f, 0f);
        floorCollider.transform.localScale = new Vector3(30f, 1f, 30f);
        ExObject.SetLayer(floorCollider, LayerMask.NameToLayer("Layer_Map"));

        SingletonMonoBehaviour<MainCameraManager>.Instance.SetDefaultPosition();

        // Loads a prefab and clones it only so that UnitManager can take its MeshRenderer material
        // as the transparent unit material. The clone is then left inactive.
        GameObject matObject = ResourceLoader.Load<GameObject>("Terrain_0001",
                                                               "Terrain_0001",
                                                               "Trans_Cube.prefab",
                                                               ResourceLoader.eResourceLocation.External);

        GameObject objT = Object.Instantiate(matObject);
        MeshRenderer objMR = objT.GetComponent<MeshRenderer>();
        SingletonMonoBehaviour<UnitManager>.Instance.matUnitTransparent = objMR.material;
        ExObject.SetActive(objT, false);

        // With this false, ChangeCardFrontSide keeps the opponent's cards face down in live
        // network games.
        StaticVariable.showAllCard = false;

        if (StaticVariable.isNet)
        {
            // Network path: the whole match comes from the server's start-game data.
            GameInit(isContinue);
        }
        else
        {
            string mapIndex;
            // Maps the configured map type to a map table key. For example, 0 gives "map_01"
            // through the +1 branch, 1 also gives "map_01", and 2 gives "map_02".
            if (Configure.developConfigure.gameEnv.mapType < 1)
            {
                mapIndex = string.Format("map_0{0}", Configure.developConfigure.gameEnv.mapType + 1);
            }
            else
            {
                mapIndex = string.Format("map_0{0}", Configure.developConfigure.gameEnv.mapType);
            }
            GameObject gameMap = ResourceLoader.Load<GameObject>(TableManager.Instance.mapTable[mapIndex].modelBundle,
                                                                 TableManager.Instance.mapTable[mapIndex].modelPath,
                                                                 TableManager.Instance.mapTable[mapIndex].modelName,
                                                                 ResourceLoader.eResourceLocation.External);
            // The background music is picked with the same key as the map.
            SoundManager.PlayBGM(mapIndex);
            Object.Instantiate(gameMap);

            int job = Configure.developConfigure.gameEnv.allyHeroJob;
            int skin = Configure.developConfigure.gameEnv.allyHeroSkin;
            // A configured job or skin of 0 is replaced by 1.
            if (job == 0) job = 1;
            if (skin == 0) skin = 1;

            // The local hero goes on myCamp with a fresh GUID and 30 HP. The enemy hero below gets
            // the same treatment on Camp2.
            SingletonMonoBehaviour<HeroManager>.Instance.CreateHero(job, skin, System.Guid.NewGuid().ToString(), CampController.myCamp, 30, "User 1");

            job = Configure.developConfigure.gameEnv.enemyHeroJob;
            skin = Configure.developConfigure.gameEnv.enemyHeroSkin;
            if (job == 0) job = 1;
            if (skin == 0) skin = 1;

            SingletonMonoBehaviour<HeroManager>.Instance.CreateHero(job, skin, System.Guid.NewGuid().ToString(), eCamp.Camp2, 30, "User 2");

            // Deck source order: the external UnitDeck.xml first, then the inspector deck. If
            // neither is present, both decks stay empty.
            if (File.Exists("./Configuration/UnitDeck.xml"))
            {
                byte[] bytes = File.ReadAllBytes("./Configuration/UnitDeck.xml");
                var table = XmlLoader.ReadClass<SharePlace.UserDeck>(bytes);
                for (int i = 0; i < table.userDeck.Count; i++)
                {
                    // The same card list fills both camps, and each copy gets its own GUID.
                    // Entries are trimmed. Indices missing from the card table are skipped with a
                    // warning inside PushCardToDeck.
                    CampController.Instance.PushCardToDeck(CampController.myCamp, table.userDeck[i].Trim(), System.Guid.NewGuid().ToString());
                    CampController.Instance.PushCardToDeck(eCamp.Camp2, table.userDeck[i].Trim(), System.Guid.NewGuid().ToString());
                }
            }
            else if (deck != null)
            {
                var table = XmlLoader.ReadClass<SharePlace.UserDeck>(deck.bytes);
                for (int i = 0; i < table.userDeck.Count; i++)
                {
                    CampController.Instance.PushCardToDeck(CampController.myCamp, table.userDeck[i].Trim(), System.Guid.NewGuid().ToString());
                    CampController.Instance.PushCardToDeck(eCamp.Camp2, table.userDeck[i].Trim(), System.Guid.NewGuid().ToString());
                }
            }

            // If an enemy deck file exists, Camp2's deck and its CardManager cards are cleared and
            // rebuilt from that file alone.
            if (File.Exists("./Configuration/UnitDeckEnemy.xml"))
            {
                CampController.Instance.ClearDeck(eCamp.Camp2);
                SingletonMonoBehaviour<CardManager>.Instance.RemoveCardAll(eCamp.Camp2);

                byte[] bytes = File.ReadAllBytes("./Configuration/UnitDeckEnemy.xml");
                var table = XmlLoader.ReadClass<SharePlace.UserDeck>(bytes);
                for (int i = 0; i < table.userDeck.Count; i++)
                {
                    CampController.Instance.PushCardToDeck(eCamp.Camp2, table.userDeck[i].Trim(), System.Guid.NewGuid().ToString());
                }
            }

            // Each camp draws MAX_HAND_CARD_COUNT cards from the top of its deck. GetCardFromDeck
            // returns null once the deck is empty, so a short deck passes null to AddCardToHand.
            for (int i = 0; i < GameDefine.MAX_HAND_CARD_COUNT; i++)
            {
                SingletonMonoBehaviour<CardManager>.Instance.AddCardToHand(CampController.Instance.GetCardFromDeck(CampController.myCamp), null);
            }

            for (int i = 0; i < GameDefine.MAX_HAND_CARD_COUNT; i++)
            {
                SingletonMonoBehaviour<CardManager>.Instance.AddCardToHand(CampController.Instance.GetCardFromDeck(eCamp.Camp2), null);
            }

            // The test match starts both camps with 10 of 10 elixir and 10 of 10 spell points.
            CampController.Instance.SetElixir(CampController.myCamp, 10, 10);
            CampController.Instance.SetElixir(eCamp.Camp2, 10, 10);

            CampController.Instance.SetSpellPoint(CampController.myCamp, 10, 10);
            CampController.Instance.SetSpellPoint(eCamp.Camp2, 10, 10);

            // campObjects.Count is 2 here, the two camps created by CampController.Initialize.
            TurnManager.Instance.StartGame(CampController.Instance.campObjects.Count, CampController.myCamp);

            // In the local match the player always acts first.
            TurnManager.Instance.myTurn = true;

            // The intro runs only when the develop configuration asks for it.
            if (Configure.developConfigure.gameEnv.intro)
            {
                SingletonMonoBehaviour<ArenaDirectingManager>.Instance.ReadyToStartScene();
                SingletonMonoBehaviour<ArenaDirectingManager>.Instance.OnIntroButton();
            }
        }

        GoogleAnalyticsHelper.LogScreen("Battle");
    }

    UnitObject CreateUnit(string unitIndex, string guid, int camp, int line, int at, int hp)
    {
        // The unit index must be a card table key.
        var entity = TableManager.Instance.cardTable[unitIndex];

        SpellObject spell = SingletonMonoBehaviour<CardManager>.Instance.MakeDeckCardInfo(entity,
                                                                                          CampController.Instance.campObjects[camp],
                                                                                          guid);
        UnitObject unitObject = SingletonMonoBehaviour<UnitManager>.Instance.CreateUnit(unitIndex, 
                                                                                        guid,
                                                                                        (eCamp)camp,
                                                                                       at,
                                                                                        hp, 
                                                                                        spell, 
                                                                                        entity, 
                                                                                        SingletonMonoBehaviour<UnitManager>.Instance.unitLineInfo[camp][line].Count,
                                                                                        line, 
                                                                                        false, 
                                                                                        false, 
                                                                                        false);

        // The unit's HUD is shown, and the unit object is switched off and back on.
        ExObject.SetActive(unitObject.hudObject.gameObject, true);
        ExObject.SetActive(unitObject.gameObject, false);
        ExObject.SetActive(unitObject.gameObject, true);

        return unitObject;
    }

    /// <summary>
    /// Puts a card straight into a camp's hand, without drawing from the deck. The card is
    /// registered in CardManager's activeCard list and activeCardCount for that camp.
    /// </summary>
    CardObject CreateCard(string cardIndex, string guid, int camp)
    {
        var entity = TableManager.Instance.cardTable[cardIndex];

        SpellObject spell = SingletonMonoBehaviour<CardManager>.Instance.MakeDeckCardInfo(entity, CampController.Instance.campObjects[camp], guid);

        var cardObject = SingletonMonoBehaviour<CardManager>.Instance.CreateCard(entity);
        // Passing false keeps the card's local position, rotation and scale relative to the hand
        // pivot instead of its world pose.
        cardObject.transform.SetParent(SingletonMonoBehaviour<InputManager>.Instance.handObjects[camp].cardPivot.transform, false);
        SingletonMonoBehaviour<CardManager>.Instance.activeCard[camp].Add(cardObject);
        // activeCard and activeCardCount are updated together, so the count matches the list.
        SingletonMonoBehaviour<CardManager>.Instance.activeCardCount[camp]++;
        // The card receives its spell first, and then the spell is linked back to the card.
        cardObject.Initialize(spell);
        cardObject.spellObject.InitSpell(cardObject);
        // The local scale is reset to 1 after parenting.
        cardObject.transform.localScale = new Vector3(1f, 1f, 1f);
        cardObject.DescriptionActivation(false);
        cardObject.DisableBorder();
        // The face control is refreshed at once, so the card shows the right side as soon as it is
        // created.
        cardObject.cardFaceControl.Update();

        return cardObject;
    }

    /// <summary>
    /// Builds a network match from StaticVariable.startGameParam. It loads the map, resets the line
    /// counters, creates each user's hero, units and hand cards, sets the lobby connection state,
    /// and then starts the tutorial, observer, reconnect or normal intro flow.
    /// </summary>
    public void GameInit(bool isContinue)
    {
        // The in-game network layer is initialized before any game state is built.
        Singleton<NetworkInGame>.Instance.Initialize();

        string gameUuid = StaticVariable.gameUUID;

        StaticVariable.isEndGame = false;
        ProtoGameRoom.ProtoLobby_GameRoom.ProtoStartGame_Res startGameParam = (ProtoGameRoom.ProtoLobby_GameRoom.ProtoStartGame_Res)StaticVariable.startGameParam;

        SingletonMonoBehaviour<ArenaCommon>.Instance.limitTurn = startGameParam.limit_turn;

        // The key is built from the server's map number, so map_index 3 gives "map_03".
        StaticVariable.mapIndex = string.Format("map_0{0}", startGameParam.map_index);
        string mapIndex = StaticVariable.mapIndex;
        GameObject gameMap = ResourceLoader.Load<GameObject>(TableManager.Instance.mapTable[mapIndex].modelBundle,
                                                             TableManager.Instance.mapTable[mapIndex].modelPath,
                                                             TableManager.Instance.mapTable[mapIndex].modelName,
                                                             ResourceLoader.eResourceLocation.External);
        // If the requested map fails to load, the method falls back to map_01 and stores that key,
        // which later picks the background music.
        if (gameMap == null)
        {
            StaticVariable.mapIndex = "map_01";
            mapIndex = StaticVariable.mapIndex;
            gameMap = ResourceLoader.Load<GameObject>(TableManager.Instance.mapTable[mapIndex].modelBundle,
                                                      TableManager.Instance.mapTable[mapIndex].modelPath,
                                                      TableManager.Instance.mapTable[mapIndex].modelName,
                                                      ResourceLoader.eResourceLocation.External);
        }
        Object.Instantiate(gameMap);

        // Syncs the room-server clock with the server time sent in the start-game data.
        DateTimeControl.SetServerTime(DateTimeControl.TimeServer.eRoom, startGameParam.server_time);

        // These are reset before the user loop and keep -1 and empty if no user's game_uuid
        // matches the local one.
        StaticVariable.playerArrayIndex = -1;
        StaticVariable.shorterUUID = string.Empty;
        // Clears every per-line unit counter. The counters are rebuilt by the increments in the
        // unit loop below.
        for (int i = 0; i < SingletonMonoBehaviour<UnitManager>.Instance.unitLineCount.Count; i++)
        {
            for (int j = 0; j < SingletonMonoBehaviour<UnitManager>.Instance.unitLineCount[i].Length; j++)
            {
                SingletonMonoBehaviour<UnitManager>.Instance.unitLineCount[i][j] = 0;
            }
        }

        for (int i = 0; i < startGameParam.user_info.Count; i++)
        {
            eCamp userCamp;
            // The user whose trimmed game_uuid matches the local one goes to Camp1. Every other
            // user goes to Camp2.
            if (startGameParam.user_info[i].game_uuid.Trim().Equals(gameUuid.Trim()))
            {
                userCamp = eCamp.Camp1;
                StaticVariable.playerArrayIndex = startGameParam.user_info[i].array_index;
                StaticVariable.shorterUUID = startGameParam.user_info[i].shorter_uuid;
            }
            else
            {
                userCamp = eCamp.Camp2;
            }

            CampController.Instance.SetElixir(userCamp, startGameParam.user_info[i].first_elixir, startGameParam.user_info[i].max_elixir);
            // Both the available and the maximum spell points take first_spell_point.
            CampController.Instance.SetSpellPoint(userCamp, startGameParam.user_info[i].first_spell_point, startGameParam.user_info[i].first_spell_point);

            // In single and tutorial games, the opponent's user_id is replaced by the localized
            // name of its hero job.
            if (startGameParam.play_mode == ProtoCommon.EnumBattleType.eSingle ||
                startGameParam.play_mode == ProtoCommon.EnumBattleType.eTutorial)
            {
                if (userCamp == eCamp.Camp2)
                {
                    // The job is zero-padded to four digits, so hero_job 3 looks up "name_0003".
                    startGameParam.user_info[i].user_id = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, string.Format("name_{0:0000}", startGameParam.user_info[i].hero_job));
                }
            }

            SingletonMonoBehaviour<HeroManager>.Instance.CreateHero(startGameParam.user_info[i].hero_job,
                                                                    startGameParam.user_info[i].hero_skin,
                                                                    startGameParam.user_info[i].hero_uuid,
                                                                    userCamp,
                                                                    startGameParam.user_info[i].hero_max_hp,
                                                                    startGameParam.user_info[i].user_id);

            for (int j = 0; j < startGameParam.user_info[i].units.Count; j++)
            {
                CreateUnit(startGameParam.user_info[i].units[j].unit_index, 
                           startGameParam.user_info[i].units[j].unit_uuid,
                           userCamp.Code(),
                           startGameParam.user_info[i].units[j].line,
                           startGameParam.user_info[i].units[j].at,
                           startGameParam.user_info[i].units[j].hp);
                // After each unit is created, the counter of its camp and line goes up by one.
                SingletonMonoBehaviour<UnitManager>.Instance.unitLineCount[userCamp.Code()][startGameParam.user_info[i].units[j].line]++;
            }

            for (int j = 0; j < startGameParam.user_info[i].cards.Count; j++)
            {
                // The server's hand cards are created directly in the hand through CreateCard.
                CreateCard(startGameParam.user_info[i].cards[j].card_index, startGameParam.user_info[i].cards[j].card_uuid, userCamp.Code());
            }
        }

        StaticVariable.playMode = startGameParam.play_mode;
        if (StaticVariable.playMode == ProtoCommon.EnumBattleType.eSingle)
        {
            // Difficulty and stage index are read only when stage_param has at least two entries:
            // [0] is the difficulty and [1] the index.
            if (startGameParam.stage_param.Count > 1)
            {
                SingletonMonoBehaviour<ArenaCommon>.Instance.stageDifficulty = startGameParam.stage_param[0];
                SingletonMonoBehaviour<ArenaCommon>.Instance.stageIndex = startGameParam.stage_param[1];
            }
        }

        // Lobby state precedence: observe, then replay, then single or tutorial, and otherwise a
        // normal battle.
        if (StaticVariable.isObserve)
        {
            StaticVariable.lobbyState = ProtoCommon.EnumUserConnectionState.eObserve;
        }
        else if (StaticVariable.isReplay)
        {
            StaticVariable.lobbyState = ProtoCommon.EnumUserConnectionState.eReplay;
        }
        else if (StaticVariable.playMode == ProtoCommon.EnumBattleType.eSingle ||
                 StaticVariable.playMode == ProtoCommon.EnumBattleType.eTutorial)
        {
            StaticVariable.lobbyState = ProtoCommon.EnumUserConnectionState.eBattle_Single;
        }
        else
        {
            StaticVariable.lobbyState = ProtoCommon.EnumUserConnectionState.eBattle;
        }

        ChangeConnectionState.Change(StaticVariable.lobbyState);

        // Flow choice: the tutorial wins even when observing, and observe wins over continue. Only
        // the normal branch plays the intro and calls ReadyGame.
        if (startGameParam.play_mode == ProtoCommon.EnumBattleType.eTutorial)
        {
            // Stores a TargetView parameter on Scenes while the tutorial is running.
            SingletonMonoBehaviour<Scenes>.Instance.AddParam("TargetView", LobbyMain.eTargetView.SingleMode_First);

            GameObject res = ResourceLoader.Load<GameObject>(
                "UI", 
                "UI/InGame", 
                "UI_Tutorial_Guide.prefab",
                ResourceLoader.eResourceLocation.External);

            // The guide is created under the arena UI canvas. false keeps the prefab's own local
            // layout.
            GameObject obj = Object.Instantiate(res, SingletonMonoBehaviour<ArenaUIMain>.Instance.uiCanvas.transform, false);

            Tutorial tutorial = obj.AddComponent<Tutorial>();
            tutorial.Init();
            tutorial.TutorialStart();
        }
        else if (StaticVariable.isObserve)
        {
            Singleton<Observe>.Instance.Init();
        }
        else if (isContinue)
        {
            // Reconnect: there is no intro. The music starts, and a game-info request with req = 1
            // goes to the room server to fetch the current match state.
            SoundManager.PlayBGM(StaticVariable.mapIndex);

            var request = new ProtoBufInGame_Info.ProtoInGame_Info();
            request.packet_index = (short)ProtoBufInGame_Info.ProtoInGame_Info.EnumPacketIndex.eGame_Info;
            request.proto_game_info_req = new ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Req();
            request.proto_game_info_req.req = 1;

            FreeNet.CPacket packet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Info, request);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, packet);
        }
        else
        {
            SingletonMonoBehaviour<ArenaDirectingManager>.Instance.ReadyToStartScene();
            SingletonMonoBehaviour<ArenaDirectingManager>.Instance.OnIntroButton();
            SingletonMonoBehaviour<ArenaCommon>.Instance.ReadyGame();
        }
    }

    private void OnDestroy()
    {
        // The callbacks were set only in network mode, so only then are the scene-only message and
        // status callbacks cleared on both the lobby and room servers.
        if (StaticVariable.isNet)
        {
            CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only = null;
            CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_status_changed_scene_only = null;
            CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only = null;
            CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_status_changed_scene_only = null;
        }
    }
}
