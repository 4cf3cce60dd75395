/*
 * Runs the turn cycle and the end-turn button. Offline, StartGame sets the camp count and first
 * camp, and each EndTurn runs end-of-turn cleanup and triggers, then StartTurn advances the
 * counter and picks the next camp from it. Online, the button sends a turn-end request to the room
 * server, and StartTurn(string) switches the button state depending on whether the given UUID
 * belongs to the local user. SetButtonObject must run before the MyTurn setter, CheckTurnEndButton
 * or CheckTurnButton, because they use the UI references it caches. During the local user's turn
 * in certain battle types, an idle timer sends a hero message packet every 30 seconds.
 */
using ProtoBufInGame_Hero;
using ProtoBufInGame_Turn;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

//턴을 컨트롤하는 매니져 입니다.
public class TurnManager : Singleton<TurnManager>
{
    /// <summary>
    /// Reset by StartGame, increased by both StartTurn overloads and overwritten by SetTurnCount.
    /// </summary>
    public int turnCount = 0; //현재 턴이 몇번째 인가?
    /// <summary>
    /// Divisor in StartTurn(), so it must be set to a nonzero value by StartGame before the first
    /// offline turn.
    /// </summary>
    int campCount;
    eCamp firstCamp;
    eCamp currentCamp;

    /// <summary>
    /// Nothing in this class reassigns these two fields, so GetOpposingTeamActiveCamp always
    /// returns these initial values.
    /// </summary>
    eCamp activeCampInTeam1 = eCamp.Camp1; //1번진영 활성 진영
    eCamp activeCampInTeam2 = eCamp.Camp2; //2번진영 활성 진영

    //턴 버튼 UI 오브젝트
    GameObject buttonBorder;    //버튼 테두리 UI 오브젝트
    /// <summary>
    /// Index 0 is shown during my turn and index 1 otherwise; the MyTurn setter keeps them mutually
    /// exclusive.
    /// </summary>
    GameObject[] buttonImageObject = new GameObject[2];
    GameObject effectTurnEnd;   //턴 버튼 누를시 나올 이펙트

    //턴 버튼, 및 턴 버튼 텍스트 오브젝트
    private GameObject turnButtonObject;
    TextBinder textTurnButton;   //턴 버튼 텍스트 컴포넌트
    public bool myTurn = false;  //나의 턴인가?
    /// <summary>
    /// The MyTurn setter sets this when the turn becomes mine but never clears it.
    /// </summary>
    public bool realTurn = false;   //실제 나의 턴인가(객관전은 상대방이 턴일때 나의턴으로 보임)
    public DateTime startTime;   //턴 카운트 시작 시점

