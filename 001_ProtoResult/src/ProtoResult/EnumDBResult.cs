/*
 * Lists failure result codes as a protobuf-net enum, one per condition, such as not enough jewels
 * or a clan name already taken. Every value is negative, so none of them means success. There are
 * two kinds: short codes from -9000 to -9005, and nine-digit codes whose leading digits are shared
 * within each area.
 */
using ProtoBuf;

namespace ProtoResult
{
    /// <summary>
    /// The underlying type is int, and the most negative value, -120019001, fits in int32. Like any
    /// negative protobuf enum value, each one is encoded as a ten-byte varint, because it is
    /// sign-extended to 64 bits.
    /// </summary>
    [ProtoContract(Name = "EnumDBResult")]
    public enum EnumDBResult
    {
        /// <summary>
        /// -9000 is the catch-all code. The specific short codes count down from it one at a time,
        /// -9001 through -9005.
        /// </summary>
        [ProtoEnum(Name = "eDB_Unknown_Error", Value = -9000)]
        eDB_Unknown_Error = -9000,
        [ProtoEnum(Name = "eDB_Not_Enough_Jewel", Value = -9001)]
        eDB_Not_Enough_Jewel = -9001,
        [ProtoEnum(Name = "eDB_Not_Purchased", Value = -9002)]
        eDB_Not_Purchased = -9002,
        [ProtoEnum(Name = "eDB_Already_Get", Value = -9003)]
        eDB_Already_Get = -9003,
        [ProtoEnum(Name = "eDB_Not_Available_TransactionID", Value = -9004)]
        eDB_Not_Available_TransactionID = -9004,
        [ProtoEnum(Name = "eDB_Not_Exist_Payload", Value = -9005)]
        eDB_Not_Exist_Payload = -9005,
        /// <summary>
        /// In the nine-digit codes, entries with the same prefix count up in the last digit. For
        /// example, the User codes run -101039001, -101039002, -101039003, and User_NotExist uses a
        /// separate prefix at -101019001.
        /// </summary>
        [ProtoEnum(Name = "eDB_User_NotExist", Value = -101019001)]
        eDB_User_NotExist = -101019001,
        [ProtoEnum(Name = "eDB_User_Exist_Name", Value = -101039001)]
        eDB_User_Exist_Name = -101039001,
        [ProtoEnum(Name = "eDB_User_Not_Avilable_Name", Value = -101039002)]
        eDB_User_Not_Avilable_Name = -101039002,
        [ProtoEnum(Name = "eDB_User_Block", Value = -101039003)]
        eDB_User_Block = -101039003,
        [ProtoEnum(Name = "eDB_Clan_Exist_Name", Value = -109029001)]
        eDB_Clan_Exist_Name = -109029001,
        [ProtoEnum(Name = "eDB_Clan_Already_Member", Value = -109029002)]
        eDB_Clan_Already_Member = -109029002,
        [ProtoEnum(Name = "eDB_Clan_Not_Expire_Date", Value = -109029003)]
        eDB_Clan_Not_Expire_Date = -109029003,
        [ProtoEnum(Name = "eDB_Clan_Member_Full", Value = -109029004)]
        eDB_Clan_Member_Full = -109029004,
        [ProtoEnum(Name = "eDB_Clan_Check_Terms", Value = -109029005)]
        eDB_Clan_Check_Terms = -109029005,
        [ProtoEnum(Name = "eDB_Clan_Invalid_Name", Value = -109029006)]
        eDB_Clan_Invalid_Name = -109029006,
        /// <summary>
        /// Clan_Clan_Not_Found, at -110019001, does not share the -10902 prefix of the other Clan
        /// codes.
        /// </summary>
        [ProtoEnum(Name = "eDB_Clan_Clan_Not_Found", Value = -110019001)]
        eDB_Clan_Clan_Not_Found = -110019001,
        [ProtoEnum(Name = "eDB_Profile_Not_Clan_Member", Value = -108039001)]
        eDB_Profile_Not_Clan_Member = -108039001,
        [ProtoEnum(Name = "eDB_Profile_Replay_Record_Not_Found", Value = -108039002)]
        eDB_Profile_Replay_Record_Not_Found = -108039002,
        [ProtoEnum(Name = "eDB_Profile_Replay_Already_Share", Value = -108039003)]
        eDB_Profile_Replay_Already_Share = -108039003,
        /// <summary>
        /// The friend-request codes (-114029001 to -114029003) and the two full-list codes
        /// (-114059001, -114059002) share -114 but differ in the next digits. Full_1 and Full_2 are
        /// separate values and are not aliases.
        /// </summary>
        [ProtoEnum(Name = "eDB_Friend_Request_Full", Value = -114029001)]
        eDB_Friend_Request_Full = -114029001,
        [ProtoEnum(Name = "eDB_Friend_Request_Already", Value = -114029002)]
        eDB_Friend_Request_Already = -114029002,
        [ProtoEnum(Name = "eDB_Friend_Already_Friend", Value = -114029003)]
        eDB_Friend_Already_Friend = -114029003,
        [ProtoEnum(Name = "eDB_Friend_Full_1", Value = -114059001)]
        eDB_Friend_Full_1 = -114059001,
        [ProtoEnum(Name = "eDB_Friend_Full_2", Value = -114059002)]
        eDB_Friend_Full_2 = -114059002,
        [ProtoEnum(Name = "eDB_Shop_Invalid_Product", Value = -106009001)]
        eDB_Shop_Invalid_Product = -106009001,
        [ProtoEnum(Name = "eDB_Shop_Already_Bought", Value = -106009002)]
        eDB_Shop_Already_Bought = -106009002,
        [ProtoEnum(Name = "eDB_Coupon_Not_Exist", Value = -120009001)]
        eDB_Coupon_Not_Exist = -120009001,
        [ProtoEnum(Name = "eDB_Coupon_Discarded", Value = -120009002)]
        eDB_Coupon_Discarded = -120009002,
        [ProtoEnum(Name = "eDB_Coupon_Expired", Value = -120009003)]
        eDB_Coupon_Expired = -120009003,
        [ProtoEnum(Name = "eDB_Coupon_Use_Same_Type", Value = -120009004)]
        eDB_Coupon_Use_Same_Type = -120009004,
        [ProtoEnum(Name = "eDB_Account_Change_Over_Count", Value = -120019001)]
        eDB_Account_Change_Over_Count = -120019001,
        [ProtoEnum(Name = "eDB_Account_Used_ID", Value = -120019002)]
        eDB_Account_Used_ID = -120019002,
        /// <summary>
        /// These two MainMenu codes end the list. Every value in the enum is distinct, so any
        /// listed number maps back to exactly one member.
        /// </summary>
        [ProtoEnum(Name = "eDB_MainMenu_AD_Not_Expired_TIme", Value = -103109001)]
        eDB_MainMenu_AD_Not_Expired_TIme = -103109001,
        [ProtoEnum(Name = "eDB_MainMenu_AD_Not_Available", Value = -103109002)]
        eDB_MainMenu_AD_Not_Available = -103109002,
    }
}
