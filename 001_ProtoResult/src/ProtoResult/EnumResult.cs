/*
 * Defines general result codes as a protobuf-net enum. eSuccess = 1 is the only positive value and
 * every other member is negative. Short codes from -1 to -4001 are followed by nine-digit codes
 * for specific areas.
 */
using ProtoBuf;

namespace ProtoResult
{
    /// <summary>
    /// No member is 0, so a default-initialized EnumResult holds an unnamed value. Only 1 reads as
    /// success.
    /// </summary>
    [ProtoContract(Name = "EnumResult")]
    public enum EnumResult
    {
        [ProtoEnum(Name = "eSuccess", Value = 1)]
        eSuccess = 1,
        [ProtoEnum(Name = "eFail", Value = -1)]
        eFail = -1,
        [ProtoEnum(Name = "eDBError", Value = -2)]
        eDBError = -2,
        [ProtoEnum(Name = "eUnknown_Error", Value = -1000)]
        eUnknown_Error = -1000,
        [ProtoEnum(Name = "eNot_Enough_Jewel", Value = -1001)]
        eNot_Enough_Jewel = -1001,
        [ProtoEnum(Name = "eDeck_Check", Value = -2001)]
        eDeck_Check = -2001,
        [ProtoEnum(Name = "eFriendlyMatchRefuse", Value = -2002)]
        eFriendlyMatchRefuse = -2002,
        [ProtoEnum(Name = "eFriendlyMatchImposible", Value = -2003)]
        eFriendlyMatchImposible = -2003,
        [ProtoEnum(Name = "eObserve_Impossible", Value = -3001)]
        eObserve_Impossible = -3001,
        [ProtoEnum(Name = "eInvalid_Text", Value = -4001)]
        eInvalid_Text = -4001,
        /// <summary>
        /// The nine-digit codes have leading digits that overlap with EnumDBResult. For example,
        /// eConnect_NotExist is -101010001 and eDB_User_NotExist is -101019001. They are distinct
        /// values in separate enums, so one cannot be compared or cast as the other.
        /// </summary>
        [ProtoEnum(Name = "eConnect_NotExist", Value = -101010001)]
        eConnect_NotExist = -101010001,
        [ProtoEnum(Name = "eConnect_Exist_Name", Value = -101030001)]
        eConnect_Exist_Name = -101030001,
        [ProtoEnum(Name = "eConnect_Not_Avilable_Name", Value = -101030002)]
        eConnect_Not_Avilable_Name = -101030002,
        [ProtoEnum(Name = "eBattleJoin_Deck_Check", Value = -102020001)]
        eBattleJoin_Deck_Check = -102020001,
        [ProtoEnum(Name = "eCardMaking_Not_Enough_Powder", Value = -107020001)]
        eCardMaking_Not_Enough_Powder = -107020001,
        [ProtoEnum(Name = "eCardMaking_Not_Available", Value = -107020002)]
        eCardMaking_Not_Available = -107020002,
        [ProtoEnum(Name = "eClan_Independent_User", Value = -110010001)]
        eClan_Independent_User = -110010001,
        [ProtoEnum(Name = "eProfile_Replay_Data_Not_Found", Value = -108030001)]
        eProfile_Replay_Data_Not_Found = -108030001,
        /// <summary>
        /// The InGame codes, -200000001 and -200000002, are the most negative in this enum and
        /// still fit in int32.
        /// </summary>
        [ProtoEnum(Name = "eInGame_Player_Not_Connected", Value = -200000001)]
        eInGame_Player_Not_Connected = -200000001,
        [ProtoEnum(Name = "eInGame_Not_Found_Room", Value = -200000002)]
        eInGame_Not_Found_Room = -200000002,
    }
}
