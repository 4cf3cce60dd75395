/*
 * Turns card-group messages from the room server into queued presentation steps for putting,
 * getting and drawing cards. MessageProcess ignores headers of other groups. For each known packet
 * index it adds a step to SequenceManager and calls TurnManager.CheckUserLongTime. Each queued
 * step starts a coroutine that calls QueueLock(true) on entry and QueueLock(false) on its last
 * line, with any card reveal held for one second in between. Whether a card is revealed depends on
 * whose uuid the packet carries and on the replay and observe flags.
 */
using System;
using System.Collections;
using UnityEngine;

public class NetworkInGame_Card : Singleton<NetworkInGame_Card>
{
	public void Initialize()
	{
	}

	public void DeInitialize()
	{
	}

	public void MessageProcess(ProtoHeaderPackage.ProtoHeader proto)
	{
		bool matched;
		// matched is false for headers of another packet group, and then nothing here runs.
		var protoCard = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufInGame_Card.ProtoInGame_Card>(proto, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Card, out matched);

		if (matched)
		{
			int packetIndex = protoCard.packet_index;

			switch (packetIndex)
			{
				case (int)ProtoBufInGame_Card.ProtoInGame_Card.EnumPacketIndex.ePut_Card:
					{
                        // During replay playback, an extra two-second delay is added before the
                        // put-card step.
                        if (StaticVariable.isReplay)
                            SingletonMonoBehaviour<SequenceManager>.Instance.AddDelayTime(2f);

                        SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Card.ProtoInGame_Card>((_protoCard) =>
						{
							ExCoroutine.Instance.StartCoroutine(CoroutinePutCard(_protoCard));
						}, protoCard), 0);

						// This lookup happens when the message arrives. CoroutinePutCard deletes
						// the same card only when its queued step runs.
						CardObject cardObject = SingletonMonoBehaviour<CardManager>.Instance.FindCardWithGuid(protoCard.proto_put_card_noti.card_uuid.Trim());
						// A hero spell action is queued only for a Camp1 card whose identity has a
						// heroSpellAction entry with a non-empty name.
						if(cardObject != null && cardObject.userCamp.camp == eCamp.Camp1 && Singleton<TableManager>.Instance.heroSpellAction.ContainsKey(cardObject.identity) && !string.IsNullOrEmpty(Singleton<TableManager>.Instance.heroSpellAction[cardObject.identity].name))
						{
							SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjHeroSpellAction(cardObject.identity), 0);
						}
                        Singleton<TurnManager>.Instance.CheckUserLongTime();
                        break;
					}
				case (int)ProtoBufInGame_Card.ProtoInGame_Card.EnumPacketIndex.eGet_Card:
					{
						SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Card.ProtoInGame_Card>((_protoCard) =>
						{
							ExCoroutine.Instance.StartCoroutine(CoroutineGetCard(_protoCard));
						}, protoCard), 0);
                        Singleton<TurnManager>.Instance.CheckUserLongTime();

                        break;
					}
                case (int)ProtoBufInGame_Card.ProtoInGame_Card.EnumPacketIndex.eDraw_Card:
                    {
                        // DrawCard fits the Action parameter and starts CoroutineDrawCard.
                        SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Card.ProtoInGame_Card>(DrawCard, protoCard), 0);
                        Singleton<TurnManager>.Instance.CheckUserLongTime();
                        break;
                    }
			}
		}
	}

	//드로우 연출
	IEnumerator CoroutineGetCard(ProtoBufInGame_Card.ProtoInGame_Card _protoCard)
	{
		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);
		int camp;
		// CheckUUID decides the owner: a uuid that passes counts as Camp1, and any other counts as
		// Camp2.
		if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(_protoCard.proto_get_card_res.user_game_uuid))
		{
			camp = (int)eCamp.Camp1;
		}
		else
			camp = (int)eCamp.Camp2;

        // Only result 1 updates the draw count, history and display. Any other result just
        // releases the queue lock.
        if (_protoCard.proto_get_card_res.result.result == 1)
        {
            if (camp == (int)eCamp.Camp1)
            {
                Singleton<CampController>.Instance.GetUserCamp(eCamp.Camp1).drawCardCount += 1;
                SingletonMonoBehaviour<InputManager>.Instance.CheckCardDrawButton();
            }

            SingletonMonoBehaviour<CardManager>.Instance.WriteHistory(_protoCard.proto_get_card_res.card_index, (eCamp)camp);
            // The obtained card is shown for the opponent's draw, and for both sides during
            // replay, followed by a one-second pause.
            if (camp == (int)eCamp.Camp2 || StaticVariable.isReplay)
            {
                SingletonMonoBehaviour<CardManager>.Instance.ShowCard(_protoCard.proto_get_card_res.card_index, 0, 0, GameDefine.DRAW_CARD_COST, camp);
                yield return new WaitForSeconds(1.0f);
            }
        }
        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
    }

	IEnumerator CoroutinePutCard(ProtoBufInGame_Card.ProtoInGame_Card _protoCard)
	{
		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);

		CardObject cardObject = SingletonMonoBehaviour<CardManager>.Instance.FindCardWithGuid(_protoCard.proto_put_card_noti.card_uuid.Trim());
		if (cardObject != null)
		{
			HeroObject heroObject = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(cardObject.userCamp.camp);
			// History and deletion use the card's own camp. The local cardObject is still read
			// after DeleteCard for its type and camp.
			SingletonMonoBehaviour<CardManager>.Instance.WriteHistory(cardObject.identity, cardObject.userCamp.camp);

			SingletonMonoBehaviour<CardManager>.Instance.DeleteCard(cardObject);



            if (cardObject.entity.type != (int)eCardType.SpellCard)
            {
                heroObject.PlayAnimation(eHeroAnimation.Ani_02_01.GetStringValue());
            }
        }

		// The reveal runs when the card was found and either the packet's uuid is not the local
		// user's or the game is a replay or observation.
		if (cardObject != null && (!SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(_protoCard.proto_put_card_noti.user_game_uuid) || StaticVariable.isReplay || StaticVariable.isObserve))
		{
			SingletonMonoBehaviour<CardManager>.Instance.ShowCard(_protoCard.proto_put_card_noti.card_index, _protoCard.proto_put_card_noti.at, _protoCard.proto_put_card_noti.hp, 
                _protoCard.proto_put_card_noti.cost, cardObject.userCamp.camp.Code());
			yield return new WaitForSeconds(1.0f);
		}

		// Borders and buttons are refreshed after the delete and the reveal, so they reflect the
		// card having been played.
		SingletonMonoBehaviour<CardManager>.Instance.BorderUpdate();
		SingletonMonoBehaviour<InputManager>.Instance.CheckCardDrawButton();
        SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp1).CheckAbilityButton();

        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
	}

    void DrawCard(ProtoBufInGame_Card.ProtoInGame_Card protoCard)
    {
        ExCoroutine.Instance.StartCoroutine(CoroutineDrawCard(protoCard));
    }

    IEnumerator CoroutineDrawCard(ProtoBufInGame_Card.ProtoInGame_Card protoCard)
    {
        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);
        // A draw by the local user builds the card in the local camp and also refreshes the draw
        // button. Any other draw goes to Camp2.
        if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(protoCard.proto_card_draw_noti.user_game_uuid))
        {
            CardTable.CardTuple entity = Singleton<TableManager>.Instance.cardTable[protoCard.proto_card_draw_noti.card_index];
            SpellObject sorceryObject = SingletonMonoBehaviour<CardManager>.Instance.MakeDeckCardInfo(entity, Singleton<CampController>.Instance.campObjects[CampController.myCamp.Code()], protoCard.proto_card_draw_noti.card_uuid);
            SingletonMonoBehaviour<CardManager>.Instance.AddCardToHand(sorceryObject);
            SingletonMonoBehaviour<CardManager>.Instance.BorderUpdate();
            SingletonMonoBehaviour<InputManager>.Instance.CheckCardDrawButton();
        }

        else
        {
            CardTable.CardTuple entity = Singleton<TableManager>.Instance.cardTable[protoCard.proto_card_draw_noti.card_index];
            SpellObject sorceryObject = SingletonMonoBehaviour<CardManager>.Instance.MakeDeckCardInfo(entity, Singleton<CampController>.Instance.campObjects[eCamp.Camp2.Code()], protoCard.proto_card_draw_noti.card_uuid);
            SingletonMonoBehaviour<CardManager>.Instance.AddCardToHand(sorceryObject);
            SingletonMonoBehaviour<CardManager>.Instance.BorderUpdate();
        }

        // Only replay waits a second before releasing the queue.
        if (StaticVariable.isReplay)
        { 
            yield return new WaitForSeconds(1.0f);
        }
        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
    }
}
