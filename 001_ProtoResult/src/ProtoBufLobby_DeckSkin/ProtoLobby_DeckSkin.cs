/*
 * Defines the protobuf-net wire contract for the lobby's deck and skin messages. One envelope
 * class carries a required integer packet_index and twelve nullable body properties, one request
 * and one response for each of six operations, and nested classes define those bodies. The
 * serializer always writes packet_index and writes each body only when it is non-null; nothing in
 * the envelope stops several bodies from being set together. Request bodies mostly hold required
 * integers, while response bodies hold a required result code plus repeated lists or optional
 * values. Optional scalars use a nullable backing field, a Specified flag and ShouldSerialize and
 * Reset methods, so an unsent value stays distinct from a sent zero. Every class keeps
 * unrecognised fields in its IExtensible extension object, so they survive a read and re-write.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ProtoBufLobby_DeckSkin
{
	/// <summary>
	/// Envelope for every message in this group. Body tags line up with EnumPacketIndex: for each
	/// of the six values, the request body's tag is that value plus 64 and the response body's tag
	/// is that value plus 128, e.g. eDeck_List 513 gives tags 577 and 641.
	/// </summary>
	[Serializable, ProtoContract(Name="ProtoLobby_DeckSkin")]
	public class ProtoLobby_DeckSkin : IExtensible
	{
		/// <summary>
		/// Backing field for the required packet index. It is an int rather than EnumPacketIndex,
		/// so storing an EnumPacketIndex value needs a cast and any integer at all is accepted.
		/// </summary>
		private int _packet_index;

		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it is 0, so a packet index is
		/// always on the wire; TwosComplement encodes it as a plain varint, where a negative value
		/// costs ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="packet_index", DataFormat=DataFormat.TwosComplement)]
		public int packet_index
		{
			get
			{
				return this._packet_index;
			}
			set
			{
				this._packet_index = value;
			}
		}

		/// <summary>
		/// Each body field starts null; a null body is skipped on write, and after a read only the
		/// bodies present in the data are non-null.
		/// </summary>
		private ProtoLobby_DeckSkin.ProtoDeckList_Req _proto_deck_list_req;

		/// <summary>
		/// DefaultValue(null) matches the field's initial state, so an unset request adds no bytes;
		/// tag 577 is 513 plus 64, pairing it with eDeck_List.
		/// </summary>
		[DefaultValue(null), ProtoMember(577, IsRequired=false, Name="proto_deck_list_req", DataFormat=DataFormat.Default)]
		public ProtoLobby_DeckSkin.ProtoDeckList_Req proto_deck_list_req
		{
			get
			{
				return this._proto_deck_list_req;
			}
			set
			{
				this._proto_deck_list_req = value;
			}
		}

		private ProtoLobby_DeckSkin.ProtoDeckList_Res _proto_deck_list_res;

		/// <summary>
		/// Response to the deck list request; tag 641 is eDeck_List plus 128.
		/// </summary>
		[DefaultValue(null), ProtoMember(641, IsRequired=false, Name="proto_deck_list_res", DataFormat=DataFormat.Default)]
		public ProtoLobby_DeckSkin.ProtoDeckList_Res proto_deck_list_res
		{
			get
			{
				return this._proto_deck_list_res;
			}
			set
			{
				this._proto_deck_list_res = value;
			}
		}

		private ProtoLobby_DeckSkin.ProtoChangeHeroAndDeck_Req _proto_change_hero_and_deck_req;

		/// <summary>
		/// Tags 1089 here and 1153 below follow the same plus 64 and plus 128 rule from
		/// eHero_And_Deck_Change at 1025.
		/// </summary>
		[DefaultValue(null), ProtoMember(1089, IsRequired=false, Name="proto_change_hero_and_deck_req", DataFormat=DataFormat.Default)]
		public ProtoLobby_DeckSkin.ProtoChangeHeroAndDeck_Req proto_change_hero_and_deck_req
		{
			get
			{
				return this._proto_change_hero_and_deck_req;
			}
			set
			{
				this._proto_change_hero_and_deck_req = value;
			}
		}

		private ProtoLobby_DeckSkin.ProtoChangeHeroAndDeck_Res _proto_change_hero_and_deck_res;

		[DefaultValue(null), ProtoMember(1153, IsRequired=false, Name="proto_change_hero_and_deck_res", DataFormat=DataFormat.Default)]
		public ProtoLobby_DeckSkin.ProtoChangeHeroAndDeck_Res proto_change_hero_and_deck_res
		{
			get
			{
				return this._proto_change_hero_and_deck_res;
			}
			set
			{
				this._proto_change_hero_and_deck_res = value;
			}
		}

		private ProtoLobby_DeckSkin.ProtoChangeHeroSkin_Req _proto_change_hero_skin_req;

		/// <summary>
		/// Tags 1601 here and 1665 below pair with eHero_Skin_Change at 1537.
		/// </summary>
		[DefaultValue(null), ProtoMember(1601, IsRequired=false, Name="proto_change_hero_skin_req", DataFormat=DataFormat.Default)]
		public ProtoLobby_DeckSkin.ProtoChangeHeroSkin_Req proto_change_hero_skin_req
		{
			get
			{
				return this._proto_change_hero_skin_req;
			}
			set
			{
				this._proto_change_hero_skin_req = value;
			}
		}

		private ProtoLobby_DeckSkin.ProtoChangeHeroSkin_Res _proto_change_hero_skin_res;

		[DefaultValue(null), ProtoMember(1665, IsRequired=false, Name="proto_change_hero_skin_res", DataFormat=DataFormat.Default)]
		public ProtoLobby_DeckSkin.ProtoChangeHeroSkin_Res proto_change_hero_skin_res
		{
			get
			{
				return this._proto_change_hero_skin_res;
			}
			set
			{
				this._proto_change_hero_skin_res = value;
			}
		}

		private ProtoLobby_DeckSkin.ProtoChangeDeckName_Req _proto_change_deck_name_req;

		/// <summary>
		/// Tags 2113 here and 2177 below pair with eDeck_Name_Change at 2049.
		/// </summary>
		[DefaultValue(null), ProtoMember(2113, IsRequired=false, Name="proto_change_deck_name_req", DataFormat=DataFormat.Default)]
		public ProtoLobby_DeckSkin.ProtoChangeDeckName_Req proto_change_deck_name_req
		{
			get
			{
				return this._proto_change_deck_name_req;
			}
			set
			{
				this._proto_change_deck_name_req = value;
			}
		}

		private ProtoLobby_DeckSkin.ProtoChangeDeckName_Res _proto_change_deck_name_res;

		[DefaultValue(null), ProtoMember(2177, IsRequired=false, Name="proto_change_deck_name_res", DataFormat=DataFormat.Default)]
		public ProtoLobby_DeckSkin.ProtoChangeDeckName_Res proto_change_deck_name_res
		{
			get
			{
				return this._proto_change_deck_name_res;
			}
			set
			{
				this._proto_change_deck_name_res = value;
			}
		}

		private ProtoLobby_DeckSkin.ProtoSkinInfo_Req _proto_skin_info_req;

		/// <summary>
		/// Tags 2625 here and 2689 below pair with eSkin_Info at 2561.
		/// </summary>
		[DefaultValue(null), ProtoMember(2625, IsRequired=false, Name="proto_skin_info_req", DataFormat=DataFormat.Default)]
		public ProtoLobby_DeckSkin.ProtoSkinInfo_Req proto_skin_info_req
		{
			get
			{
				return this._proto_skin_info_req;
			}
			set
			{
				this._proto_skin_info_req = value;
			}
		}

		private ProtoLobby_DeckSkin.ProtoSkinInfo_Res _proto_skin_info_res;

		[DefaultValue(null), ProtoMember(2689, IsRequired=false, Name="proto_skin_info_res", DataFormat=DataFormat.Default)]
		public ProtoLobby_DeckSkin.ProtoSkinInfo_Res proto_skin_info_res
		{
			get
			{
				return this._proto_skin_info_res;
			}
			set
			{
				this._proto_skin_info_res = value;
			}
		}

		private ProtoLobby_DeckSkin.ProtoBuySkin_Req _proto_buy_skin_req;

		/// <summary>
		/// Tags 3137 here and 3201 below pair with eBuy_Skin at 3073, the last pair in the enum.
		/// </summary>
		[DefaultValue(null), ProtoMember(3137, IsRequired=false, Name="proto_buy_skin_req", DataFormat=DataFormat.Default)]
		public ProtoLobby_DeckSkin.ProtoBuySkin_Req proto_buy_skin_req
		{
			get
			{
				return this._proto_buy_skin_req;
			}
			set
			{
				this._proto_buy_skin_req = value;
			}
		}

		private ProtoLobby_DeckSkin.ProtoBuySkin_Res _proto_buy_skin_res;

		[DefaultValue(null), ProtoMember(3201, IsRequired=false, Name="proto_buy_skin_res", DataFormat=DataFormat.Default)]
		public ProtoLobby_DeckSkin.ProtoBuySkin_Res proto_buy_skin_res
		{
			get
			{
				return this._proto_buy_skin_res;
			}
			set
			{
				this._proto_buy_skin_res = value;
			}
		}

		/// <summary>
		/// Holds fields read from the wire whose tags this class does not declare, so
		/// re-serialising the object writes them back unchanged; null until protobuf-net first
		/// needs it.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// protobuf-net calls this while reading and writing; Extensible.GetExtensionObject creates
		/// the store on demand only when createIfMissing is true, otherwise it returns the current
		/// value, which may be null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// Request body for the deck list; it carries a single required integer and no optional
		/// fields.
		/// </summary>
		[Serializable, ProtoContract(Name="ProtoDeckList_Req")]
		public class ProtoDeckList_Req : IExtensible
		{
			private int _request;

			/// <summary>
			/// Required, so it is written even at 0, and a receiver cannot tell an explicit 0 from
			/// a sender that left the default.
			/// </summary>
			[ProtoMember(1, IsRequired=true, Name="request", DataFormat=DataFormat.TwosComplement)]
			public int request
			{
				get
				{
					return this._request;
				}
				set
				{
					this._request = value;
				}
			}

			private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}

		/// <summary>
		/// Response body for the deck list: a required result code followed by two repeated lists
		/// of nested records.
		/// </summary>
		[Serializable, ProtoContract(Name="ProtoDeckList_Res")]
		public class ProtoDeckList_Res : IExtensible
		{
			private ProtoResult.ProtoResultCode _result;

			/// <summary>
			/// The result code enum is written as its integer value and, being required, appears
			/// even when it holds the enum's zero value.
			/// </summary>
			[ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.Default)]
			public ProtoResult.ProtoResultCode result
			{
				get
				{
					return this._result;
				}
				set
				{
					this._result = value;
				}
			}

			/// <summary>
			/// Created with the object and never replaced, since there is no setter; protobuf-net
			/// adds decoded items into this existing instance, so reading into an object that
			/// already holds items appends to them.
			/// </summary>
			private readonly List<ProtoLobby_DeckSkin.ProtoDeckList_Res.DeckInfo> _deck_list = new List<ProtoLobby_DeckSkin.ProtoDeckList_Res.DeckInfo>();

			/// <summary>
			/// Repeated field: each DeckInfo is written as its own length-delimited entry under tag
			/// 2, and an empty list writes nothing, leaving a receiver with an empty list rather
			/// than null.
			/// </summary>
			[ProtoMember(2, Name="deck_list", DataFormat=DataFormat.Default)]
			public List<ProtoLobby_DeckSkin.ProtoDeckList_Res.DeckInfo> deck_list
			{
				get
				{
					return this._deck_list;
				}
			}

			/// <summary>
			/// Second repeated list, handled the same way as deck_list; the two lists are
			/// independent, and nothing here links an entry of one to an entry of the other.
			/// </summary>
			private readonly List<ProtoLobby_DeckSkin.ProtoDeckList_Res.JobInfo> _job_info = new List<ProtoLobby_DeckSkin.ProtoDeckList_Res.JobInfo>();

			[ProtoMember(3, Name="job_info", DataFormat=DataFormat.Default)]
			public List<ProtoLobby_DeckSkin.ProtoDeckList_Res.JobInfo> job_info
			{
				get
				{
					return this._job_info;
				}
			}

			private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}

			/// <summary>
			/// One deck entry. All four members are optional, so each keeps a nullable backing
			/// field and a Specified flag, and no getter returns null for an absent value.
			/// </summary>
			[Serializable, ProtoContract(Name="DeckInfo")]
			public class DeckInfo : IExtensible
			{
				/// <summary>
				/// Null means the name was not present in the data or was cleared through
				/// deck_nameSpecified.
				/// </summary>
				private string _deck_name;

				[ProtoMember(1, IsRequired=false, Name="deck_name", DataFormat=DataFormat.Default)]
				public string deck_name
				{
					get
					{
						// Absent names read back as the empty string, so deck_nameSpecified is
						// needed to tell a missing name from one sent as empty.
						return this._deck_name ?? "";
					}
					set
					{
						this._deck_name = value;
					}
				}

				/// <summary>
				/// Presence flag for deck_name; Browsable(false) hides it from property grids, and
				/// XmlIgnore keeps XmlSerializer from emitting it as data.
				/// </summary>
				[Browsable(false)]
				[XmlIgnore]
				public bool deck_nameSpecified
				{
					get
					{
						return this._deck_name != null;
					}
					set
					{
						// flag is true only when the assignment would change presence, either
						// setting true while unset or false while set; otherwise nothing happens.
						bool flag = value == (this._deck_name == null);
						if (flag)
						{
							// Setting true on an unset name stores the getter's fallback, so
							// deck_nameSpecified = true turns null into "" and an empty string is
							// then written; setting false drops the value.
							this._deck_name = (value ? this.deck_name : null);
						}
					}
				}

				/// <summary>
				/// protobuf-net finds this private method by the ShouldSerialize plus member name
				/// pattern and writes deck_name only when it returns true.
				/// </summary>
				private bool ShouldSerializedeck_name()
				{
					return this.deck_nameSpecified;
				}

				/// <summary>
				/// Found by the Reset plus member name pattern; it marks the field absent instead
				/// of assigning an empty value.
				/// </summary>
				private void Resetdeck_name()
				{
					this.deck_nameSpecified = false;
				}

				/// <summary>
				/// Nullable so an absent value differs from a received 0.
				/// </summary>
				private int? _job;

				[ProtoMember(2, IsRequired=false, Name="job", DataFormat=DataFormat.TwosComplement)]
				public int job
				{
					get
					{
						int? job = this._job;
						// Both branches yield 0 for an absent value, so the getter alone cannot
						// show presence; jobSpecified can.
						return (!job.HasValue) ? 0 : job.GetValueOrDefault();
					}
					set
					{
						// Any assignment, including 0, marks the field present, so job = 0 causes
						// tag 2 to be written with value 0.
						this._job = new int?(value);
					}
				}

				[Browsable(false)]
				[XmlIgnore]
				public bool jobSpecified
				{
					get
					{
						return this._job != null;
					}
					set
					{
						bool flag = value == (this._job == null);
						if (flag)
						{
							// Example: with _job null, jobSpecified = true stores 0 and makes the
							// field present; with _job 5, jobSpecified = false clears it, and job
							// then reads 0.
							this._job = ((!value) ? null : new int?(this.job));
						}
					}
				}

				private bool ShouldSerializejob()
				{
					return this.jobSpecified;
				}

				private void Resetjob()
				{
					this.jobSpecified = false;
				}

				/// <summary>
				/// Same nullable pattern as job; an absent value reads as 0.
				/// </summary>
				private int? _deck_seq;

				[ProtoMember(3, IsRequired=false, Name="deck_seq", DataFormat=DataFormat.TwosComplement)]
				public int deck_seq
				{
					get
					{
						int? deck_seq = this._deck_seq;
						return (!deck_seq.HasValue) ? 0 : deck_seq.GetValueOrDefault();
					}
					set
					{
						this._deck_seq = new int?(value);
					}
				}

				[XmlIgnore]
				[Browsable(false)]
				public bool deck_seqSpecified
				{
					get
					{
						return this._deck_seq != null;
					}
					set
					{
						bool flag = value == (this._deck_seq == null);
						if (flag)
						{
							// Turning the flag on while unset stores 0, since deck_seq returns 0
							// for a null field.
							this._deck_seq = ((!value) ? null : new int?(this.deck_seq));
						}
					}
				}

				private bool ShouldSerializedeck_seq()
				{
					return this.deck_seqSpecified;
				}

				private void Resetdeck_seq()
				{
					this.deck_seqSpecified = false;
				}

				/// <summary>
				/// Stored as an int, not a bool, and the code treats every value alike; an absent
				/// value and a sent 0 both read as 0.
				/// </summary>
				private int? _is_broken;

				[ProtoMember(4, IsRequired=false, Name="is_broken", DataFormat=DataFormat.TwosComplement)]
				public int is_broken
				{
					get
					{
						int? is_broken = this._is_broken;
						return (!is_broken.HasValue) ? 0 : is_broken.GetValueOrDefault();
					}
					set
					{
						this._is_broken = new int?(value);
					}
				}

				[XmlIgnore]
				[Browsable(false)]
				public bool is_brokenSpecified
				{
					get
					{
						return this._is_broken != null;
					}
					set
					{
						bool flag = value == (this._is_broken == null);
						if (flag)
						{
							this._is_broken = ((!value) ? null : new int?(this.is_broken));
						}
					}
				}

				/// <summary>
				/// Returning false here keeps tag 4 off the wire entirely.
				/// </summary>
				private bool ShouldSerializeis_broken()
				{
					return this.is_brokenSpecified;
				}

				private void Resetis_broken()
				{
					this.is_brokenSpecified = false;
				}

				private IExtension extensionObject;

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
				}
			}

			/// <summary>
			/// Entry in the job_info list: five optional integers, each with its own nullable
			/// field, Specified flag and ShouldSerialize and Reset pair, so any subset may be
			/// present.
			/// </summary>
			[Serializable, ProtoContract(Name="JobInfo")]
			public class JobInfo : IExtensible
			{
				/// <summary>
				/// Tag 1 here, while the field of the same name in DeckInfo uses tag 2; tags are
				/// scoped to each class, so the two do not clash.
				/// </summary>
				private int? _job;

				[ProtoMember(1, IsRequired=false, Name="job", DataFormat=DataFormat.TwosComplement)]
				public int job
				{
					get
					{
						int? job = this._job;
						return (!job.HasValue) ? 0 : job.GetValueOrDefault();
					}
					set
					{
						this._job = new int?(value);
					}
				}

				[Browsable(false)]
				[XmlIgnore]
				public bool jobSpecified
				{
					get
					{
						return this._job != null;
					}
					set
					{
						bool flag = value == (this._job == null);
						if (flag)
						{
							this._job = ((!value) ? null : new int?(this.job));
						}
					}
				}

				private bool ShouldSerializejob()
				{
					return this.jobSpecified;
				}

				private void Resetjob()
				{
					this.jobSpecified = false;
				}

				/// <summary>
				/// Optional integer on tag 2; an absent value reads as 0.
				/// </summary>
				private int? _skin;

				[ProtoMember(2, IsRequired=false, Name="skin", DataFormat=DataFormat.TwosComplement)]
				public int skin
				{
					get
					{
						int? skin = this._skin;
						return (!skin.HasValue) ? 0 : skin.GetValueOrDefault();
					}
					set
					{
						this._skin = new int?(value);
					}
				}

				[Browsable(false)]
				[XmlIgnore]
				public bool skinSpecified
				{
					get
					{
						return this._skin != null;
					}
					set
					{
						bool flag = value == (this._skin == null);
						if (flag)
						{
							this._skin = ((!value) ? null : new int?(this.skin));
						}
					}
				}

				private bool ShouldSerializeskin()
				{
					return this.skinSpecified;
				}

				private void Resetskin()
				{
					this.skinSpecified = false;
				}

				/// <summary>
				/// Optional integer on tag 3; only deck_indexSpecified tells an absent value from a
				/// sent 0.
				/// </summary>
				private int? _deck_index;

				[ProtoMember(3, IsRequired=false, Name="deck_index", DataFormat=DataFormat.TwosComplement)]
				public int deck_index
				{
					get
					{
						int? deck_index = this._deck_index;
						return (!deck_index.HasValue) ? 0 : deck_index.GetValueOrDefault();
					}
					set
					{
						this._deck_index = new int?(value);
					}
				}

				[XmlIgnore]
				[Browsable(false)]
				public bool deck_indexSpecified
				{
					get
					{
						return this._deck_index != null;
					}
					set
					{
						bool flag = value == (this._deck_index == null);
						if (flag)
						{
							this._deck_index = ((!value) ? null : new int?(this.deck_index));
						}
					}
				}

				private bool ShouldSerializedeck_index()
				{
					return this.deck_indexSpecified;
				}

				private void Resetdeck_index()
				{
					this.deck_indexSpecified = false;
				}

				/// <summary>
				/// Optional integer on tag 4, encoded as a varint like the others.
				/// </summary>
				private int? _exp;

				[ProtoMember(4, IsRequired=false, Name="exp", DataFormat=DataFormat.TwosComplement)]
				public int exp
				{
					get
					{
						int? exp = this._exp;
						return (!exp.HasValue) ? 0 : exp.GetValueOrDefault();
					}
					set
					{
						this._exp = new int?(value);
					}
				}

				[XmlIgnore]
				[Browsable(false)]
				public bool expSpecified
				{
					get
					{
						return this._exp != null;
					}
					set
					{
						bool flag = value == (this._exp == null);
						if (flag)
						{
							this._exp = ((!value) ? null : new int?(this.exp));
						}
					}
				}

				private bool ShouldSerializeexp()
				{
					return this.expSpecified;
				}

				private void Resetexp()
				{
					this.expSpecified = false;
				}

				/// <summary>
				/// Optional integer on tag 5, the last field of this record.
				/// </summary>
				private int? _lv;

				[ProtoMember(5, IsRequired=false, Name="lv", DataFormat=DataFormat.TwosComplement)]
				public int lv
				{
					get
					{
						int? lv = this._lv;
						return (!lv.HasValue) ? 0 : lv.GetValueOrDefault();
					}
					set
					{
						this._lv = new int?(value);
					}
				}

				[XmlIgnore]
				[Browsable(false)]
				public bool lvSpecified
				{
					get
					{
						return this._lv != null;
					}
					set
					{
						bool flag = value == (this._lv == null);
						if (flag)
						{
							// Same presence toggle: turning lvSpecified on while unset stores 0,
							// and turning it off clears the value.
							this._lv = ((!value) ? null : new int?(this.lv));
						}
					}
				}

				private bool ShouldSerializelv()
				{
					return this.lvSpecified;
				}

				private void Resetlv()
				{
					this.lvSpecified = false;
				}

				/// <summary>
				/// Unrecognised tags inside a JobInfo entry are kept here, separately for each
				/// entry.
				/// </summary>
				private IExtension extensionObject;

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
				}
			}
		}

		/// <summary>
		/// Request body with three required integers; all are always written, so none can be left
		/// out, and 0 goes on the wire as a real value.
		/// </summary>
		[Serializable, ProtoContract(Name="ProtoChangeHeroAndDeck_Req")]
		public class ProtoChangeHeroAndDeck_Req : IExtensible
		{
			private int _hero_job;

			[ProtoMember(1, IsRequired=true, Name="hero_job", DataFormat=DataFormat.TwosComplement)]
			public int hero_job
			{
				get
				{
					return this._hero_job;
				}
				set
				{
					this._hero_job = value;
				}
			}

			private int _hero_skin;

			[ProtoMember(2, IsRequired=true, Name="hero_skin", DataFormat=DataFormat.TwosComplement)]
			public int hero_skin
			{
				get
				{
					return this._hero_skin;
				}
				set
				{
					this._hero_skin = value;
				}
			}

			private int _deck_seq;

			[ProtoMember(3, IsRequired=true, Name="deck_seq", DataFormat=DataFormat.TwosComplement)]
			public int deck_seq
			{
				get
				{
					return this._deck_seq;
				}
				set
				{
					this._deck_seq = value;
				}
			}

			private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}

		/// <summary>
		/// Response body carrying only the required result code.
		/// </summary>
		[Serializable, ProtoContract(Name="ProtoChangeHeroAndDeck_Res")]
		public class ProtoChangeHeroAndDeck_Res : IExtensible
		{
			private ProtoResult.ProtoResultCode _result;

			[ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.Default)]
			public ProtoResult.ProtoResultCode result
			{
				get
				{
					return this._result;
				}
				set
				{
					this._result = value;
				}
			}

			private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}

		/// <summary>
		/// Request body with two required integers, written even when 0.
		/// </summary>
		[Serializable, ProtoContract(Name="ProtoChangeHeroSkin_Req")]
		public class ProtoChangeHeroSkin_Req : IExtensible
		{
			private int _hero_job;

			[ProtoMember(1, IsRequired=true, Name="hero_job", DataFormat=DataFormat.TwosComplement)]
			public int hero_job
			{
				get
				{
					return this._hero_job;
				}
				set
				{
					this._hero_job = value;
				}
			}

			private int _hero_skin;

			[ProtoMember(2, IsRequired=true, Name="hero_skin", DataFormat=DataFormat.TwosComplement)]
			public int hero_skin
			{
				get
				{
					return this._hero_skin;
				}
				set
				{
					this._hero_skin = value;
				}
			}

			private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}

		/// <summary>
		/// Response body carrying only the required result code.
		/// </summary>
		[Serializable, ProtoContract(Name="ProtoChangeHeroSkin_Res")]
		public class ProtoChangeHeroSkin_Res : IExtensible
		{
			private ProtoResult.ProtoResultCode _result;

			[ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.Default)]
			public ProtoResult.ProtoResultCode result
			{
				get
				{
					return this._result;
				}
				set
				{
					this._result = value;
				}
			}

			private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}

		/// <summary>
		/// Request body with two required integers and a required string.
		/// </summary>
		[Serializable, ProtoContract(Name="ProtoChangeDeckName_Req")]
		public class ProtoChangeDeckName_Req : IExtensible
		{
			private int _hero_job;

			[ProtoMember(1, IsRequired=true, Name="hero_job", DataFormat=DataFormat.TwosComplement)]
			public int hero_job
			{
				get
				{
					return this._hero_job;
				}
				set
				{
					this._hero_job = value;
				}
			}

			private int _deck_seq;

			[ProtoMember(2, IsRequired=true, Name="deck_seq", DataFormat=DataFormat.TwosComplement)]
			public int deck_seq
			{
				get
				{
					return this._deck_seq;
				}
				set
				{
					this._deck_seq = value;
				}
			}

			private string _deck_name;

			/// <summary>
			/// Unlike DeckInfo.deck_name, this getter has no empty-string fallback, so it returns
			/// null until a value is set or read.
			/// </summary>
			[ProtoMember(3, IsRequired=true, Name="deck_name", DataFormat=DataFormat.Default)]
			public string deck_name
			{
				get
				{
					return this._deck_name;
				}
				set
				{
					this._deck_name = value;
				}
			}

			private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}

		/// <summary>
		/// Response body carrying only the required result code.
		/// </summary>
		[Serializable, ProtoContract(Name="ProtoChangeDeckName_Res")]
		public class ProtoChangeDeckName_Res : IExtensible
		{
			private ProtoResult.ProtoResultCode _result;

			[ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.Default)]
			public ProtoResult.ProtoResultCode result
			{
				get
				{
					return this._result;
				}
				set
				{
					this._result = value;
				}
			}

			private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}

		/// <summary>
		/// Request body with one required integer.
		/// </summary>
		[Serializable, ProtoContract(Name="ProtoSkinInfo_Req")]
		public class ProtoSkinInfo_Req : IExtensible
		{
			private int _job;

			[ProtoMember(1, IsRequired=true, Name="job", DataFormat=DataFormat.TwosComplement)]
			public int job
			{
				get
				{
					return this._job;
				}
				set
				{
					this._job = value;
				}
			}

			private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}

		/// <summary>
		/// Response body: a required result code and a repeated list of InnerSkinInfo entries.
		/// </summary>
		[Serializable, ProtoContract(Name="ProtoSkinInfo_Res")]
		public class ProtoSkinInfo_Res : IExtensible
		{
			private ProtoResult.ProtoResultCode _result;

			[ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.Default)]
			public ProtoResult.ProtoResultCode result
			{
				get
				{
					return this._result;
				}
				set
				{
					this._result = value;
				}
			}

			/// <summary>
			/// Getter-only list created with the object; decoded entries are appended to it, and an
			/// empty list writes no bytes.
			/// </summary>
			private readonly List<ProtoLobby_DeckSkin.ProtoSkinInfo_Res.InnerSkinInfo> _skins = new List<ProtoLobby_DeckSkin.ProtoSkinInfo_Res.InnerSkinInfo>();

			[ProtoMember(2, Name="skins", DataFormat=DataFormat.Default)]
			public List<ProtoLobby_DeckSkin.ProtoSkinInfo_Res.InnerSkinInfo> skins
			{
				get
				{
					return this._skins;
				}
			}

			private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}

			/// <summary>
			/// One entry of the skins list, made of two optional integers that use the nullable and
			/// Specified pattern.
			/// </summary>
			[Serializable, ProtoContract(Name="InnerSkinInfo")]
			public class InnerSkinInfo : IExtensible
			{
				/// <summary>
				/// Null when the entry arrived without tag 1; hero_job then reads 0.
				/// </summary>
				private int? _hero_job;

				[ProtoMember(1, IsRequired=false, Name="hero_job", DataFormat=DataFormat.TwosComplement)]
				public int hero_job
				{
					get
					{
						int? hero_job = this._hero_job;
						return (!hero_job.HasValue) ? 0 : hero_job.GetValueOrDefault();
					}
					set
					{
						this._hero_job = new int?(value);
					}
				}

				[Browsable(false)]
				[XmlIgnore]
				public bool hero_jobSpecified
				{
					get
					{
						return this._hero_job != null;
					}
					set
					{
						bool flag = value == (this._hero_job == null);
						if (flag)
						{
							// Acts only when presence changes; turning it on while unset stores 0.
							this._hero_job = ((!value) ? null : new int?(this.hero_job));
						}
					}
				}

				private bool ShouldSerializehero_job()
				{
					return this.hero_jobSpecified;
				}

				private void Resethero_job()
				{
					this.hero_jobSpecified = false;
				}

				/// <summary>
				/// Optional integer on tag 2; an entry may carry one of the two fields without the
				/// other.
				/// </summary>
				private int? _hero_skin;

				[ProtoMember(2, IsRequired=false, Name="hero_skin", DataFormat=DataFormat.TwosComplement)]
				public int hero_skin
				{
					get
					{
						int? hero_skin = this._hero_skin;
						return (!hero_skin.HasValue) ? 0 : hero_skin.GetValueOrDefault();
					}
					set
					{
						this._hero_skin = new int?(value);
					}
				}

				[Browsable(false)]
				[XmlIgnore]
				public bool hero_skinSpecified
				{
					get
					{
						return this._hero_skin != null;
					}
					set
					{
						bool flag = value == (this._hero_skin == null);
						if (flag)
						{
							this._hero_skin = ((!value) ? null : new int?(this.hero_skin));
						}
					}
				}

				private bool ShouldSerializehero_skin()
				{
					return this.hero_skinSpecified;
				}

				private void Resethero_skin()
				{
					this.hero_skinSpecified = false;
				}

				private IExtension extensionObject;

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
				}
			}
		}

		/// <summary>
		/// Request body with two required integers, written even when 0.
		/// </summary>
		[Serializable, ProtoContract(Name="ProtoBuySkin_Req")]
		public class ProtoBuySkin_Req : IExtensible
		{
			private int _job;

			[ProtoMember(1, IsRequired=true, Name="job", DataFormat=DataFormat.TwosComplement)]
			public int job
			{
				get
				{
					return this._job;
				}
				set
				{
					this._job = value;
				}
			}

			private int _skin;

			[ProtoMember(2, IsRequired=true, Name="skin", DataFormat=DataFormat.TwosComplement)]
			public int skin
			{
				get
				{
					return this._skin;
				}
				set
				{
					this._skin = value;
				}
			}

			private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}

		/// <summary>
		/// Response body: a required result code plus one optional integer.
		/// </summary>
		[Serializable, ProtoContract(Name="ProtoBuySkin_Res")]
		public class ProtoBuySkin_Res : IExtensible
		{
			private ProtoResult.ProtoResultCode _result;

			[ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.Default)]
			public ProtoResult.ProtoResultCode result
			{
				get
				{
					return this._result;
				}
				set
				{
					this._result = value;
				}
			}

			/// <summary>
			/// Nullable so a response without tag 2 stays distinct from one that sends 0.
			/// </summary>
			private int? _user_jewel;

			[ProtoMember(2, IsRequired=false, Name="user_jewel", DataFormat=DataFormat.TwosComplement)]
			public int user_jewel
			{
				get
				{
					int? user_jewel = this._user_jewel;
					// An absent value reads as 0; check user_jewelSpecified before treating 0 as a
					// sent value.
					return (!user_jewel.HasValue) ? 0 : user_jewel.GetValueOrDefault();
				}
				set
				{
					this._user_jewel = new int?(value);
				}
			}

			[XmlIgnore]
			[Browsable(false)]
			public bool user_jewelSpecified
			{
				get
				{
					return this._user_jewel != null;
				}
				set
				{
					// Example: with _user_jewel 120, user_jewelSpecified = false sets it to null
					// and user_jewel then reads 0; assigning true again stores 0, not 120.
					bool flag = value == (this._user_jewel == null);
					if (flag)
					{
						this._user_jewel = ((!value) ? null : new int?(this.user_jewel));
					}
				}
			}

			/// <summary>
			/// protobuf-net writes tag 2 only while this returns true.
			/// </summary>
			private bool ShouldSerializeuser_jewel()
			{
				return this.user_jewelSpecified;
			}

			private void Resetuser_jewel()
			{
				this.user_jewelSpecified = false;
			}

			private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}

		/// <summary>
		/// Packet index values for this group; ProtoEnum pins each name to its wire value. Values
		/// are 512 apart, and each sits 64 below its request body's tag and 128 below its response
		/// body's tag.
		/// </summary>
		[ProtoContract(Name="EnumPacketIndex")]
		public enum EnumPacketIndex
		{
			/// <summary>
			/// 513 pairs with body tags 577 and 641.
			/// </summary>
			[ProtoEnum(Name="eDeck_List", Value=513)]
			eDeck_List = 513,
			[ProtoEnum(Name="eHero_And_Deck_Change", Value=1025)]
			eHero_And_Deck_Change = 1025,
			[ProtoEnum(Name="eHero_Skin_Change", Value=1537)]
			eHero_Skin_Change = 1537,
			[ProtoEnum(Name="eDeck_Name_Change", Value=2049)]
			eDeck_Name_Change = 2049,
			[ProtoEnum(Name="eSkin_Info", Value=2561)]
			eSkin_Info = 2561,
			/// <summary>
			/// 3073 is the last value and pairs with tags 3137 and 3201.
			/// </summary>
			[ProtoEnum(Name="eBuy_Skin", Value=3073)]
			eBuy_Skin = 3073
		}
	}
}
