using System;
using System.Collections.Generic;
using UnityEngine;

public class SpellExtention
{
    public SpellObject _ownSpellObject { get; set; } // 주인 개체.
    public SpellTable.SpellTuple _entity { get; set; } // 스킬 정보.

    public void CollectTarget (SpellObject characterObject, List<List<SpellObject>> wholeTarget, out List<SpellObject> targetObjects)
    {
        Singleton<SpellManager>.Instance.CollectTarget(_entity, _ownSpellObject, characterObject, wholeTarget, out targetObjects);
    }

    public bool CheckTrigger (eSpellTrigger trigger, object param1, eCamp paramCamp)
    {
        return Singleton<SpellManager>.Instance.CheckTrigger(_entity, _ownSpellObject, trigger, param1, paramCamp);
    }

    public bool CheckCondition ()
    {
        return Singleton<SpellManager>.Instance.CheckCondition(_entity, _ownSpellObject);
    }

    public void Restore(SpellObject targetObject)
    {
    }

    public void ApplySpell(SpellObject ownSpellObject, string sender ,SpellTable.SpellTuple entity, SpellObject targetObject, List<string> param, bool isLocal)
    {
        if (entity.targetType != eSpellTargetType.None && targetObject == null)
            return;

        if (ownSpellObject == null || (ownSpellObject.own == null))
            return;

		//죽은 유닛은 스킬을 실행할 수 없도록..
		if (ownSpellObject.own is UnitObject && (ownSpellObject.own as UnitObject).isDie)
			return;

		eSpellCommand command = entity.command;
        switch (command)
        {
            // c0101 대상의 공격력과 체력 변경(인자 2개)
            case eSpellCommand.c0101:
                if (targetObject != null && targetObject.own is UnitObject)
                {
                    int tempOutMinusAT = int.Parse(entity.commandParam1);
                    int tempOutMinusHP = int.Parse(entity.commandParam2);

                    if (entity.trigger == eSpellTrigger.a0002)
                    {
                        (targetObject.own as UnitObject).buffAT += tempOutMinusAT;
                        (targetObject.own as UnitObject).buffHP += tempOutMinusHP;
                    }
                    else
                    {
                        (targetObject.own as UnitObject).IncreaseAT(tempOutMinusAT);
                        (targetObject.own as UnitObject).IncreaseHP(tempOutMinusHP);
						if(tempOutMinusAT != 0)
							(targetObject.own as UnitObject).hudObject.hudTweenPlayer.PlayTween(1);
						if(tempOutMinusHP != 0)
							(targetObject.own as UnitObject).hudObject.hudTweenPlayer.PlayTween(2);



					}
                        
                }
                break;
            // c0102 대상의 공격력 변경(인자 1개)
            case eSpellCommand.c0102:
                if (targetObject != null && targetObject.own is UnitObject)
                {
                    int tempOutMinus = int.Parse(entity.commandParam1);
                        
                    if (entity.trigger == eSpellTrigger.a0002)
                    {
                        (targetObject.own as UnitObject).buffAT += tempOutMinus;
                    }
                    else
                    {
                        (targetObject.own as UnitObject).IncreaseAT(tempOutMinus);

						if (tempOutMinus != 0)
							(targetObject.own as UnitObject).hudObject.hudTweenPlayer.PlayTween(1);
					}
                }
                break;

            // c0103 대상의 체력 변경(인자 1개)
            case eSpellCommand.c0103:
                if (targetObject != null && targetObject.own is UnitObject)
                {
                    int tempOutMinus = int.Parse(entity.commandParam1);

                    if (entity.trigger == eSpellTrigger.a0002)
                    {
                        (targetObject.own as UnitObject).buffHP += tempOutMinus;
                    }
                    else
                    {
                        (targetObject.own as UnitObject).IncreaseHP(tempOutMinus);
						if (tempOutMinus != 0)
							(targetObject.own as UnitObject).hudObject.hudTweenPlayer.PlayTween(2);
					}
                }
                break;
            // c0106 대상의 공격력 값을 변경(인자 1개)
            case eSpellCommand.c0106:
                if (targetObject != null && targetObject.own is UnitObject)
                {
                    int tempOut = int.Parse(entity.commandParam1);
                    (targetObject.own as UnitObject).ResetAT(tempOut);
                }
                break;

            // c0107 대상의 체력 값을 변경(인자 1개)
            case eSpellCommand.c0107:
                if (targetObject != null && targetObject.own is UnitObject)
                {
                    int tempOut = int.Parse(param[0]);
                    (targetObject.own as UnitObject).ResetHP(tempOut);
                }
                break;

            // c0111 대상의 이번 턴 공격력을 증가시킨다. (인자 1개)
            case eSpellCommand.c0111:
                if (targetObject != null && targetObject.own is UnitObject)
                {
                    int tempOutMinus = int.Parse(entity.commandParam1);
                    (targetObject.own as CharacterObject).onlyOneTurnAT += tempOutMinus;
                    (targetObject.own as CharacterObject).CurAT += tempOutMinus;
					if (tempOutMinus != 0)
						(targetObject.own as UnitObject).hudObject.hudTweenPlayer.PlayTween( 1 );
				}
                break;

            // c0201 체력을 감소시킨다. (본인의 공격력에 의해 데미지 측정)
            case eSpellCommand.c0201:
                if (targetObject != null)
                {
                    ownSpellObject.damage = int.Parse(param[0]);
                    if (isLocal)
                        ownSpellObject.damage = -ownSpellObject.damage;

                    (targetObject.own as CharacterObject).CalcHP(ownSpellObject.damage ,int.Parse(param[1]));
                }
                break;
            // c0202 체력을 감소시킨다. (인자1(최소값) ~ 인자2(최대값) 사이의 랜덤값으로)
            case eSpellCommand.c0202:
                if (targetObject != null)
                {
                    ownSpellObject.damage = int.Parse(param[0]);

                    if (isLocal)
                    {
                        ownSpellObject.damage = ExRandom.Range(int.Parse(param[0]), int.Parse(param[1]) + 1);
                        ownSpellObject.damage = -ownSpellObject.damage;
                    }

                        (targetObject.own as CharacterObject).CalcHP(ownSpellObject.damage, int.Parse(param[1]));
                }
                    break;
            // c0214 공격받은 유닛에게 받은 공격력만큼 데미지를 입히고 유닛을 파괴
            case eSpellCommand.c0214:
                if (targetObject != null && targetObject.own is UnitObject)
                {
                    ownSpellObject.damage = (targetObject.own as UnitObject).CurAT;
                    (targetObject.own as UnitObject).ResetHP(0);
                }
                break;
            // c0216 소멸하고 공격력과 체력만큼 본인을 강화합니다.
            case eSpellCommand.c0216:
                if (targetObject != null && targetObject.own is UnitObject)
                {                      
                    (ownSpellObject.own as UnitObject).IncreaseAT((targetObject.own as UnitObject).CurAT);
                    (ownSpellObject.own as UnitObject).IncreaseHP((targetObject.own as UnitObject).CurHP);                  
                    (targetObject.own as UnitObject).ResetHP(0);
                }
                break;
            // c0217 본인이 지정한 대상에게 공격 1(과) 메시지!하나는 타입이고 하나는 실질적인 값이어야 한다.
            case eSpellCommand.c0217:
                ownSpellObject.damage = int.Parse(param[0]);

                int damage;
                if (isLocal) 
                {
                    ownSpellObject.damage = -ownSpellObject.damage;
                    damage = ownSpellObject.damage;
                }
                else
                {
                    damage = int.Parse(param[1]);
                }

                (targetObject.own as CharacterObject).CalcHP(ownSpellObject.damage, damage);
                break;

            case eSpellCommand.c0218:
                break;

                // c0301 사령부는 강력한 마법력을 지니고 있습니다 + 인자1(마법력 증가).
            case eSpellCommand.c0301:
                targetObject.own.teamMagicPower += int.Parse(entity.commandParam1);
                break;

            // c0307 대상의 체력이 목표치를 넘기면 우승특수 효과 부여
            case eSpellCommand.c0307:
                if (targetObject != null)
                {
                    (targetObject.own as CharacterObject).CalcHP(int.Parse(param[0]), int.Parse(param[1]), false);
                }
                break;

            // c0308 대상의 체력이 목표치 아니면 특수 효과 부여
            case eSpellCommand.c0308:
                if (targetObject != null)
                {
                    (targetObject.own as CharacterObject).CalcHP(int.Parse(param[0]), int.Parse(param[1]), false);
                }
                break;

            // c0312 대상의 공격력과 체력을 입력된 수치로 변경(턴 강제 종료)
            case eSpellCommand.c0312:
                if (targetObject != null && targetObject.own is UnitObject)
                {
                    if (targetObject.own is UnitObject)
                    {
                        (targetObject.own as UnitObject).ResetSpell(int.Parse(param[0]), int.Parse(param[1]), int.Parse(param[2]));
                    }
                }
                break;

            // c0313 대상의 소유자를 변경한다.
            case eSpellCommand.c0313:
                if (targetObject != null && targetObject.own is UnitObject)
                {
                    int targetPositionX = -1;
                    int targetPositionY = -1;
                    if (isLocal)
                    {
                        SingletonMonoBehaviour<UnitManager>.Instance.GetEmptyPosition(ownSpellObject.own.userCamp.camp, out targetPositionX, out targetPositionY);
                    }
                    else
                    {
                        targetPositionX = int.Parse(param[0]);
                        targetPositionY = int.Parse(param[1]);
                    }
                    (targetObject.own as UnitObject).ChangeTeam(ownSpellObject.own.userCamp.camp, targetPositionX, targetPositionY);
                }
                break;

            // c0314 대상을 주어진 카드로 변경한다.
            case eSpellCommand.c0314:
                if (targetObject != null && targetObject.own is UnitObject)
                {
                    if (isLocal)
                    {
                        SingletonMonoBehaviour<UnitManager>.Instance.ChangeUnit((targetObject.own as UnitObject), targetObject.guid.ToString(), entity.commandParam1, null);
                    }
                    else
                    {
                        SingletonMonoBehaviour<UnitManager>.Instance.ChangeUnit((targetObject.own as UnitObject), param[0], param[1], null);
                    }                        
                }
                break;

            // 상세 특수효과는 UnitObject의 ApplySpecialStatus 함수를 참고하면 됨
            // c0303	불사	이 유닛은 대상의 스펠로 인해 파괴되지 않는다.
            // c0304	행동불가	이 유닛은 공격할 수 없고 스킬을 사용할 수 없습니다.(노면삭제)
            // c0305 	바뀐팀에서 강화	이 유닛이 팀을 바꿀 경우 강화한다.
            // c0310	관통	이 유닛이 공격할 경우 후방 유닛도 자신의 공격력만큼 데미지를 입는다.
            // c0320	돌진	이 유닛은 소환턴에도 공격할 수 있다.
            // c0321	광역	이 유닛은 데미지를 가한다면(공격력>0) 공격시 주변 모든 대상에게 데미지를 가한다.
            // c0322	팀킬	이 유닛의 스펠에 의한 데미지는 유닛(진영상관없이)에만 유효하다
            // c0324	면역	이 유닛은 대상의 스킬로부터 피해를 받지 않는다
            // c0335	가시	이 유닛이 공격받았을 경우 공격한 아군 혹은 공격한 적에게 새 메시지.
            // c0340	마법물질	이 유닛의 공격은 a9999에 등록되어있는 스킬참조
            // c0341	정화된 불	이 유닛의 공격은 유닛의 공격을 정화시키는 권능을 가진다. 이미 a9999의 권능을 가졌을 경우 그대로 유지
            // c0342	물질화	이 유닛의 a9999의 권능을 찾는다. 만약 찾았다면 이는 d0000권능의 무조건 시동어가 0217인 스킬로 대체된다.
            // c0343	에틸렌	이 유닛의 마법력은 30이 된다. 이를 취소할 시 원래의 마법력으로 돌아간다.(유닛 고유특성)
            // c0344	로사 회피	이 유닛은 로사(로사는 a0102 a0103에 따른다)의 스킬로부터 피해를 받지 않는다.
            // c0345	액체 회피	이 유닛은 위치와 상관없이 a9999로부터 피해를 받는 모든 피해를 받지 않는다.
            // c0346 	수속성 유닛	이 유닛은 수속성이다.
            // c0347 	진영 넘김	이 유닛은 소환 후(입력턴 포함) 115카드로 변경된다. 그로 인한 추가 효과는 존재하지 않는다.(다른 팀에 웹 카드 소환보험 효과)
            // c0349 	면역	이 유닛은 스킬이 있으면 스킬로 인한 모든 피해를 받지 않는다(No SP/Lava는 해당 무).
            // c0350 	면역	이 유닛은 면역이다(No SP/Lava는 해당 무).
            // c0351	훼방	이 유닛은 파괴될 시 어떠한 사건도 일어나지 않는다. 대신 적 유닛 중 하나를 무작위로 공격력, 체력을 2 감소시킨다.

            case eSpellCommand.c0303:
            case eSpellCommand.c0304:
            case eSpellCommand.c0305:
            case eSpellCommand.c0310:
            case eSpellCommand.c0320:
            case eSpellCommand.c0321:
            case eSpellCommand.c0322:
            case eSpellCommand.c0324:
            case eSpellCommand.c0335:
            case eSpellCommand.c0340:
            case eSpellCommand.c0341:
            case eSpellCommand.c0342:
            case eSpellCommand.c0343:
            case eSpellCommand.c0344:
            case eSpellCommand.c0345:
            case eSpellCommand.c0346:
            case eSpellCommand.c0347:
            case eSpellCommand.c0349:
            case eSpellCommand.c0350:
            case eSpellCommand.c0351:
            case eSpellCommand.c0352:
            case eSpellCommand.c0353:
            case eSpellCommand.c0354:            
                if (targetObject != null && targetObject.own is UnitObject)
                {
					(targetObject.own as UnitObject).ApplySpecialStatus(entity.command, sender, true);
                }
                break;              

            // c0327 웹 소환 카드의 다른 뷰의 생정, 망정, 니탄, 흐물을 소환한다면 재앙, 동결, 운무, 뿌연 진흙을 부여한다.
            case eSpellCommand.c0327:
                if (targetObject != null && targetObject.own is UnitObject)
                {
                    SingletonMonoBehaviour<UnitManager>.Instance.ChangeUnit(
                        (ownSpellObject.own as UnitObject), 
                        ownSpellObject.guid.ToString(), 
                        targetObject.own.identity ,
                        (targetObject.own as UnitObject));
                }
                break;
                

            // c0348 / c0355 강제 사격, 마법 사격
            case eSpellCommand.c0348:
            case eSpellCommand.c0355:
                if (targetObject != null && targetObject.own is UnitObject)
                {
                    (targetObject.own as UnitObject).PrepareAttack();
                }
                break;

            // c0601 본인의 카드 뽑기
            case eSpellCommand.c0601:
                for(int repeatNum = 0; repeatNum < int.Parse(entity.commandParam1); repeatNum++)
                    SingletonMonoBehaviour<InputManager>.Instance.GetCard(
                        ownSpellObject.own.userCamp.camp
                        );
                break;           

            // c0606 본인이 아닌 유닛중 하나를 공격할 수 있습니다.(단, 대상은 반드시 본인의 팀이여야 한다. (노면삭제)
            case eSpellCommand.c0606:
                if(isLocal)
                {
                }
                break;

            // c0608 상대방은 행동불가 상태가 된다.(노면삭제)
            case eSpellCommand.c0608:
                break;

            // c0609 상대방의 카드 뽑기
            case eSpellCommand.c0609:
                if (isLocal)
                {
                    for (int repeatNum = 0; repeatNum < int.Parse(entity.commandParam1); repeatNum++)
                        SingletonMonoBehaviour<InputManager>.Instance.GetCard(                       
                        Singleton<TurnManager>.Instance.GetOpposingTeamActiveCamp(ownSpellObject.own.userCamp.camp)
                        );
                }
                break;

            // c0705 대상의 소모 엘릭서를 감소시킨다.(인자 1개)
            case eSpellCommand.c0705:
                if (targetObject.own is CardObject)
                {
                    int tempOutMinus;
                    if (isLocal)
                    {
                        tempOutMinus = int.Parse(entity.commandParam1);
                    }
                    else
                    {
                        tempOutMinus = int.Parse(param[0]);
                    }

                    if(entity.trigger == eSpellTrigger.a0002)
                        (targetObject.own as CardObject).buffCost -= tempOutMinus;
                    else
                        (targetObject.own as CardObject).cost -= tempOutMinus;
                }
                break;

            // c0801 해당 유닛의 이름에 해당하는 유닛을 소환한다.
            case eSpellCommand.c0801:
                if (isLocal)
                {
                    CardTable.CardTuple cardTuple = SingletonMonoBehaviour<CardManager>.Instance.GetCardTuple(entity.commandParam1);

                        
                    int posX = -1;
                    int posY = -1;

                    if (entity.trigger == eSpellTrigger.a0102)
                    {
                        posX = SingletonMonoBehaviour<UnitManager>.Instance.unitPositionInfo[ownSpellObject.guid][0];
                        posY = SingletonMonoBehaviour<UnitManager>.Instance.unitPositionInfo[ownSpellObject.guid][1];
                    }

                    for (int summon = 0; summon < int.Parse(entity.commandParam2); summon++)
                        SingletonMonoBehaviour<UnitManager>.Instance.SummonUnit(cardTuple.cardIndex, ownSpellObject.own.userCamp.camp, true, false, posX, posY);
                }
                break;

            // c0802 해당 유닛의 이름에 해당하는 유닛을 소환한다. (상대 팀)
            case eSpellCommand.c0802:
                if (isLocal)
                {
                    CardTable.CardTuple cardTuple = SingletonMonoBehaviour<CardManager>.Instance.GetCardTuple(entity.commandParam1);
                    for (int summon = 0; summon < int.Parse(entity.commandParam2); summon++)
                        SingletonMonoBehaviour<UnitManager>.Instance.SummonUnit(cardTuple.cardIndex, Singleton<TurnManager>.Instance.GetOpposingTeamActiveCamp(ownSpellObject.own.userCamp.camp), true, false, -1, -1);
                }
                break;

            // c0803 해당 코스트에 해당하는 카드 중 무작위 카드 하나를 소환한다.
            case eSpellCommand.c0803:
                if (isLocal)
                {
                    for (int summon = 0; summon < int.Parse(entity.commandParam2); summon++)
                    {
                        CardTable.CardTuple cardTuple = SingletonMonoBehaviour<CardManager>.Instance.GetRandomCard(delegate (CardTable.CardTuple candidate)
                        {
                            return candidate.cost == int.Parse(entity.commandParam1) && candidate.type == (int)eCardType.UnitCard;
                        });
                        SingletonMonoBehaviour<UnitManager>.Instance.SummonUnit(cardTuple.cardIndex, ownSpellObject.own.userCamp.camp, true, false, -1, -1);
                    }
                }
                break;

            // c0804 해당 코스트에 해당하는 카드 중 무작위 카드 하나를 소환한다(상대 팀).
            case eSpellCommand.c0804:
                if (isLocal)
                {
                    for (int summon = 0; summon < int.Parse(entity.commandParam2); summon++)
                    {
                        CardTable.CardTuple cardTuple = SingletonMonoBehaviour<CardManager>.Instance.GetRandomCard(delegate (CardTable.CardTuple candidate)
                        {
                            return candidate.cost == int.Parse(entity.commandParam1) && candidate.type == (int)eCardType.UnitCard;
                        });
                        SingletonMonoBehaviour<UnitManager>.Instance.SummonUnit(cardTuple.cardIndex, Singleton<TurnManager>.Instance.GetOpposingTeamActiveCamp(ownSpellObject.own.userCamp.camp), true, false, -1, -1);
                    }
                }
                break;

                // c0806 해당 등급에 해당하는 카드 중 무작위 카드하나를 소환한다.(본인 팀).
                case eSpellCommand.c0806:
                if (isLocal)
                {
                    int posX = -1;
                    int posY = -1;
                    if (entity.trigger == eSpellTrigger.a0102)
                    {
                        posX = SingletonMonoBehaviour<UnitManager>.Instance.unitPositionInfo[ownSpellObject.guid][0];
                        posY = SingletonMonoBehaviour<UnitManager>.Instance.unitPositionInfo[ownSpellObject.guid][1];
                    }

                    for (int summon = 0; summon < int.Parse(entity.commandParam2); summon++)
                    {
                        CardTable.CardTuple cardTuple = SingletonMonoBehaviour<CardManager>.Instance.GetRandomCard(delegate (CardTable.CardTuple candidate)
                        {
                            return candidate.grade >= 5 && candidate.type == (int)eCardType.UnitCard;
                        });
                        SingletonMonoBehaviour<UnitManager>.Instance.SummonUnit(cardTuple.cardIndex, ownSpellObject.own.userCamp.camp, true, false, posX, posY);
                    }
                }
                break;

            // c0808 본인의 지난 턴에 소환했었던 유닛중 무작위로 지정된 숫자만큼 소환합니다.(본인 팀).
            case eSpellCommand.c0808:
                if (isLocal)
                {
                    List<string> loadUnitStrList = SingletonMonoBehaviour<UnitManager>.Instance.GetUnitFromDieList(
                        delegate (UnitManager.InnerDieUnit campareObject)
                        {
                            return campareObject.camp == ownSpellObject.own.userCamp.camp;
                        }, int.Parse(entity.commandParam1));
                    for (int summon = 0; summon < loadUnitStrList.Count; summon++)
                    {
                        SingletonMonoBehaviour<UnitManager>.Instance.SummonUnit(loadUnitStrList[summon], ownSpellObject.own.userCamp.camp, true, true, -1, -1);
                    }
                }
                break;

            // c0809 본인의 지난 턴에 소환했었던 유닛중 무작위로 지정된 숫자만큼 소환합니다.(본인 팀).
            case eSpellCommand.c0809:
                if (isLocal)
                {
                    List<string> loadUnitStrList = SingletonMonoBehaviour<UnitManager>.Instance.GetUnitFromDieList(
                        delegate (UnitManager.InnerDieUnit campareObject)
                        {
                            return campareObject.dieTurn == Singleton<TurnManager>.Instance.GetCurrentTurn() && campareObject.camp == ownSpellObject.own.userCamp.camp;
                        }, int.Parse(entity.commandParam1));
                    for (int summon = 0; summon < loadUnitStrList.Count; summon++)
                    {
                        SingletonMonoBehaviour<UnitManager>.Instance.SummonUnit(loadUnitStrList[summon], ownSpellObject.own.userCamp.camp, true, true, -1, -1);
                    }
                }
                break;

                // c0810 현재 상대 팀의 유닛 수 만큼 해당 카드 유닛 소환(본인 팀)
            case eSpellCommand.c0810:
                if(isLocal)
                {
                    int unitCount = SingletonMonoBehaviour<UnitManager>.Instance.unitList[(int)ExtensionCamp.GetOpposingTeam(ownSpellObject.own.userCamp.camp)].Count;
                    for (int summon = 0; summon < unitCount; summon++)
                    {
                        SingletonMonoBehaviour<UnitManager>.Instance.SummonUnit(entity.commandParam1, ownSpellObject.own.userCamp.camp, true, false, -1, -1);
                    }
                }
                break;

                // c0811 전에 소환되었던 트라이브 종족을 찾아서 글덥 소환한다(본인 팀).
            case eSpellCommand.c0811:
                if(isLocal)
                {
                    List<string> loadUnitStrList = SingletonMonoBehaviour<UnitManager>.Instance.GetUnitFromDieList(
                        delegate (UnitManager.InnerDieUnit campareObject)
                        {
                            return campareObject.entity.tribe == int.Parse(entity.commandParam1) && campareObject.camp == ownSpellObject.own.userCamp.camp;
                        }, int.Parse(entity.commandParam2));
                    for (int summon = 0; summon < loadUnitStrList.Count; summon++)
                    {
                        SingletonMonoBehaviour<UnitManager>.Instance.SummonUnit(loadUnitStrList[summon], ownSpellObject.own.userCamp.camp, true, false, -1, -1);
                    }
                }
                break;

            // c0901 본인 팀의 엘릭서를 높여준다.
            case eSpellCommand.c0901:
                    Singleton<CampController>.Instance.SetElixir(ownSpellObject.own.userCamp.camp, int.Parse(ownSpellObject.spellParam[0]), int.Parse(ownSpellObject.spellParam[1]));
                break;

			// c1001 본인의 스펠포인트를 조정해준다.
			case eSpellCommand.c1001:
				if (!isLocal)
					Singleton<CampController>.Instance.SetSpellPoint(ownSpellObject.own.userCamp.camp, int.Parse(ownSpellObject.spellParam[0]), int.Parse(ownSpellObject.spellParam[1]));
				break;

			// c1002 상대의 스펠포인트를 조정해준다
			case eSpellCommand.c1002:
				if (!isLocal)
					Singleton<CampController>.Instance.SetSpellPoint(Singleton<TurnManager>.Instance.GetOpposingTeamActiveCamp(ownSpellObject.userCamp.camp), int.Parse(ownSpellObject.spellParam[0]), int.Parse(ownSpellObject.spellParam[1]));
				break;

			case eSpellCommand.c1003:
				if (!isLocal)
					Singleton<CampController>.Instance.SetSpellPoint(ownSpellObject.own.userCamp.camp, int.Parse(ownSpellObject.spellParam[0]), int.Parse(ownSpellObject.spellParam[1]));
				break;

			// c1004 상대에게서 노면 스펠포인트를 가져갑니다.
			case eSpellCommand.c1004:
				if (!isLocal)
					Singleton<CampController>.Instance.SetSpellPoint(Singleton<TurnManager>.Instance.GetOpposingTeamActiveCamp(ownSpellObject.userCamp.camp), int.Parse(ownSpellObject.spellParam[0]), int.Parse(ownSpellObject.spellParam[1]));
				break;

			// c1005 체력을 감소시킨다. (본인의 공격력에 의해 데미지 측정) - 마법력으로 추가 데미지 계산
			case eSpellCommand.c1005:
					ownSpellObject.damage = int.Parse(param[0]);
					if (isLocal)
						ownSpellObject.damage = -ownSpellObject.damage;

					(targetObject.own as CharacterObject).CalcHP(ownSpellObject.damage, int.Parse(param[1]));
				break;

			// c1006 체력을 감소시킨다. (인자1(최소값) ~ 인자2(최대값) 사이의 랜덤값으로)  - 마법력으로 추가 데미지 계산
			case eSpellCommand.c1006:
					ownSpellObject.damage = int.Parse(param[0]);

					if (isLocal)
					{
						ownSpellObject.damage = -ownSpellObject.damage;
					}
					(targetObject.own as CharacterObject).CalcHP(ownSpellObject.damage, int.Parse(param[1]));
				break;

			// c1007 전달받은 값으로 대상의 체력을 계산한다.
			case eSpellCommand.c1007:
				(targetObject.own as CharacterObject).CalcHP(int.Parse(param[0]),
															 int.Parse(param[1]));
				break;

			default:
                Debug.LogError("Undefined Command> " + entity.command.ToString());
                break;
        }
    }
}
