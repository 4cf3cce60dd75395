/*
 * Handles in-game info notices: observer counts, observer exits and a full game snapshot. Observer
 * notices update the arena's observer count when the player uuid belongs to this game. The
 * exception is an observing client whose own observer uuid leaves: it ends the game and returns to
 * the lobby. The snapshot rebuilds local state: it resets per-line unit counts, creates each
 * player's hand cards and board units with their buffs, replays the card history, and sets the
 * turn owner and count. It then stores the packet sequence and passes it to
 * RequestDifferentialPacket. CreateCard and CreateUnit build the objects.
 */
using ProtoBufInGame_Info;
using UnityEngine;

public class NetworkInGame_Info : Singleton<NetworkInGame_Info>
{
    public void Initialize()
    {

    }

    public void DeInitialize()
    {

    }

    //--------------------------------------------------------------------------------------------------
    // 설명 : 서버로부터 수신한 메시지 처리
    //--------------------------------------------------------------------------------------------------
    public void MessageProcess(ProtoHeaderPackage.ProtoHeader _proto)
    {
        bool bIsCorrectPacket;
        ProtoBufInGame_Info.ProtoInGame_Info protoPacket = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufInGame_Info.ProtoInGame_Info>(_proto, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Info, out bIsCorrectPacket);

        if (bIsCorrectPacket == false)
            return;

        switch (protoPacket.packet_index)
        {
            case (int)ProtoBufInGame_Info.ProtoInGame_Info.EnumPacketIndex.eObserver_Admission:        //관전자 접속
                // CheckGameUUID filters out notices for players outside this game. For the rest,
                // the server's observer_count replaces the shown number.
                if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckGameUUID(protoPacket.proto_observer_admission_noti.player_uuid))
                {
                    SingletonMonoBehaviour<ArenaUIMain>.Instance.SetObserverCount(protoPacket.proto_observer_admission_noti.observer_count);
                }
                break;

            case (int)ProtoBufInGame_Info.ProtoInGame_Info.EnumPacketIndex.eObserver_Exit:             //관전자 나감
                if (StaticVariable.isObserve)
                {
                    // The string form of this client's observer uuid is compared exactly with the
                    // notice's uuid. A match means this observer itself has left, which ends its
                    // session.
                    if (StaticVariable.observerUUID.ToString().Equals(protoPacket.proto_observer_exit_noti.observer_uuid))
                    {
                        StaticVariable.isEndGame = true;
                        SingletonMonoBehaviour<CNetworkManager>.Instance.Disconnect(CNetworkManager.eServer.RoomServer);
                        Singleton<NetworkInGame>.Instance.DeInitialize();
                        SingletonMonoBehaviour<Scenes>.Instance.Load("Scene_Lobby", "GameEnd", true);
                    }
                    else
                    {
                        if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckGameUUID(protoPacket.proto_observer_exit_noti.player_uuid))
                        {
                            SingletonMonoBehaviour<ArenaUIMain>.Instance.SetObserverCount(protoPacket.proto_observer_exit_noti.observer_count);
                        }
                    }
                }
                else
                {
                    if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckGameUUID(protoPacket.proto_observer_exit_noti.player_uuid))
                    {
                        SingletonMonoBehaviour<ArenaUIMain>.Instance.SetObserverCount(protoPacket.proto_observer_exit_noti.observer_count);
                    }
                }
                break;

            case (int)ProtoBufInGame_Info.ProtoInGame_Info.EnumPacketIndex.eObservers_Info:             //관전자 정보 리스트
                if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckGameUUID(protoPacket.proto_observers_info_res.player_uuid))
                {
                    // Here the count comes from the length of the observer list, not from a count
                    // field.
                    SingletonMonoBehaviour<ArenaUIMain>.Instance.SetObserverCount(protoPacket.proto_observers_info_res.observers.Count);
                }
                break;

            case (int)ProtoBufInGame_Info.ProtoInGame_Info.EnumPacketIndex.eGame_Info:
                // 유닛 라인 카운트 초기화
                for (int i = 0; i < SingletonMonoBehaviour<UnitManager>.Instance.unitLineCount.Count; i++)
                {
                    for (int j = 0; j < SingletonMonoBehaviour<UnitManager>.Instance.unitLineCount[i].Length; j++)
                    {
                        // Counts are zeroed first because the loop below increments them once per
                        // created unit. Without this, a second snapshot would add to the old
                        // counts.
                        SingletonMonoBehaviour<UnitManager>.Instance.unitLineCount[i][j] = 0;
                    }
                }

                // 카드 
                for (int i = 0; i < protoPacket.proto_game_info_res.user_info.Count; i++)
                {
                    ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerUserInfo innerUser =
                        protoPacket.proto_game_info_res.user_info[i];

                    // Camp is an int index here: 0 for the uuid CheckUUID accepts, 1 otherwise. It
                    // indexes the per-camp arrays directly, and CreateUnit casts it to eCamp.
                    int camp = 0;

                    if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(innerUser.user_uuid) == false)
                    {
                        camp = 1;
                    }

                    for (int j = 0; j < innerUser.hand_info.Count; j++)
                    {
                        CreateCard(innerUser.hand_info[j].card_index, innerUser.hand_info[j].uuid, camp);
                    }

                    for (int j = 0; j < innerUser.unit_info.Count; j++)
                    {
                        int line = innerUser.unit_info[j].line;

                        for (int k = 0; k < innerUser.unit_info[j].line_unit.Count; k++)
                        {
                            UnitObject unitObject = CreateUnit(innerUser.unit_info[j].line_unit[k].unit_index, innerUser.unit_info[j].line_unit[k].unit_uuid, camp, line);
                            SingletonMonoBehaviour<UnitManager>.Instance.unitLineCount[camp][line]++;

                            for (int l = 0; l < innerUser.unit_info[j].line_unit[k].unit_buff.Count; l++)
                            {
                                // Only each stored buff's command and sender are used; they are
                                // reapplied through ApplySpecialStatus.
                                unitObject.ApplySpecialStatus((eSpellCommand)innerUser.unit_info[j].line_unit[k].unit_buff[l].command, innerUser.unit_info[j].line_unit[k].unit_buff[l].sender, true);
                            }
                        }
                    }
                }



                // 히스토리
                for (int i = 0; i < protoPacket.proto_game_info_res.history.Count; i++)
                {
                    // History entries are split by camp_array_index. A value equal to the local
                    // playerArrayIndex goes to Camp1, and anything else to Camp2.
                    if ((int)StaticVariable.playerArrayIndex == protoPacket.proto_game_info_res.history[i].camp_array_index)
                    {
                        SingletonMonoBehaviour<CardManager>.Instance.WriteHistory(protoPacket.proto_game_info_res.history[i].card_index, eCamp.Camp1);
                    }
                    else
                    {
                        SingletonMonoBehaviour<CardManager>.Instance.WriteHistory(protoPacket.proto_game_info_res.history[i].card_index, eCamp.Camp2);
                    }
                }

                // 턴 정보 처리
                if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(protoPacket.proto_game_info_res.current_turn_user_uuid))
                {
                    Singleton<TurnManager>.Instance.MyTurn = true;
                }
                else
                {
                    Singleton<TurnManager>.Instance.MyTurn = false;
                }

                Singleton<TurnManager>.Instance.SetTurnCount(protoPacket.proto_game_info_res.turn_count);

                // The snapshot's packet_seq becomes NetworkInGame's current message sequence, and
                // that same value is passed to RequestDifferentialPacket.
                Singleton<NetworkInGame>.Instance.messageSeq = protoPacket.proto_game_info_res.packet_seq;
                Singleton<NetworkInGame>.Instance.RequestDifferentialPacket(Singleton<NetworkInGame>.Instance.messageSeq);

                // These UI checks run last, once the hands, units and turn state they read are in
                // place.
                SingletonMonoBehaviour<CardManager>.Instance.BorderUpdate();
                SingletonMonoBehaviour<InputManager>.Instance.CheckCardDrawButton();
                SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp1).CheckAbilityButton();
                Singleton<TurnManager>.Instance.CheckTurnEndButton();
                break;
        }
    }

    /// <summary>
    /// Builds one hand card from its table entry. MakeDeckCardInfo creates the spell object for the
    /// camp and uuid. The card is then parented under that camp's hand pivot, added to activeCard
    /// and activeCardCount, and initialized with the spell object. Finally it is set to scale 1
    /// with its description and border off, and its face is redrawn.
    /// </summary>
    private CardObject CreateCard(string cardIndex, string guid, int camp)
    {
        CardTable.CardTuple cardTuple = Singleton<TableManager>.Instance.cardTable[cardIndex];
        SpellObject spellObject = SingletonMonoBehaviour<CardManager>.Instance.MakeDeckCardInfo(cardTuple, Singleton<CampController>.Instance.campObjects[camp], guid);
        CardObject card = SingletonMonoBehaviour<CardManager>.Instance.CreateCard(cardTuple);

        // Passing false keeps the card's local transform relative to the hand pivot.
        card.transform.SetParent(SingletonMonoBehaviour<InputManager>.Instance.handObjects[camp].cardPivot.transform, false);
        SingletonMonoBehaviour<CardManager>.Instance.activeCard[camp].Add(card);
        SingletonMonoBehaviour<CardManager>.Instance.activeCardCount[camp]++;

        card.Initialize(spellObject);
        card.spellObject.InitSpell(card);
        card.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        card.DescriptionActivation(false);
        card.DisableBorder();
        card.cardFaceControl.Update();

        return card;
    }

    /// <summary>
    /// Builds one board unit with the table's base attack and HP. The current size of unitLineInfo
    /// for this camp and line is read before creation and passed in with the line; for example, it
    /// is 0 for the first unit placed on an empty line.
    /// </summary>
    private UnitObject CreateUnit(string unitIndex, string guid, int camp, int line)
    {
        CardTable.CardTuple cardTuple = Singleton<TableManager>.Instance.cardTable[unitIndex];
        SpellObject spellObject = SingletonMonoBehaviour<CardManager>.Instance.MakeDeckCardInfo(cardTuple, Singleton<CampController>.Instance.campObjects[camp], guid);

        UnitObject unitObject = SingletonMonoBehaviour<UnitManager>.Instance.CreateUnit(unitIndex, guid, (eCamp)camp, cardTuple.at, cardTuple.hp, spellObject, cardTuple, SingletonMonoBehaviour<UnitManager>.Instance.unitLineInfo[camp][line].Count, line, false, false, false);

        // 블러를 먹은 상태로 보이는 문제 때문에 숨겼다 켰다 함
        ExObject.SetActive(unitObject.hudObject.gameObject, true);
        ExObject.SetActive(unitObject.gameObject, false);
        ExObject.SetActive(unitObject.gameObject, true);

        return unitObject;
    }
}
