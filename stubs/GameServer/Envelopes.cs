// Part of the stand-in for the game's servers: the contract envelope class of each packet group, for
// decoding requests, and the lookup of an envelope class by its name, for the scenario file. Both come from the contracts assembly (001_ProtoResult).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProtoHeaderPackage;

namespace GameServerStandIn
{
	public static class Envelopes
	{
		static readonly Dictionary<EnumPacketGroup, string> names = new Dictionary<EnumPacketGroup, string>
		{
			{ EnumPacketGroup.ePacket_Group_Lobby_Connect, "ProtoLobby_Connect" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Connect_Room, "ProtoLobby_ConnectRoom" },
			{ EnumPacketGroup.ePacket_Group_Lobby_MainMenu, "ProtoLobby_MainMenu" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Card_Book, "ProtoLobby_CardBook" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, "ProtoLobby_DeckSkin" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Game_Room, "ProtoLobby_GameRoom" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Shop, "ProtoLobby_Shop" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Card_Making, "ProtoLobby_CardMaking" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Profile, "ProtoLobby_Profile" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, "ProtoLobby_Clan" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Clan_Member, "ProtoLobby_ClanMember" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_State, "ProtoLobby_ClanMemberState" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Chat, "ProtoLobby_ClanMemberChat" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Manager, "ProtoLobby_ClanMemberManager" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Friend, "ProtoLobby_Friend" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Mission, "ProtoLobby_Mission" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Single, "ProtoLobby_Single" },
			{ EnumPacketGroup.ePacket_Group_Lobby_RewardBox, "ProtoLobby_RewardBox" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Present, "ProtoLobby_Present" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Ranking, "ProtoLobby_Ranking" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Card_Review, "ProtoLobby_CardReview" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Chat, "ProtoLobby_Chat" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Quest, "ProtoLobby_Quest" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Extension_Menu, "ProtoLobby_ExtensionMenu" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Replay, "ProtoLobby_Replay" },
			{ EnumPacketGroup.ePacket_Group_Lobby_Observe, "ProtoLobby_Observe" },
			{ EnumPacketGroup.ePacket_Group_Lobby_InAppPurchase, "ProtoLobby_InAppPurchase" },
			{ EnumPacketGroup.ePacket_Group_InGame_Tutorial, "ProtoInGame_Tutorial" },
			{ EnumPacketGroup.ePacket_Group_InGame_InGame, "ProtoInGame_InGame" },
			{ EnumPacketGroup.ePacket_Group_InGame_Manager, "ProtoInGame_Manager" },
			{ EnumPacketGroup.ePacket_Group_InGame_Mulligan, "ProtoInGame_Mulligan" },
			{ EnumPacketGroup.ePacket_Group_InGame_Turn, "ProtoInGame_Turn" },
			{ EnumPacketGroup.ePacket_Group_InGame_Hero, "ProtoInGame_Hero" },
			{ EnumPacketGroup.ePacket_Group_InGame_Card, "ProtoInGame_Card" },
			{ EnumPacketGroup.ePacket_Group_InGame_Unit, "ProtoInGame_Unit" },
			{ EnumPacketGroup.ePacket_Group_InGame_Info, "ProtoInGame_Info" },
			{ EnumPacketGroup.ePacket_Group_InGame_Gesture, "ProtoInGame_Gesture" },
			{ EnumPacketGroup.ePacket_Group_InGame_Single, "ProtoInGame_Single" },
			{ EnumPacketGroup.ePacket_Group_InGame_Separator, "ProtoInGame_Separator" },
			{ EnumPacketGroup.ePacket_Group_Manager_Notice, "ProtoManager_Notice" },
			{ EnumPacketGroup.ePacket_Group_Manager_Relation, "ProtoManager_Relation" },
		};

		/// <summary>The envelope class of a packet group; null for a group that has none.</summary>
		public static Type OfGroup(EnumPacketGroup group)
		{
			string name;
			return names.TryGetValue(group, out name) ? Find(name) : null;
		}

		/// <summary>The contracts' top-level class of that name.</summary>
		public static Type Find(string name)
		{
			Type[] found = typeof(ProtoHeader).Assembly.GetTypes().Where(t => !t.IsNested && t.Name == name).ToArray();
			if (found.Length != 1)
			{
				throw new InvalidDataException("no single contract class named " + name);
			}
			return found[0];
		}
	}
}
