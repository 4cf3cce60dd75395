/*
 * Defines the numeric group identifiers for packets as a protobuf-net enum whose names and values
 * match the C# members, so the schema view and the C# view agree. The values form a two-level
 * layout: each top-level group sits on a round million (Lobby 1000000, InGame 2000000, Manager
 * 9000000), and its subgroups sit above it in steps of 10000, each ending in 1. Since an enum is
 * sent as its integer value, renumbering a member changes what goes on the wire.
 */
using ProtoBuf;

namespace ProtoHeaderPackage
{
    /// <summary>
    /// The contract name repeats the C# type name so the schema keeps the same identifier. No
    /// underlying type is given, so the enum is int, and the largest value, 9020001, fits in int32.
    /// </summary>
    [ProtoContract(Name = "EnumPacketGroup")]
    public enum EnumPacketGroup
    {
        /// <summary>
        /// Manager is the top-level group at 9000000, and its subgroups follow the pattern root +
        /// n*10000 + 1. For example, Notice is 9000000 + 10000 + 1 = 9010001 and Relation is
        /// 9000000 + 20000 + 1 = 9020001.
        /// </summary>
        [ProtoEnum(Name = "ePacket_Group_Manager", Value = 9000000)]
        ePacket_Group_Manager = 9000000,
        [ProtoEnum(Name = "ePacket_Group_Manager_Notice", Value = 9010001)]
        ePacket_Group_Manager_Notice = 9010001,
        [ProtoEnum(Name = "ePacket_Group_Manager_Relation", Value = 9020001)]
        ePacket_Group_Manager_Relation = 9020001,
        /// <summary>
        /// Lobby is declared after Manager even though its value is lower. Every member has an
        /// explicit value, so declaration order has no effect on the numbers.
        /// </summary>
        [ProtoEnum(Name = "ePacket_Group_Lobby", Value = 1000000)]
        ePacket_Group_Lobby = 1000000,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Connect", Value = 1010001)]
        ePacket_Group_Lobby_Connect = 1010001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Connect_Room", Value = 1020001)]
        ePacket_Group_Lobby_Connect_Room = 1020001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_MainMenu", Value = 1030001)]
        ePacket_Group_Lobby_MainMenu = 1030001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Card_Book", Value = 1040001)]
        ePacket_Group_Lobby_Card_Book = 1040001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Deck_Skin", Value = 1050001)]
        ePacket_Group_Lobby_Deck_Skin = 1050001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Game_Room", Value = 1060001)]
        ePacket_Group_Lobby_Game_Room = 1060001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Shop", Value = 1070001)]
        ePacket_Group_Lobby_Shop = 1070001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Card_Making", Value = 1080001)]
        ePacket_Group_Lobby_Card_Making = 1080001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Profile", Value = 1090001)]
        ePacket_Group_Lobby_Profile = 1090001,
        /// <summary>
        /// The Clan subgroups use a finer step of 100 inside one 10000 block: Nonmember 1100001,
        /// Member 1100101, State 1100201, Chat 1100301 and Manager 1100401. All of them stay below
        /// Friend at 1110001.
        /// </summary>
        [ProtoEnum(Name = "ePacket_Group_Lobby_Clan_Nonmember", Value = 1100001)]
        ePacket_Group_Lobby_Clan_Nonmember = 1100001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Clan_Member", Value = 1100101)]
        ePacket_Group_Lobby_Clan_Member = 1100101,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Clan_Member_State", Value = 1100201)]
        ePacket_Group_Lobby_Clan_Member_State = 1100201,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Clan_Member_Chat", Value = 1100301)]
        ePacket_Group_Lobby_Clan_Member_Chat = 1100301,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Clan_Member_Manager", Value = 1100401)]
        ePacket_Group_Lobby_Clan_Member_Manager = 1100401,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Friend", Value = 1110001)]
        ePacket_Group_Lobby_Friend = 1110001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Mission", Value = 1120001)]
        ePacket_Group_Lobby_Mission = 1120001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Single", Value = 1130001)]
        ePacket_Group_Lobby_Single = 1130001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_RewardBox", Value = 1140001)]
        ePacket_Group_Lobby_RewardBox = 1140001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Present", Value = 1150001)]
        ePacket_Group_Lobby_Present = 1150001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Ranking", Value = 1160001)]
        ePacket_Group_Lobby_Ranking = 1160001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Card_Review", Value = 1170001)]
        ePacket_Group_Lobby_Card_Review = 1170001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Chat", Value = 1180001)]
        ePacket_Group_Lobby_Chat = 1180001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Quest", Value = 1190001)]
        ePacket_Group_Lobby_Quest = 1190001,
        /// <summary>
        /// Extension_Menu at 1200001 is followed by Replay at 1500001. No member has a value from
        /// 1210001 to 1490001.
        /// </summary>
        [ProtoEnum(Name = "ePacket_Group_Lobby_Extension_Menu", Value = 1200001)]
        ePacket_Group_Lobby_Extension_Menu = 1200001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Replay", Value = 1500001)]
        ePacket_Group_Lobby_Replay = 1500001,
        [ProtoEnum(Name = "ePacket_Group_Lobby_Observe", Value = 1510001)]
        ePacket_Group_Lobby_Observe = 1510001,
        /// <summary>
        /// InAppPurchase at 1600001 is the highest Lobby subgroup and is still below the InGame
        /// root at 2000000.
        /// </summary>
        [ProtoEnum(Name = "ePacket_Group_Lobby_InAppPurchase", Value = 1600001)]
        ePacket_Group_Lobby_InAppPurchase = 1600001,
        /// <summary>
        /// InGame is the second top-level group. Its subgroups run from Tutorial 2010001 to
        /// Separator 2120001 in steps of 10000, with no gaps.
        /// </summary>
        [ProtoEnum(Name = "ePacket_Group_InGame", Value = 2000000)]
        ePacket_Group_InGame = 2000000,
        [ProtoEnum(Name = "ePacket_Group_InGame_Tutorial", Value = 2010001)]
        ePacket_Group_InGame_Tutorial = 2010001,
        [ProtoEnum(Name = "ePacket_Group_InGame_InGame", Value = 2020001)]
        ePacket_Group_InGame_InGame = 2020001,
        [ProtoEnum(Name = "ePacket_Group_InGame_Manager", Value = 2030001)]
        ePacket_Group_InGame_Manager = 2030001,
        [ProtoEnum(Name = "ePacket_Group_InGame_Mulligan", Value = 2040001)]
        ePacket_Group_InGame_Mulligan = 2040001,
        [ProtoEnum(Name = "ePacket_Group_InGame_Turn", Value = 2050001)]
        ePacket_Group_InGame_Turn = 2050001,
        [ProtoEnum(Name = "ePacket_Group_InGame_Hero", Value = 2060001)]
        ePacket_Group_InGame_Hero = 2060001,
        [ProtoEnum(Name = "ePacket_Group_InGame_Card", Value = 2070001)]
        ePacket_Group_InGame_Card = 2070001,
        [ProtoEnum(Name = "ePacket_Group_InGame_Unit", Value = 2080001)]
        ePacket_Group_InGame_Unit = 2080001,
        [ProtoEnum(Name = "ePacket_Group_InGame_Info", Value = 2090001)]
        ePacket_Group_InGame_Info = 2090001,
        [ProtoEnum(Name = "ePacket_Group_InGame_Gesture", Value = 2100001)]
        ePacket_Group_InGame_Gesture = 2100001,
        [ProtoEnum(Name = "ePacket_Group_InGame_Single", Value = 2110001)]
        ePacket_Group_InGame_Single = 2110001,
        /// <summary>
        /// Separator at 2120001 is the highest InGame value. An integer between it and 9000000
        /// matches no member.
        /// </summary>
        [ProtoEnum(Name = "ePacket_Group_InGame_Separator", Value = 2120001)]
        ePacket_Group_InGame_Separator = 2120001,
    }
}
