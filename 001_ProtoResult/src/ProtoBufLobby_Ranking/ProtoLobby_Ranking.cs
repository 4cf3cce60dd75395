/*
 * Defines the protobuf-net message classes for ranking traffic: one outer envelope whose required
 * packet_index holds one of three EnumPacketIndex values, plus six optional sub-message slots, one
 * request and one response for each value. Each request carries one required integer. Each
 * response carries a required result code and then either a single rank with a text value or a
 * repeated list of row objects. Optional scalar fields pair a nullable backing field with a
 * ...Specified flag and ShouldSerialize/Reset methods, so an unset value reads as 0 or "" but is
 * left off the wire. Every class keeps an extension object so that unknown fields survive a read
 * and rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoBufLobby_Ranking
{
    /// <summary>
    /// The ProtoContract name is what protobuf-net uses for schema output. The binary encoding
    /// depends only on the field numbers below, so renaming a property leaves the wire format
    /// alone, but renumbering a field breaks peers that still use the old numbers.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"ProtoLobby_Ranking")]
    public class ProtoLobby_Ranking : IExtensible
    {
        /// <summary>
        /// Backing store for packet_index. It is a plain int rather than EnumPacketIndex, so values
        /// outside the enum still round-trip unchanged. The class itself does not check that this
        /// value matches whichever sub-message slot is set.
        /// </summary>
        private int _packet_index;
        /// <summary>
        /// Each slot starts null. A null slot is left out when the envelope is written, and after
        /// reading into a new envelope only the slots present in the stream are non-null.
        /// </summary>
        private ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoPlayerRankInfo_Req _proto_player_rank_info_req = null;
        private ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoPlayerRankInfo_Res _proto_player_rank_info_res = null;
        private ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoPlayerRanking_Req_v14 _proto_player_ranking_req_v14 = null;
        private ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoPlayerRanking_Res_v14 _proto_player_ranking_res_v14 = null;
        private ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoClanRanking_Req _proto_clan_ranking_req = null;
        private ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoClanRanking_Res _proto_clan_ranking_res = null;
        /// <summary>
        /// Known packet_index values. The sub-message tags follow them by plain arithmetic: a
        /// request tag is the value plus 64 and a response tag is the value plus 128. For example,
        /// ePlayer_Rank_Info 513 gives 577 and 641.
        /// </summary>
        [ProtoBuf.ProtoContract(Name = @"EnumPacketIndex")]
        public enum EnumPacketIndex
        {
            [ProtoBuf.ProtoEnum(Name = @"ePlayer_Rank_Info", Value = 513)]
            ePlayer_Rank_Info = 513,

            /// <summary>
            /// 1026 + 64 = 1090 and 1026 + 128 = 1154, which are the tags of
            /// proto_player_ranking_req_v14 and proto_player_ranking_res_v14.
            /// </summary>
            [ProtoBuf.ProtoEnum(Name = @"ePlayer_Ranking_v14", Value = 1026)]
            ePlayer_Ranking_v14 = 1026,

            /// <summary>
            /// 1537 + 64 = 1601 and 1537 + 128 = 1665, which match the clan ranking request and
            /// response tags.
            /// </summary>
            [ProtoBuf.ProtoEnum(Name = @"eClan_Ranking", Value = 1537)]
            eClan_Ranking = 1537

        }

        /// <summary>
        /// Field 1 is required, so protobuf-net writes it even when it is 0. TwosComplement means a
        /// plain varint, so a negative value costs ten bytes on the wire.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"packet_index", DataFormat = DataFormat.TwosComplement)]
        public int packet_index
        {
            get { return this._packet_index; }
            set { this._packet_index = value; }
        }

        /// <summary>
        /// DefaultValue(null) marks null as this slot's default, so an unset request is not
        /// written. A tag this large takes two bytes: 577 shifted left by 3, with wire type 2
        /// added, gives 4618, which needs two varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name = @"proto_player_rank_info_req", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(null)]
        public ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoPlayerRankInfo_Req proto_player_rank_info_req
        {
            get { return _proto_player_rank_info_req; }
            set { _proto_player_rank_info_req = value; }
        }

        /// <summary>
        /// This is the response half of the 577 pair. Its tag, 641, is 128 above ePlayer_Rank_Info.
        /// </summary>
        [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name = @"proto_player_rank_info_res", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(null)]
        public ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoPlayerRankInfo_Res proto_player_rank_info_res
        {
            get { return _proto_player_rank_info_res; }
            set { _proto_player_rank_info_res = value; }
        }

        [global::ProtoBuf.ProtoMember(1090, IsRequired = false, Name = @"proto_player_ranking_req_v14", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(null)]
        public ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoPlayerRanking_Req_v14 proto_player_ranking_req_v14
        {
            get { return _proto_player_ranking_req_v14; }
            set { _proto_player_ranking_req_v14 = value; }
        }

        [global::ProtoBuf.ProtoMember(1154, IsRequired = false, Name = @"proto_player_ranking_res_v14", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(null)]
        public ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoPlayerRanking_Res_v14 proto_player_ranking_res_v14
        {
            get { return _proto_player_ranking_res_v14; }
            set { _proto_player_ranking_res_v14 = value; }
        }

        [global::ProtoBuf.ProtoMember(1601, IsRequired = false, Name = @"proto_clan_ranking_req", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(null)]
        public ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoClanRanking_Req proto_clan_ranking_req
        {
            get { return _proto_clan_ranking_req; }
            set { _proto_clan_ranking_req = value; }
        }

        [global::ProtoBuf.ProtoMember(1665, IsRequired = false, Name = @"proto_clan_ranking_res", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(null)]
        public ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoClanRanking_Res proto_clan_ranking_res
        {
            get { return _proto_clan_ranking_res; }
            set { _proto_clan_ranking_res = value; }
        }

        /// <summary>
        /// Holds fields read from the stream that no property here claims, so they are written back
        /// out when the object is serialized again. protobuf-net creates it lazily, only when asked
        /// with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Request body with a single required integer. Because the field is required, it is
        /// written even when its value is 0.
        /// </summary>
        [System.Serializable, ProtoContract(Name = @"ProtoPlayerRankInfo_Req")]
        public class ProtoPlayerRankInfo_Req : IExtensible
        {
            private int _is_current_season;
            [ProtoMember(1, IsRequired = true, Name = @"is_current_season", DataFormat = DataFormat.TwosComplement)]
            public int is_current_season
            {
                get { return _is_current_season; }
                set { _is_current_season = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Response paired with ProtoPlayerRankInfo_Req. It has a required result code and two
        /// optional values that use the Specified pattern, so a reader can tell a value that was
        /// not sent from a real 0 or an empty string.
        /// </summary>
        [System.Serializable, ProtoContract(Name = @"ProtoPlayerRankInfo_Res")]
        public class ProtoPlayerRankInfo_Res : IExtensible
        {
            /// <summary>
            /// ProtoResultCode comes from the ProtoResult namespace. As an enum with
            /// DataFormat.Default it is written as a varint of its numeric value, and because it is
            /// required it is written even for the member whose value is zero.
            /// </summary>
            private ProtoResult.ProtoResultCode _result;
            /// <summary>
            /// Null means user_rank was never set or has been cleared. The public getter hides this
            /// by returning 0.
            /// </summary>
            private int? _user_rank;
            [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int user_rank
            {
                // An unset rank reads as 0, so check user_rankSpecified before treating 0 as a
                // real rank.
                get { return _user_rank ?? default(int); }
                set { _user_rank = value; }
            }
            [global::System.ComponentModel.Browsable(false)]
            [global::System.Xml.Serialization.XmlIgnore]
            public bool user_rankSpecified
            {
                get { return _user_rank != null; }
                // The setter acts only when the requested state differs from the current one.
                // Setting true while the field is null stores the getter's current value, 0, so
                // the field becomes present with 0. Setting false while it holds, say, 7 clears it
                // to null. Any other combination leaves the field untouched.
                set { if (value == (_user_rank == null)) _user_rank = value ? this.user_rank : (int?)null; }
            }
            /// <summary>
            /// protobuf-net finds ShouldSerialize&lt;name&gt; and Reset&lt;name&gt; by matching
            /// their names, so these two methods must be renamed together with the property.
            /// </summary>
            private bool ShouldSerializeuser_rank() { return user_rankSpecified; }
            /// <summary>
            /// Clears the field through the Specified setter, so the value is omitted from the next
            /// write.
            /// </summary>
            private void Resetuser_rank() { user_rankSpecified = false; }

            private string _season_end_date;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"season_end_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string season_end_date
            {
                // An unset value reads as an empty string, so through this getter a missing field
                // and an explicitly sent "" look the same; season_end_dateSpecified tells them
                // apart. Assigning null through the setter makes the field unset again.
                get { return _season_end_date ?? ""; }
                set { _season_end_date = value; }
            }

            [global::System.ComponentModel.Browsable(false)]
            [global::System.Xml.Serialization.XmlIgnore]
            public bool season_end_dateSpecified
            {
                get { return _season_end_date != null; }
                // Same switch as user_rankSpecified: setting true on an unset field stores "",
                // which is then written as a present empty string.
                set { if (value == (_season_end_date == null)) _season_end_date = value ? season_end_date : (string)null; }
            }
            private bool ShouldSerializeseason_end_date() { return season_end_dateSpecified; }
            private void Resetseason_end_date() { season_end_dateSpecified = false; }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Same shape as ProtoPlayerRankInfo_Req, but it is a separate contract type so that it can
        /// occupy its own envelope slot at tag 1090.
        /// </summary>
        [System.Serializable, ProtoContract(Name = @"ProtoPlayerRanking_Req_v14")]
        public class ProtoPlayerRanking_Req_v14 : IExtensible
        {
            private int _is_current_season;
            [ProtoMember(1, IsRequired = true, Name = @"is_current_season", DataFormat = DataFormat.TwosComplement)]
            public int is_current_season
            {
                get { return _is_current_season; }
                set { _is_current_season = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Carries the result code and a repeated list of player rows. There is no count field; the
        /// number of rows read becomes the length of the list.
        /// </summary>
        [System.Serializable, ProtoContract(Name = @"ProtoPlayerRanking_Res_v14")]
        public class ProtoPlayerRanking_Res_v14 : IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            /// <summary>
            /// The list is created once and exposed without a setter. protobuf-net adds each
            /// decoded row to it, so reading into an instance that already holds rows appends to
            /// them instead of replacing them. An empty list writes nothing, and the reader then
            /// sees an empty list, not null.
            /// </summary>
            private readonly List<ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoPlayerRanking_Res_v14.InnerPlayerInfo> _players = new List<ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoPlayerRanking_Res_v14.InnerPlayerInfo>();
            /// <summary>
            /// There is no IsRequired here because repeated fields have no required form. Each row
            /// is written as its own length-delimited entry under tag 2.
            /// </summary>
            [ProtoMember(2, Name = @"players", DataFormat = DataFormat.Default)]
            public List<ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoPlayerRanking_Res_v14.InnerPlayerInfo> players
            {
                get { return _players; }
            }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// One row of the player list. All eight fields are optional and use the Specified
            /// pattern, so a row can arrive with any subset of them; missing integers read as 0 and
            /// missing strings as "".
            /// </summary>
            [System.Serializable, ProtoContract(Name = @"InnerPlayerInfo")]
            public class InnerPlayerInfo : IExtensible
            {
                /// <summary>
                /// The row's rank travels as its own field. Nothing here sorts the list or checks
                /// that ranks match list positions.
                /// </summary>
                private int? _rank;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int rank
                {
                    get { return _rank ?? default(int); }
                    set { _rank = value; }
                }
                [global::System.ComponentModel.Browsable(false)]
                [global::System.Xml.Serialization.XmlIgnore]
                public bool rankSpecified
                {
                    get { return _rank != null; }
                    // For example, setting rank = 0 explicitly leaves rankSpecified true and
                    // writes 0, whereas a freshly built row writes no rank at all.
                    set { if (value == (_rank == null)) _rank = value ? this.rank : (int?)null; }
                }
                private bool ShouldSerializerank() { return rankSpecified; }
                private void Resetrank() { rankSpecified = false; }

                private int? _hero_job;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"hero_job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int hero_job
                {
                    get { return _hero_job ?? default(int); }
                    set { _hero_job = value; }
                }
                [global::System.ComponentModel.Browsable(false)]
                [global::System.Xml.Serialization.XmlIgnore]
                public bool hero_jobSpecified
                {
                    get { return _hero_job != null; }
                    set { if (value == (_hero_job == null)) _hero_job = value ? this.hero_job : (int?)null; }
                }
                private bool ShouldSerializehero_job() { return hero_jobSpecified; }
                private void Resethero_job() { hero_jobSpecified = false; }

                private int? _hero_skin;
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"hero_skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int hero_skin
                {
                    get { return _hero_skin ?? default(int); }
                    set { _hero_skin = value; }
                }
                [global::System.ComponentModel.Browsable(false)]
                [global::System.Xml.Serialization.XmlIgnore]
                public bool hero_skinSpecified
                {
                    get { return _hero_skin != null; }
                    set { if (value == (_hero_skin == null)) _hero_skin = value ? this.hero_skin : (int?)null; }
                }
                private bool ShouldSerializehero_skin() { return hero_skinSpecified; }
                private void Resethero_skin() { hero_skinSpecified = false; }

                /// <summary>
                /// Strings are written as UTF-8 bytes with a length prefix. A null backing field
                /// means the name is absent, not empty.
                /// </summary>
                private string _user_name;
                [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string user_name
                {
                    get { return _user_name ?? ""; }
                    set { _user_name = value; }
                }

                [global::System.ComponentModel.Browsable(false)]
                [global::System.Xml.Serialization.XmlIgnore]
                public bool user_nameSpecified
                {
                    get { return _user_name != null; }
                    set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
                }
                private bool ShouldSerializeuser_name() { return user_nameSpecified; }
                private void Resetuser_name() { user_nameSpecified = false; }

                private string _clan_name;
                [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"clan_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string clan_name
                {
                    get { return _clan_name ?? ""; }
                    set { _clan_name = value; }
                }

                [global::System.ComponentModel.Browsable(false)]
                [global::System.Xml.Serialization.XmlIgnore]
                public bool clan_nameSpecified
                {
                    get { return _clan_name != null; }
                    set { if (value == (_clan_name == null)) _clan_name = value ? this.clan_name : (string)null; }
                }
                private bool ShouldSerializeclan_name() { return clan_nameSpecified; }
                private void Resetclan_name() { clan_nameSpecified = false; }

                private int? _grade;
                [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int grade
                {
                    get { return _grade ?? default(int); }
                    set { _grade = value; }
                }
                [global::System.ComponentModel.Browsable(false)]
                [global::System.Xml.Serialization.XmlIgnore]
                public bool gradeSpecified
                {
                    get { return _grade != null; }
                    set { if (value == (_grade == null)) _grade = value ? this.grade : (int?)null; }
                }
                private bool ShouldSerializegrade() { return gradeSpecified; }
                private void Resetgrade() { gradeSpecified = false; }

                private int? _trophy;
                [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int trophy
                {
                    get { return _trophy ?? default(int); }
                    set { _trophy = value; }
                }
                [global::System.ComponentModel.Browsable(false)]
                [global::System.Xml.Serialization.XmlIgnore]
                public bool trophySpecified
                {
                    get { return _trophy != null; }
                    set { if (value == (_trophy == null)) _trophy = value ? this.trophy : (int?)null; }
                }
                private bool ShouldSerializetrophy() { return trophySpecified; }
                private void Resettrophy() { trophySpecified = false; }

                private int? _flag;
                [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int flag
                {
                    get { return _flag ?? default(int); }
                    set { _flag = value; }
                }
                [global::System.ComponentModel.Browsable(false)]
                [global::System.Xml.Serialization.XmlIgnore]
                public bool flagSpecified
                {
                    get { return _flag != null; }
                    set { if (value == (_flag == null)) _flag = value ? this.flag : (int?)null; }
                }
                private bool ShouldSerializeflag() { return flagSpecified; }
                private void Resetflag() { flagSpecified = false; }

                /// <summary>
                /// Per-row store for unknown fields, so extra row data from the stream is kept when
                /// the row is written back.
                /// </summary>
                private IExtension extensionObject;
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            }

        }

        /// <summary>
        /// Same single required integer as the other two requests, but at tag 1601 in the envelope.
        /// </summary>
        [System.Serializable, ProtoContract(Name = @"ProtoClanRanking_Req")]
        public class ProtoClanRanking_Req : IExtensible
        {
            private int _is_current_season;
            [ProtoMember(1, IsRequired = true, Name = @"is_current_season", DataFormat = DataFormat.TwosComplement)]
            public int is_current_season
            {
                get { return _is_current_season; }
                set { _is_current_season = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// The result code plus a repeated list of clan rows. The list length comes only from the
        /// rows present in the stream.
        /// </summary>
        [System.Serializable, ProtoContract(Name = @"ProtoClanRanking_Res")]
        public class ProtoClanRanking_Res : IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            /// <summary>
            /// Read-only list with the same append-on-read behaviour as players. An empty clans
            /// list is not written, and it reads back as empty, not null.
            /// </summary>
            private readonly List<ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoClanRanking_Res.InnerClanInfo> _clans = new List<ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoClanRanking_Res.InnerClanInfo>();
            [ProtoMember(2, Name = @"clans", DataFormat = DataFormat.Default)]
            public List<ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoClanRanking_Res.InnerClanInfo> clans
            {
                get { return _clans; }
            }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

			/// <summary>
			/// One clan row with five optional fields. limit_member_count and current_member_count
			/// are independent values, and nothing here checks that the current count stays within
			/// the limit.
			/// </summary>
			[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerClanInfo")]
			public class InnerClanInfo : global::ProtoBuf.IExtensible
			{
				private int? _rank;
				[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int rank
				{
					get { return _rank ?? default(int); }
					set { _rank = value; }
				}
				[global::System.ComponentModel.Browsable(false)]
				[global::System.Xml.Serialization.XmlIgnore]
				public bool rankSpecified
				{
					get { return _rank != null; }
					// As in the other Specified setters, turning the flag on for an unset rank
					// stores 0, and turning it off drops the value so that it is not written.
					set { if (value == (_rank == null)) _rank = value ? this.rank : (int?)null; }
				}
				private bool ShouldSerializerank() { return rankSpecified; }
				private void Resetrank() { rankSpecified = false; }

				private string _clan_name;
				[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clan_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string clan_name
				{
					get { return _clan_name ?? ""; }
					set { _clan_name = value; }
				}
				[global::System.ComponentModel.Browsable(false)]
				[global::System.Xml.Serialization.XmlIgnore]
				public bool clan_nameSpecified
				{
					get { return _clan_name != null; }
					// Setting true on an unset clan name stores "", so an empty string is sent as
					// present rather than being omitted.
					set { if (value == (_clan_name == null)) _clan_name = value ? this.clan_name : (string)null; }
				}
				private bool ShouldSerializeclan_name() { return clan_nameSpecified; }
				private void Resetclan_name() { clan_nameSpecified = false; }

				private int? _limit_member_count;
				[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"limit_member_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int limit_member_count
				{
					get { return _limit_member_count ?? default(int); }
					set { _limit_member_count = value; }
				}
				[global::System.ComponentModel.Browsable(false)]
				[global::System.Xml.Serialization.XmlIgnore]
				public bool limit_member_countSpecified
				{
					get { return _limit_member_count != null; }
					set { if (value == (_limit_member_count == null)) _limit_member_count = value ? this.limit_member_count : (int?)null; }
				}
				private bool ShouldSerializelimit_member_count() { return limit_member_countSpecified; }
				private void Resetlimit_member_count() { limit_member_countSpecified = false; }

				private int? _current_member_count;
				[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"current_member_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int current_member_count
				{
					get { return _current_member_count ?? default(int); }
					set { _current_member_count = value; }
				}
				[global::System.ComponentModel.Browsable(false)]
				[global::System.Xml.Serialization.XmlIgnore]
				public bool current_member_countSpecified
				{
					get { return _current_member_count != null; }
					set { if (value == (_current_member_count == null)) _current_member_count = value ? this.current_member_count : (int?)null; }
				}
				private bool ShouldSerializecurrent_member_count() { return current_member_countSpecified; }
				private void Resetcurrent_member_count() { current_member_countSpecified = false; }

				private int? _clan_trophy;
				[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"clan_trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int clan_trophy
				{
					get { return _clan_trophy ?? default(int); }
					set { _clan_trophy = value; }
				}
				[global::System.ComponentModel.Browsable(false)]
				[global::System.Xml.Serialization.XmlIgnore]
				public bool clan_trophySpecified
				{
					get { return _clan_trophy != null; }
					set { if (value == (_clan_trophy == null)) _clan_trophy = value ? this.clan_trophy : (int?)null; }
				}
				private bool ShouldSerializeclan_trophy() { return clan_trophySpecified; }
				private void Resetclan_trophy() { clan_trophySpecified = false; }

				/// <summary>
				/// Unknown fields read into a clan row are kept here so that a rewrite carries them
				/// through.
				/// </summary>
				private IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}

        }
    }
}