    public bool MyTurn
    {
        get
        {
            return myTurn;
        }
        // Swaps the two button images and the localized label, so textTurnButton and
        // buttonImageObject must already be cached.
        set
        {
            myTurn = value;
            ExObject.SetActive(buttonImageObject[0], myTurn);
            ExObject.SetActive(buttonImageObject[1], !myTurn);

            if (myTurn)
            {
                textTurnButton.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "text_4");
                realTurn = true;
            }
            else
            {
                textTurnButton.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "text_5");
            }
        }
    }

    Button buttonTurnEnd;       //버튼 컴포넌트
    public Action GameEnd;      //턴 한계로 인한 게임 종료

    /// <summary>
    /// Looks up the button parts by child name and attaches the pooled effect with
    /// worldPositionStays false, so it keeps its local placement. It also moves the effect to the
    /// UI layer and hides both the border and the effect until they are needed.
    /// </summary>
    public void SetButtonObject(GameObject buttonObject)
    {
        turnButtonObject = buttonObject;
        textTurnButton = TextBinder.FindObjectByName(turnButtonObject, "Text_Current_Turn");
        textTurnButton.text = string.Empty;
        GameObject buttonTurnEndObject = turnButtonObject.FindChild("Button_TurnEnd");
        buttonImageObject[0] = buttonTurnEndObject.FindChild("Image_Turn_0");
        buttonImageObject[1] = buttonTurnEndObject.FindChild("Image_Turn_1");
        buttonBorder = buttonTurnEndObject.FindChild("Image_Turn_Border");
        ExObject.SetActive(buttonBorder, false);
        effectTurnEnd = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.UI, "eff_05_0005");
        effectTurnEnd.transform.SetParent(buttonTurnEndObject.transform, false);
        ExObject.SetActive(effectTurnEnd, false);
        ExObject.SetLayer(effectTurnEnd, LayerMask.NameToLayer("UI"));
        buttonTurnEnd = buttonTurnEndObject.GetComponent<Button>();
        // The listener passes nulls because OnTurnEndButton never reads its arguments.
        buttonTurnEnd.onClick.AddListener(() =>
        {
            OnTurnEndButton(null, null);
        });

        GameEnd = SingletonMonoBehaviour<ArenaDirectingManager>.Instance.GameEnd;
    }

    /// <summary>
    /// Offline setup that must come before StartTurn(). With turnCount at 0, the first StartTurn
    /// computes the camp after firstCamp.
    /// </summary>
    public void StartGame(int campCount, eCamp firstCamp)
    {
        this.campCount = campCount;
        this.turnCount = 0;
        this.firstCamp= this.currentCamp = firstCamp;
    }

    /// <summary>
    /// Cleanup and the a0202/a0204 triggers run while currentCamp is still the camp whose turn is
    /// ending. StartTurn only advances it afterwards.
    /// </summary>
    public void EndTurn()
    {
        SingletonMonoBehaviour<CharacterManager>.Instance.ReleaseOneOff();
        SingletonMonoBehaviour<CharacterManager>.Instance.CleanAttackCount();
        Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0202, 0, currentCamp);
        Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0204, 0, currentCamp);
        StartTurn();
    }
    public void StartTurn()
    {
        turnCount++;
        // For example, with campCount 2 and a firstCamp whose underlying value is 0, turn 1 gives
        // 1 % 2 = 1 and turn 2 gives 0, so the camps alternate.
        currentCamp = (eCamp)((turnCount + (int)firstCamp) % campCount);

        // GetCurrentTeam reads the camp just computed, so the units of the team whose turn is
        // starting are woken.
        SingletonMonoBehaviour<UnitManager>.Instance.WakeUnit(GetCurrentTeam());
        Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0201, 0, currentCamp);
        Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0203, 0, currentCamp);
        SingletonMonoBehaviour<InputManager>.Instance.GetCard(currentCamp);
    }

    /// <summary>
    /// Network overload that leaves currentCamp untouched. It only decides whether the turn belongs
    /// to the local user, whose camp is treated as Camp1 here.
    /// </summary>
    public void StartTurn(string userGameUUID)
    {
        turnCount++;
        SingletonMonoBehaviour<InputManager>.Instance.HideArrowIndicate();
        if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(userGameUUID))
        {
            SingletonMonoBehaviour<ArenaUIMain>.Instance.ShowMyTurn(0);
            Singleton<CampController>.Instance.GetUserCamp(eCamp.Camp1).drawCardCount = 0;
            MyTurn = true;
            realTurn = true;
            // Called after MyTurn is set, because the idle timer only starts while myTurn is true.
            CheckUserLongTime();
        }
        else
        {
            SingletonMonoBehaviour<ArenaUIMain>.Instance.ShowMyTurn(1);
            MyTurn = false;
            // Stops any pending idle timer once the turn passes to the opponent.
            CancelUserLongTime();
        }

        Singleton<NetworkInGame_Gesture>.Instance.AllCancel();
        SingletonMonoBehaviour<InputManager>.Instance.SetArrowIndicateColor();
    }

    /// <summary>
    /// Keeps the counter and the arena UI display in step.
    /// </summary>
    public void SetTurnCount(int turnCount)
    {
        this.turnCount = turnCount;
        SingletonMonoBehaviour<ArenaUIMain>.Instance.SetTurnCount(this.turnCount);
    }

    public int GetCurrentTurn()
    {
        return turnCount;
    }

    public eTeam GetCurrentTeam()
    {
        return currentCamp.GetTeam();
    }
    public eCamp GetCurrentCamp()
    {
        return currentCamp;
    }

    /// <summary>
    /// Ignored while card input is locked. Online, the press counts only on my turn and is queued
    /// through SequenceManager instead of sent at once. Offline, it ends the turn immediately.
    /// </summary>
    void OnTurnEndButton(GameObject go, PointerEventData argEventData)
    {
        if (SingletonMonoBehaviour<InputManager>.Instance.InputCardLock)
            return;

        if (StaticVariable.isNet)
        {

            if (myTurn)
            {
                ExCoroutine.Instance.StartCoroutine(CoroutineDisableEffect());
                SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessage(TurnEndPushed, 0f), 0);
            }
        }
        else
        {
            ExCoroutine.Instance.StartCoroutine(CoroutineDisableEffect());
            TurnEndPushed();
        }
    }

    /// <summary>
    /// Shows the button effect for one second, then hides it again.
    /// </summary>
    IEnumerator CoroutineDisableEffect()
    {
        ExObject.SetActive(effectTurnEnd, true);
        yield return new WaitForSeconds(1.0f);
        ExObject.SetActive(effectTurnEnd, false);
    }

    /// <summary>
    /// The online path only sends the request and changes no local turn state. Offline, the turn
    /// ends right away.
    /// </summary>
    public void TurnEndPushed()
    {
        if (StaticVariable.isNet)
        {
            ProtoBufInGame_Turn.ProtoInGame_Turn proto = new ProtoBufInGame_Turn.ProtoInGame_Turn();
            proto.packet_index = (int)ProtoBufInGame_Turn.ProtoInGame_Turn.EnumPacketIndex.eTurn_End;
            proto.proto_turn_end_req = new ProtoBufInGame_Turn.ProtoInGame_Turn.ProtoTurnEnd_Req();
            proto.proto_turn_end_req.trun = 1;
            proto.proto_turn_end_req.is_turn_expired = 0;

            FreeNet.CPacket sendPacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Turn, proto);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, sendPacket);
        }
        else
        {
            EndTurn();
        }
    }

    /// <summary>
    /// 해당 진영의 상대 팀의 현재 활성 진영을 반환
    /// </summary>
    public eCamp GetOpposingTeamActiveCamp(eCamp camp)
    {
        // Any camp whose team is not Team1 gets Team1's active camp.
        if (camp.GetTeam() == eTeam.Team1)
        {
            return activeCampInTeam2;
        }
        else
        {
            return activeCampInTeam1;
        }
    }


    /// <summary>
    /// 해당 진영의 상대 진영을 반환
    /// </summary>
    public CampObject GetOpposingCamp(eCamp camp)
    {
        // Indexes campObjects by the Code of the opposing active camp. The `as` cast yields null
        // if that entry is not a CampObject.
        return Singleton<CampController>.Instance.campObjects[GetOpposingTeamActiveCamp(camp).Code()] as CampObject;
    }

    public bool CheckTurnButton()
    {
        // True only while CheckTurnEndButton has lit the border.
        return buttonBorder.activeInHierarchy;
    }

    /// <summary>
    /// Lights the border only on my turn when no unit can attack, no card is usable, no draw is
    /// pending and the hero ability is unavailable. Each query runs only if the previous one
    /// passed.
    /// </summary>
    public void CheckTurnEndButton()
    {
        if (this.myTurn)
        {
            bool check = true;
            if (check)
            {
                check = !SingletonMonoBehaviour<UnitManager>.Instance.isAvailableAttack(eCamp.Camp1.Code());
            }
            if (check)
            {
                check = !SingletonMonoBehaviour<CardManager>.Instance.IsAvailable(eCamp.Camp1.Code());
            }
            if (check)
            {
                check = !SingletonMonoBehaviour<InputManager>.Instance.CheckDrawCard();
            }
            if (check)
            {
                check = !SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp1).CheckAbility();
            }
            ExObject.SetActive(buttonBorder, check);
        }
        else
        {
            ExObject.SetActive(buttonBorder, false);
        }
    }

    /// <summary>
    /// Applies only to the listed battle types, and never in replay or observer mode. It cancels
    /// first, so at most one timer handle is kept.
    /// </summary>
    public void CheckUserLongTime()
    {
        switch (StaticVariable.playMode)
        {
            case ProtoCommon.EnumBattleType.eUnrankedMatch:
            case ProtoCommon.EnumBattleType.eRankedMatch:
            case ProtoCommon.EnumBattleType.eUnrankedMatch_AI:
            case ProtoCommon.EnumBattleType.eRankedMatch_AI:
            case ProtoCommon.EnumBattleType.eFriendlyMatch:
                {
                    if (!StaticVariable.isReplay && !StaticVariable.isObserve)
                    {
                        CancelUserLongTime();

                        if (myTurn && !StaticVariable.isEndGame)
                        {
                            coroutineUserLongTime = ExCoroutine.Instance.StartCoroutine(CoroutineUserLongTime());
                        }
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Handle of the running idle timer, or null when none is running.
    /// </summary>
    Coroutine coroutineUserLongTime = null;
    private void CancelUserLongTime()
    {
        if (coroutineUserLongTime != null)
        {
            ExCoroutine.Instance.StopCoroutine(coroutineUserLongTime);
        }
        coroutineUserLongTime = null;
    }

    IEnumerator CoroutineUserLongTime()
    {
        // Thirty one-second waits, so about 30 seconds pass before the check below.
        for (int i = 0; i < 30; i++)
        {
            yield return new WaitForSeconds(1);
        }

        // Rechecked because the game may have ended or the turn changed during the wait.
        if (myTurn && !StaticVariable.isEndGame)
        {
            ProtoInGame_Hero proto = new ProtoInGame_Hero();
            proto.packet_index = (int)ProtoInGame_Hero.EnumPacketIndex.eHero_Message;
            proto.proto_hero_message_req = new ProtoInGame_Hero.ProtoHeroMessage_Req();
            proto.proto_hero_message_req.message_index = 50;
            FreeNet.CPacket sendPacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Hero, proto);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, sendPacket);

            // Cleared first so CheckUserLongTime does not stop this coroutine, then a new
            // 30-second timer starts while it is still my turn.
            coroutineUserLongTime = null;
            CheckUserLongTime();
        }
    }
}
