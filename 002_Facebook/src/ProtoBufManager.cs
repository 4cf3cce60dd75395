/*
 * The protocol id written into every packet's header (the stand-in server uses the same), and the
 * packet groups LobbyClan names by its own short names.
 */
using ProtoHeaderPackage;

public static class ProtoBufManager
{
	public enum PROTOCOL : short
	{
		PROTOBUF = 1,
	}

	public static class Package
	{
		public static class eIndex
		{
			public const EnumPacketGroup Lobby_Clan = EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember;
			public const EnumPacketGroup Lobby_ClanMember = EnumPacketGroup.ePacket_Group_Lobby_Clan_Member;
			public const EnumPacketGroup Lobby_ClanMemberChat = EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Chat;
			public const EnumPacketGroup Lobby_ClanMemberManager = EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Manager;
			public const EnumPacketGroup Lobby_ClanMemberState = EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_State;
			public const EnumPacketGroup Lobby_FriendlyMatch = EnumPacketGroup.ePacket_Group_Manager_Relation;
			public const EnumPacketGroup Lobby_Replay = EnumPacketGroup.ePacket_Group_Lobby_Replay;
		}
	}
}
