/*
 * Handles the separator packet group. Only the start-of-mulligan notice is acted on, and every
 * other index falls to default and is ignored.
 */
using System;
using ProtoHeaderPackage;
using ProtoBufInGame_Separator;
using ProtoCommon;

public class NetworkInGame_Separator : Singleton<NetworkInGame_Separator>
{
	#region Public Functions
	public void Initialize()
	{
	}

	public void DeInitialize()
	{

	}

	public void MessageProcess(ProtoHeader proto)
	{
		bool bResult;
		ProtoInGame_Separator recv = ProtocolUtility.ProtoBufHeaderProcess<ProtoInGame_Separator>(proto, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Separator, out bResult);
		if (bResult)
		{
			switch (recv.packet_index)
			{
			case (int)ProtoBufInGame_Separator.ProtoInGame_Separator.EnumPacketIndex.eStart_Mulligan:
					// Skipped in replays. mulliganTime is stamped when the packet arrives, but the
					// panel opens only when the queued step runs and CheckUUID still accepts the
					// UUID with the game not ended, so a mulligan reaching the queue after game
					// end stays hidden.
					if (StaticVariable.isReplay == false)
					{
						SingletonMonoBehaviour<ArenaCommon>.Instance.mulliganTime = DateTime.Now;
						SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Separator.ProtoInGame_Separator.ProtoStartMulligan_Noti>(
						   (_protoNoti) =>
						   {
							   if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(_protoNoti.user_game_uuid) && StaticVariable.isEndGame == false)
							   {
								   SingletonMonoBehaviour<ArenaUIMain>.Instance.uiMulligan.Activation(_protoNoti);
							   }
						   }, recv.proto_start_mulligan_noti));
					}
					break;

				default:
				break;
			}
			return;
		}
	}
	#endregion
}
