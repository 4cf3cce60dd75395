/*
 * Defines the protobuf-net contracts for the lobby's friend traffic: one envelope class,
 * ProtoLobby_Friend, holds a required packet_index and one optional slot for each request,
 * response and notification, and every message type is nested inside it. A sender builds an inner
 * message, assigns it to the matching envelope property, sets packet_index from EnumPacketIndex
 * and serializes the envelope; after deserializing, any slot that was not on the wire stays null.
 * Optional scalars sit in nullable backing fields so that "not sent" can be told apart from zero
 * or empty, and each has a Specified property plus ShouldSerialize and Reset methods that
 * protobuf-net uses to decide what to write. Each list-bearing response carries an is_last value
 * next to its list.
 */
namespace ProtoBufLobby_Friend
{
  #region [MessageSet]

  #region [Standard]

  /// <summary>
  /// Envelope for every friend message: packet_index is always written, and each payload property
  /// has its own field number, so any mix of payloads could be set on one instance. Nothing in this
  /// class ties packet_index to the payload that is filled, so whoever builds an envelope keeps the
  /// two consistent. The nested types are reached as ProtoLobby_Friend.ProtoFriendSearch_Req_v14
  /// and so on from outside this class.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoLobby_Friend")]
  public class ProtoLobby_Friend : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Plain int rather than int?, so a fresh envelope holds 0 until a caller assigns a value, and
    /// there is no way to mark it absent.
    /// </summary>
    private int _packet_index;
    /// <summary>
    /// Payload slots start as null, and protobuf-net writes nothing for a null reference member, so
    /// only the payloads a caller assigns reach the wire.
    /// </summary>
    private ProtoFriendSearch_Req_v14 _proto_friend_search_req_v14 = null;
    private ProtoFriendSearch_Res_v14 _proto_friend_search_res_v14 = null;
    private ProtoFriendRequest_Req _proto_friend_request_req = null;
    private ProtoFriendRequest_Res _proto_friend_request_res = null;
    private ProtoFriendRequestList_Req_v14 _proto_friend_request_list_req_v14 = null;
    private ProtoFriendRequestList_Res_v14 _proto_friend_request_list_res_v14 = null;
    private ProtoFriendList_Req_v14 _proto_friend_list_req_v14 = null;
    private ProtoFriendList_Res_v14 _proto_friend_list_res_v14 = null;
    private ProtoFriendResponse_Req _proto_friend_response_req = null;
    private ProtoFriendResponse_Res _proto_friend_response_res = null;
    private ProtoFriendBan_Req _proto_friend_ban_req = null;
    private ProtoFriendBan_Res _proto_friend_ban_res = null;
    private ProtoFriendCheckState_Req _proto_friend_check_state_req = null;
    private ProtoFriendCheckState_Res _proto_friend_check_state_res = null;
    private ProtoFriendState_Noti _proto_friend_state_noti = null;
    /// <summary>
    /// Required and encoded as a TwosComplement varint, so the value is written even when it is 0.
    /// A negative value would take the full ten-byte varint form, while the EnumPacketIndex values
    /// such as 514 or 12001 fit in two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int packet_index
    {
      get { return _packet_index; }
      set { _packet_index = value; }
    }
    /// <summary>
    /// Field 578 is the eFriend_Search_v14 value 514 plus 64, and the matching response below uses
    /// 514 plus 128. The same +64 request / +128 response spacing holds for every pair in the 514
    /// to 3073 range, which keeps the field numbers of new pairs predictable.
    /// </summary>
    [global::ProtoBuf.ProtoMember(578, IsRequired = false, Name=@"proto_friend_search_req_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoFriendSearch_Req_v14 proto_friend_search_req_v14
    {
      get { return _proto_friend_search_req_v14; }
      set { _proto_friend_search_req_v14 = value; }
    }
    /// <summary>
    /// Field 642 is 514 + 128, the response half of the search pair. DefaultValue(null) matches the
    /// field initializer, so a null here means no search result is carried.
    /// </summary>
    [global::ProtoBuf.ProtoMember(642, IsRequired = false, Name=@"proto_friend_search_res_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoFriendSearch_Res_v14 proto_friend_search_res_v14
    {
      get { return _proto_friend_search_res_v14; }
      set { _proto_friend_search_res_v14 = value; }
    }
    /// <summary>
    /// Field 1089 is eFriend_Request (1025) plus 64. This request has no _v14 suffix and carries
    /// only a name, unlike the search request above.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1089, IsRequired = false, Name=@"proto_friend_request_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoFriendRequest_Req proto_friend_request_req
    {
      get { return _proto_friend_request_req; }
      set { _proto_friend_request_req = value; }
    }
    /// <summary>
    /// Field 1153 is 1025 + 128. The response only reports a result code and echoes nothing from
    /// the request.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1153, IsRequired = false, Name=@"proto_friend_request_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoFriendRequest_Res proto_friend_request_res
    {
      get { return _proto_friend_request_res; }
      set { _proto_friend_request_res = value; }
    }
    /// <summary>
    /// Fields 1602 and 1666 are eFriend_Request_List_v14 (1538) plus 64 and plus 128, following the
    /// same spacing as the search pair.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1602, IsRequired = false, Name=@"proto_friend_request_list_req_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoFriendRequestList_Req_v14 proto_friend_request_list_req_v14
    {
      get { return _proto_friend_request_list_req_v14; }
      set { _proto_friend_request_list_req_v14 = value; }
    }
    [global::ProtoBuf.ProtoMember(1666, IsRequired = false, Name=@"proto_friend_request_list_res_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoFriendRequestList_Res_v14 proto_friend_request_list_res_v14
    {
      get { return _proto_friend_request_list_res_v14; }
      set { _proto_friend_request_list_res_v14 = value; }
    }
    /// <summary>
    /// Fields 2114 and 2178 are eFriend_List_v14 (2050) plus 64 and plus 128. The list response
    /// below reuses the same InnerFriendInfo layout as the request-list response.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2114, IsRequired = false, Name=@"proto_friend_list_req_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoFriendList_Req_v14 proto_friend_list_req_v14
    {
      get { return _proto_friend_list_req_v14; }
      set { _proto_friend_list_req_v14 = value; }
    }
    [global::ProtoBuf.ProtoMember(2178, IsRequired = false, Name=@"proto_friend_list_res_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoFriendList_Res_v14 proto_friend_list_res_v14
    {
      get { return _proto_friend_list_res_v14; }
      set { _proto_friend_list_res_v14 = value; }
    }
    /// <summary>
    /// Fields 2625 and 2689 are eFriend_Response (2561) plus 64 and plus 128. The request names the
    /// other player and chooses accept or refuse through EnumResponseType.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2625, IsRequired = false, Name=@"proto_friend_response_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoFriendResponse_Req proto_friend_response_req
    {
      get { return _proto_friend_response_req; }
      set { _proto_friend_response_req = value; }
    }
    [global::ProtoBuf.ProtoMember(2689, IsRequired = false, Name=@"proto_friend_response_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoFriendResponse_Res proto_friend_response_res
    {
      get { return _proto_friend_response_res; }
      set { _proto_friend_response_res = value; }
    }
    /// <summary>
    /// Fields 3137 and 3201 are eFriend_Ban (3073) plus 64 and plus 128. The ban request carries a
    /// name and its response only a result code.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3137, IsRequired = false, Name=@"proto_friend_ban_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoFriendBan_Req proto_friend_ban_req
    {
      get { return _proto_friend_ban_req; }
      set { _proto_friend_ban_req = value; }
    }
    [global::ProtoBuf.ProtoMember(3201, IsRequired = false, Name=@"proto_friend_ban_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoFriendBan_Res proto_friend_ban_res
    {
      get { return _proto_friend_ban_res; }
      set { _proto_friend_ban_res = value; }
    }
    /// <summary>
    /// Field 11101 is eFriend_Check_State (11001) plus 100, and the response below is 11001 plus
    /// 200. The +64/+128 spacing used for the lower packets does not hold here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11101, IsRequired = false, Name=@"proto_friend_check_state_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoFriendCheckState_Req proto_friend_check_state_req
    {
      get { return _proto_friend_check_state_req; }
      set { _proto_friend_check_state_req = value; }
    }
    /// <summary>
    /// Field 11201 = 11001 + 200. This response's list uses InnerMemberState, not InnerFriendInfo.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11201, IsRequired = false, Name=@"proto_friend_check_state_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoFriendCheckState_Res proto_friend_check_state_res
    {
      get { return _proto_friend_check_state_res; }
      set { _proto_friend_check_state_res = value; }
    }
    /// <summary>
    /// Field 12001 equals the eFriend_State value itself. It is the only slot with no request or
    /// response partner, so a notification arrives without a matching request slot.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12001, IsRequired = false, Name=@"proto_friend_state_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoFriendState_Noti proto_friend_state_noti
    {
      get { return _proto_friend_state_noti; }
      set { _proto_friend_state_noti = value; }
    }
    /// <summary>
    /// protobuf-net keeps fields it does not recognise here during deserialization, so an envelope
    /// read and then written again carries those unknown fields through unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to protobuf-net, which creates the extension store lazily when createIfMissing is
    /// true and otherwise may return null while no unknown field has been seen.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  #region [InnerMessage]

    /// <summary>
    /// Friend record nested directly in the envelope, numbered 1 to 6 with last_connect_date at 6
    /// and no flag field. The three responses below each declare their own InnerFriendInfo with
    /// flag at 6 and last_connect_date at 7, so these are separate C# types that share only a
    /// contract name and are not interchangeable.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerFriendInfo")]
    public class InnerFriendInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Null means the field was not set or not received, which is kept apart from an empty string
      /// through user_nameSpecified.
      /// </summary>
      private string _user_name;
      /// <summary>
      /// Optional string: the getter never returns null, because a missing value reads as "".
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_name
      {
        get { return _user_name ?? ""; }
        set { _user_name = value; }
      }
      /// <summary>
      /// True exactly when the backing field holds a value, including "", so it reports presence
      /// rather than content.
      /// </summary>
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_nameSpecified
      {
        get { return _user_name != null; }
        // Acts only when asked to change presence: setting true on a null field stores the
        // getter's "" so the field becomes present and empty, and setting false on a set field
        // clears it to null. Setting true when a value is already present leaves that value
        // unchanged.
        set { if (value == (_user_name == null)) _user_name = value ? this.user_name : null; }
      }
      /// <summary>
      /// protobuf-net calls this to decide whether to write field 1; an unset name is skipped,
      /// while an explicitly empty name is written as a zero-length string.
      /// </summary>
      private bool ShouldSerializeuser_name() { return user_nameSpecified; }
      /// <summary>
      /// Called by protobuf-net to clear the member; it routes through the Specified setter, so the
      /// backing field ends up null.
      /// </summary>
      private void Resetuser_name() { user_nameSpecified = false; }

      /// <summary>
      /// Same presence rules as user_name: null is absent, and the getter turns null into "".
      /// </summary>
      private string _clan_name;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clan_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string clan_name
      {
        get { return _clan_name ?? ""; }
        set { _clan_name = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool clan_nameSpecified
      {
        get { return _clan_name != null; }
        set { if (value == (_clan_name == null)) _clan_name = value ? this.clan_name : null; }
      }
      private bool ShouldSerializeclan_name() { return clan_nameSpecified; }
      private void Resetclan_name() { clan_nameSpecified = false; }

      /// <summary>
      /// Nullable so that an absent hero_job can be told apart from a sent 0; the public property
      /// hides this and reads both as 0.
      /// </summary>
      private int? _hero_job;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hero_job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int hero_job
      {
        // Returns 0 when the field is absent. Callers that must tell "unsent" from a real 0 check
        // hero_jobSpecified instead.
        get { return _hero_job ?? default(int); }
        set { _hero_job = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool hero_jobSpecified
      {
        get { return _hero_job != null; }
        // Example: with _hero_job null, hero_jobSpecified = true stores 0 and the field is then
        // written as 0. Setting false afterwards returns it to null so it is skipped on the wire.
        set { if (value == (_hero_job == null)) _hero_job = value ? this.hero_job : (int?)null; }
      }
      private bool ShouldSerializehero_job() { return hero_jobSpecified; }
      private void Resethero_job() { hero_jobSpecified = false; }

      /// <summary>
      /// Same nullable pattern as hero_job, written as a TwosComplement varint when present.
      /// </summary>
      private int? _hero_skin;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hero_skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int hero_skin
      {
        get { return _hero_skin ?? default(int); }
        set { _hero_skin = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool hero_skinSpecified
      {
        get { return _hero_skin != null; }
        set { if (value == (_hero_skin == null)) _hero_skin = value ? this.hero_skin : (int?)null; }
      }
      private bool ShouldSerializehero_skin() { return hero_skinSpecified; }
      private void Resethero_skin() { hero_skinSpecified = false; }

      /// <summary>
      /// Nullable like the other ints: an absent trophy reads as 0, and trophySpecified tells
      /// whether it was actually sent.
      /// </summary>
      private int? _trophy;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int trophy
      {
        get { return _trophy ?? default(int); }
        set { _trophy = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool trophySpecified
      {
        get { return _trophy != null; }
        // Example: trophy = 150 sets the field, so trophySpecified is true; trophySpecified =
        // false then nulls it and drops the 150 from the next serialization.
        set { if (value == (_trophy == null)) _trophy = value ? this.trophy : (int?)null; }
      }
      private bool ShouldSerializetrophy() { return trophySpecified; }
      private void Resettrophy() { trophySpecified = false; }

      /// <summary>
      /// Kept as free text; nothing here parses or checks its format, so whatever string the server
      /// sends is passed through as is.
      /// </summary>
      private string _last_connect_date;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"last_connect_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string last_connect_date
      {
        get { return _last_connect_date ?? ""; }
        set { _last_connect_date = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool last_connect_dateSpecified
      {
        get { return _last_connect_date != null; }
        set { if (value == (_last_connect_date == null)) _last_connect_date = value ? this.last_connect_date : null; }
      }
      private bool ShouldSerializelast_connect_date() { return last_connect_dateSpecified; }
      private void Resetlast_connect_date() { last_connect_dateSpecified = false; }

      /// <summary>
      /// Unknown-field store for this record, separate from the envelope's, so unrecognised fields
      /// inside a friend entry also survive a read and write.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion //[InnerMessage]

    #region [MessageSet_v14]

    /// <summary>
    /// Search query: the single name is required and stored as a plain string, so it has no
    /// Specified flag and no "" fallback, and a fresh instance holds null until assigned.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendSearch_Req_v14")]
    public class ProtoFriendSearch_Req_v14 : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Plain string with no null guard, unlike the optional fields in InnerFriendInfo; the getter
      /// returns exactly what was stored.
      /// </summary>
      private string _name;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Search reply: a required result code, the matching players in search_result, and an optional
    /// is_last value. Its nested InnerFriendInfo adds a flag field that the envelope-level record
    /// lacks.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendSearch_Res_v14")]
    public class ProtoFriendSearch_Res_v14 : global::ProtoBuf.IExtensible
    {

    #region [InnerMessage]

      /// <summary>
      /// Seven-field friend record local to the search response; identical in layout to the records
      /// in the two list responses but a separate C# type, so lists of one cannot be assigned to
      /// another.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerFriendInfo")]
      public class InnerFriendInfo : global::ProtoBuf.IExtensible
      {
        private string _user_name;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
          get { return _user_name ?? ""; }
          set { _user_name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified
        {
          get { return _user_name != null; }
          // Same presence toggle as elsewhere: true on null stores "", false on non-null stores
          // null, and any other combination leaves the field alone.
          set { if (value == (_user_name == null)) _user_name = value ? this.user_name : null; }
        }
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        private string _clan_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clan_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string clan_name
        {
          get { return _clan_name ?? ""; }
          set { _clan_name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool clan_nameSpecified
        {
          get { return _clan_name != null; }
          set { if (value == (_clan_name == null)) _clan_name = value ? this.clan_name : null; }
        }
        private bool ShouldSerializeclan_name() { return clan_nameSpecified; }
        private void Resetclan_name() { clan_nameSpecified = false; }

        private int? _hero_job;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hero_job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hero_job
        {
          // Absent reads as 0, the same as a sent 0; hero_jobSpecified distinguishes the two.
          get { return _hero_job ?? default(int); }
          set { _hero_job = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hero_jobSpecified
        {
          get { return _hero_job != null; }
          set { if (value == (_hero_job == null)) _hero_job = value ? this.hero_job : (int?)null; }
        }
        private bool ShouldSerializehero_job() { return hero_jobSpecified; }
        private void Resethero_job() { hero_jobSpecified = false; }

        private int? _hero_skin;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hero_skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hero_skin
        {
          get { return _hero_skin ?? default(int); }
          set { _hero_skin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hero_skinSpecified
        {
          get { return _hero_skin != null; }
          set { if (value == (_hero_skin == null)) _hero_skin = value ? this.hero_skin : (int?)null; }
        }
        private bool ShouldSerializehero_skin() { return hero_skinSpecified; }
        private void Resethero_skin() { hero_skinSpecified = false; }

        private int? _trophy;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int trophy
        {
          get { return _trophy ?? default(int); }
          set { _trophy = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool trophySpecified
        {
          get { return _trophy != null; }
          set { if (value == (_trophy == null)) _trophy = value ? this.trophy : (int?)null; }
        }
        private bool ShouldSerializetrophy() { return trophySpecified; }
        private void Resettrophy() { trophySpecified = false; }

        /// <summary>
        /// Optional int at field 6, stored nullable; it shifts last_connect_date to field 7 in this
        /// layout.
        /// </summary>
        private int? _flag;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int flag
        {
          // An absent flag reads as 0, so readers that care whether it was sent use flagSpecified.
          get { return _flag ?? default(int); }
          set { _flag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool flagSpecified
        {
          get { return _flag != null; }
          // Example: with _flag null, flagSpecified = true stores 0; with _flag holding 3,
          // flagSpecified = false clears it and ShouldSerializeflag then returns false.
          set { if (value == (_flag == null)) _flag = value ? this.flag : (int?)null; }
        }
        private bool ShouldSerializeflag() { return flagSpecified; }
        private void Resetflag() { flagSpecified = false; }

        /// <summary>
        /// Field 7 here, not 6 as in the envelope-level record, so the number must stay 7 to match
        /// any peer built from this layout.
        /// </summary>
        private string _last_connect_date;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"last_connect_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string last_connect_date
        {
          // Never returns null: an absent date reads as "".
          get { return _last_connect_date ?? ""; }
          set { _last_connect_date = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool last_connect_dateSpecified
        {
          get { return _last_connect_date != null; }
          set { if (value == (_last_connect_date == null)) _last_connect_date = value ? this.last_connect_date : null; }
        }
        private bool ShouldSerializelast_connect_date() { return last_connect_dateSpecified; }
        private void Resetlast_connect_date() { last_connect_dateSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      #endregion //[InnerMessage]

    /// <summary>
    /// Required result code, written on every response even when it holds the enum's default value.
    /// </summary>
    private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
    {
      get { return _result; }
      set { _result = value; }
    }

      /// <summary>
      /// Readonly and created up front, so the property never returns null and has no setter;
      /// protobuf-net fills it by appending each decoded entry to this existing list.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ProtoFriendSearch_Res_v14.InnerFriendInfo> _search_result = new global::System.Collections.Generic.List<ProtoFriendSearch_Res_v14.InnerFriendInfo>();
      /// <summary>
      /// Field 3, while is_last below is field 2; declaration order does not matter, since
      /// protobuf-net matches members by field number. No Packed option is set, which is required
      /// for a list of messages anyway.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, Name=@"search_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<ProtoFriendSearch_Res_v14.InnerFriendInfo> search_result
    {
      // Returns the live list, so callers add or clear entries on it directly; an empty list puts
      // nothing on the wire.
      get { return _search_result; }
    }

      /// <summary>
      /// Optional int stored nullable, so "not sent" differs from 0. Its meaning is not checked
      /// here; it is carried as sent.
      /// </summary>
      private int? _is_last;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_last", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int is_last
      {
        // Reads 0 when the field was not received, which cannot be told apart from a sent 0
        // without is_lastSpecified.
        get { return _is_last ?? default(int); }
        set { _is_last = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool is_lastSpecified
      {
        get { return _is_last != null; }
        // Setting is_lastSpecified = true on an absent value stores 0; setting it false on a
        // present value clears it so it is left off the wire.
        set { if (value == (_is_last == null)) _is_last = value ? this.is_last : (int?)null; }
      }
      private bool ShouldSerializeis_last() { return is_lastSpecified; }
      private void Resetis_last() { is_lastSpecified = false; }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Friend request keyed only by the target's name, required at field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendRequest_Req")]
    public class ProtoFriendRequest_Req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// No null guard on this required name; it is returned exactly as assigned.
      /// </summary>
      private string _name;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to a friend request; the required result code is the only payload.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendRequest_Res")]
    public class ProtoFriendRequest_Res : global::ProtoBuf.IExtensible
    {
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Takes a single required int named req; nothing here checks its range, so the value is sent
    /// exactly as set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendRequestList_Req_v14")]
    public class ProtoFriendRequestList_Req_v14 : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Plain int, so an unset req goes out as 0 because the field is required.
      /// </summary>
      private int _req;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int req
      {
        get { return _req; }
        set { _req = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pending-request list reply: result, friend_list at field 3, and is_last at field 2,
    /// mirroring the search reply's shape under different names.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendRequestList_Res_v14")]
    public class ProtoFriendRequestList_Res_v14 : global::ProtoBuf.IExtensible
    {

    #region [InnerMessage]

      /// <summary>
      /// Record type for pending requests; same seven fields and numbers as the search record, but
      /// its own C# type.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerFriendInfo")]
      public class InnerFriendInfo : global::ProtoBuf.IExtensible
      {
        private string _user_name;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
          get { return _user_name ?? ""; }
          set { _user_name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified
        {
          get { return _user_name != null; }
          set { if (value == (_user_name == null)) _user_name = value ? this.user_name : null; }
        }
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        private string _clan_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clan_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string clan_name
        {
          get { return _clan_name ?? ""; }
          set { _clan_name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool clan_nameSpecified
        {
          get { return _clan_name != null; }
          set { if (value == (_clan_name == null)) _clan_name = value ? this.clan_name : null; }
        }
        private bool ShouldSerializeclan_name() { return clan_nameSpecified; }
        private void Resetclan_name() { clan_nameSpecified = false; }

        private int? _hero_job;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hero_job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hero_job
        {
          get { return _hero_job ?? default(int); }
          set { _hero_job = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hero_jobSpecified
        {
          get { return _hero_job != null; }
          set { if (value == (_hero_job == null)) _hero_job = value ? this.hero_job : (int?)null; }
        }
        private bool ShouldSerializehero_job() { return hero_jobSpecified; }
        private void Resethero_job() { hero_jobSpecified = false; }

        private int? _hero_skin;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hero_skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hero_skin
        {
          get { return _hero_skin ?? default(int); }
          set { _hero_skin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hero_skinSpecified
        {
          get { return _hero_skin != null; }
          set { if (value == (_hero_skin == null)) _hero_skin = value ? this.hero_skin : (int?)null; }
        }
        private bool ShouldSerializehero_skin() { return hero_skinSpecified; }
        private void Resethero_skin() { hero_skinSpecified = false; }

        private int? _trophy;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int trophy
        {
          get { return _trophy ?? default(int); }
          set { _trophy = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool trophySpecified
        {
          get { return _trophy != null; }
          set { if (value == (_trophy == null)) _trophy = value ? this.trophy : (int?)null; }
        }
        private bool ShouldSerializetrophy() { return trophySpecified; }
        private void Resettrophy() { trophySpecified = false; }

        /// <summary>
        /// Optional flag at field 6; reads 0 when absent, and flagSpecified tells whether it was
        /// sent.
        /// </summary>
        private int? _flag;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int flag
        {
          get { return _flag ?? default(int); }
          set { _flag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool flagSpecified
        {
          get { return _flag != null; }
          set { if (value == (_flag == null)) _flag = value ? this.flag : (int?)null; }
        }
        private bool ShouldSerializeflag() { return flagSpecified; }
        private void Resetflag() { flagSpecified = false; }

        /// <summary>
        /// Field 7 as in the other seven-field records; the getter maps an absent value to "".
        /// </summary>
        private string _last_connect_date;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"last_connect_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string last_connect_date
        {
          get { return _last_connect_date ?? ""; }
          set { _last_connect_date = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool last_connect_dateSpecified
        {
          get { return _last_connect_date != null; }
          set { if (value == (_last_connect_date == null)) _last_connect_date = value ? this.last_connect_date : null; }
        }
        private bool ShouldSerializelast_connect_date() { return last_connect_dateSpecified; }
        private void Resetlast_connect_date() { last_connect_dateSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      #endregion //[InnerMessage]

    /// <summary>
    /// Required result code, written on every reply.
    /// </summary>
    private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
    {
      get { return _result; }
      set { _result = value; }
    }

      /// <summary>
      /// Readonly list that deserialization appends into; clearing it empties the reply, and
      /// replacing it is not possible because there is no setter.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ProtoFriendRequestList_Res_v14.InnerFriendInfo> _friend_list = new global::System.Collections.Generic.List<ProtoFriendRequestList_Res_v14.InnerFriendInfo>();
      [global::ProtoBuf.ProtoMember(3, Name=@"friend_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<ProtoFriendRequestList_Res_v14.InnerFriendInfo> friend_list
    {
      get { return _friend_list; }
    }

      /// <summary>
      /// Same optional int as in the search reply, at field 2 and stored nullable.
      /// </summary>
      private int? _is_last;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_last", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int is_last
      {
        get { return _is_last ?? default(int); }
        set { _is_last = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool is_lastSpecified
      {
        get { return _is_last != null; }
        // Presence toggle: true stores 0 when the value is absent, false drops a present value; a
        // matching request leaves the field unchanged.
        set { if (value == (_is_last == null)) _is_last = value ? this.is_last : (int?)null; }
      }
      private bool ShouldSerializeis_last() { return is_lastSpecified; }
      private void Resetis_last() { is_lastSpecified = false; }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Friend-list query carrying one required int, req, with the same shape as the request-list
    /// query.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendList_Req_v14")]
    public class ProtoFriendList_Req_v14 : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Because req is required and non-nullable, a caller that never sets it still sends 0.
      /// </summary>
      private int _req;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int req
      {
        get { return _req; }
        set { _req = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Friend-list reply with the same result / friend_list / is_last layout as the pending-request
    /// reply, each with its own nested record type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendList_Res_v14")]
    public class ProtoFriendList_Res_v14 : global::ProtoBuf.IExtensible
    {

    #region [InnerMessage]

      /// <summary>
      /// Record type for the friend list; the field numbers must stay in step with the other two
      /// seven-field records for peers that decode them alike.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerFriendInfo")]
      public class InnerFriendInfo : global::ProtoBuf.IExtensible
      {
        private string _user_name;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
          get { return _user_name ?? ""; }
          set { _user_name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified
        {
          get { return _user_name != null; }
          set { if (value == (_user_name == null)) _user_name = value ? this.user_name : null; }
        }
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        private string _clan_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clan_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string clan_name
        {
          get { return _clan_name ?? ""; }
          set { _clan_name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool clan_nameSpecified
        {
          get { return _clan_name != null; }
          set { if (value == (_clan_name == null)) _clan_name = value ? this.clan_name : null; }
        }
        private bool ShouldSerializeclan_name() { return clan_nameSpecified; }
        private void Resetclan_name() { clan_nameSpecified = false; }

        private int? _hero_job;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hero_job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hero_job
        {
          get { return _hero_job ?? default(int); }
          set { _hero_job = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hero_jobSpecified
        {
          get { return _hero_job != null; }
          set { if (value == (_hero_job == null)) _hero_job = value ? this.hero_job : (int?)null; }
        }
        private bool ShouldSerializehero_job() { return hero_jobSpecified; }
        private void Resethero_job() { hero_jobSpecified = false; }

        private int? _hero_skin;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hero_skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hero_skin
        {
          get { return _hero_skin ?? default(int); }
          set { _hero_skin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hero_skinSpecified
        {
          get { return _hero_skin != null; }
          set { if (value == (_hero_skin == null)) _hero_skin = value ? this.hero_skin : (int?)null; }
        }
        private bool ShouldSerializehero_skin() { return hero_skinSpecified; }
        private void Resethero_skin() { hero_skinSpecified = false; }

        private int? _trophy;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int trophy
        {
          get { return _trophy ?? default(int); }
          set { _trophy = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool trophySpecified
        {
          get { return _trophy != null; }
          set { if (value == (_trophy == null)) _trophy = value ? this.trophy : (int?)null; }
        }
        private bool ShouldSerializetrophy() { return trophySpecified; }
        private void Resettrophy() { trophySpecified = false; }

        /// <summary>
        /// Optional flag at field 6, read as 0 when absent; flagSpecified is the only way to know
        /// whether it arrived.
        /// </summary>
        private int? _flag;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int flag
        {
          get { return _flag ?? default(int); }
          set { _flag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool flagSpecified
        {
          get { return _flag != null; }
          set { if (value == (_flag == null)) _flag = value ? this.flag : (int?)null; }
        }
        private bool ShouldSerializeflag() { return flagSpecified; }
        private void Resetflag() { flagSpecified = false; }

        /// <summary>
        /// Field 7, optional, and read as "" when absent.
        /// </summary>
        private string _last_connect_date;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"last_connect_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string last_connect_date
        {
          get { return _last_connect_date ?? ""; }
          set { _last_connect_date = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool last_connect_dateSpecified
        {
          get { return _last_connect_date != null; }
          set { if (value == (_last_connect_date == null)) _last_connect_date = value ? this.last_connect_date : null; }
        }
        private bool ShouldSerializelast_connect_date() { return last_connect_dateSpecified; }
        private void Resetlast_connect_date() { last_connect_dateSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      #endregion //[InnerMessage]

    /// <summary>
    /// Required result code; always written, even when it holds the enum's default value.
    /// </summary>
    private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
    {
      get { return _result; }
      set { _result = value; }
    }

      /// <summary>
      /// Never null; entries are appended during deserialization, so reading into a fresh instance
      /// yields exactly the received entries.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ProtoFriendList_Res_v14.InnerFriendInfo> _friend_list = new global::System.Collections.Generic.List<ProtoFriendList_Res_v14.InnerFriendInfo>();
      [global::ProtoBuf.ProtoMember(3, Name=@"friend_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<ProtoFriendList_Res_v14.InnerFriendInfo> friend_list
    {
      get { return _friend_list; }
    }

      /// <summary>
      /// Optional int at field 2, with the same nullable storage as in the other list replies.
      /// </summary>
      private int? _is_last;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_last", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int is_last
      {
        get { return _is_last ?? default(int); }
        set { _is_last = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool is_lastSpecified
      {
        get { return _is_last != null; }
        set { if (value == (_is_last == null)) _is_last = value ? this.is_last : (int?)null; }
      }
      private bool ShouldSerializeis_last() { return is_lastSpecified; }
      private void Resetis_last() { is_lastSpecified = false; }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Answer to a pending friend request: the other player's name and a required accept or refuse
    /// choice.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendResponse_Req")]
    public class ProtoFriendResponse_Req : global::ProtoBuf.IExtensible
    {
      private string _name;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      /// <summary>
      /// Non-nullable and required, so it is always written; a fresh instance holds 0, which is
      /// neither eAccept (1) nor eRefuse (2), so callers set it before sending.
      /// </summary>
      private ProtoLobby_Friend.EnumResponseType _type;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ProtoLobby_Friend.EnumResponseType type
      {
        get { return _type; }
        set { _type = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to an accept or refuse; the result is required, while the chosen type may be echoed or
    /// left out.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendResponse_Res")]
    public class ProtoFriendResponse_Res : global::ProtoBuf.IExtensible
    {
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// Nullable so the reply can leave the type out; typeSpecified reports whether it was
      /// present.
      /// </summary>
      private ProtoLobby_Friend.EnumResponseType? _type;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ProtoLobby_Friend.EnumResponseType type
      {
        // An absent type reads as eAccept, so a reply with no type field looks like an acceptance
        // unless typeSpecified is checked first.
        get { return _type ?? ProtoLobby_Friend.EnumResponseType.eAccept; }
        set { _type = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool typeSpecified
      {
        get { return _type != null; }
        // Example: with _type null, typeSpecified = true stores eAccept (value 1), because that is
        // what the getter returns for an absent value; setting false on a present eRefuse clears
        // it to null.
        set { if (value == (_type == null)) _type = value ? this.type : (ProtoLobby_Friend.EnumResponseType?)null; }
      }
      /// <summary>
      /// protobuf-net writes field 2 only when a type was set, so an unset reply sends just the
      /// result.
      /// </summary>
      private bool ShouldSerializetype() { return typeSpecified; }
      private void Resettype() { typeSpecified = false; }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Block request keyed by the player's name, required at field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendBan_Req")]
    public class ProtoFriendBan_Req : global::ProtoBuf.IExtensible
    {
      private string _name;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to a block request; only the required result code is carried.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendBan_Res")]
    public class ProtoFriendBan_Res : global::ProtoBuf.IExtensible
    {
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// State query with one required int, req, mirroring the list queries; an unset value is sent
    /// as 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendCheckState_Req")]
    public class ProtoFriendCheckState_Req : global::ProtoBuf.IExtensible
    {
      private int _req;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int req
      {
        get { return _req; }
        set { _req = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply listing the connection state of several players: a required result and a member_state
    /// list at field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendCheckState_Res")]
    public class ProtoFriendCheckState_Res : global::ProtoBuf.IExtensible
    {

    #region [InnerMessage]

      /// <summary>
      /// Pairs a player name with a connection state; both fields are required, so unlike
      /// InnerFriendInfo there are no Specified flags or fallbacks.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerMemberState")]
      public class InnerMemberState : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Returned as stored, with no "" substitution, so it may be null on an instance that was
        /// never filled.
        /// </summary>
        private string _member_name;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"member_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string member_name
        {
          get { return _member_name; }
          set { _member_name = value; }
        }
        /// <summary>
        /// Required enum written as a TwosComplement varint; a fresh instance holds the enum type's
        /// default 0 until set.
        /// </summary>
        private ProtoCommon.EnumUserConnectionState _state;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ProtoCommon.EnumUserConnectionState state
        {
          get { return _state; }
          set { _state = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      #endregion //[InnerMessage]

    /// <summary>
    /// Required result code at field 1, written on every reply.
    /// </summary>
    private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
    {
      get { return _result; }
      set { _result = value; }
    }

      /// <summary>
      /// Field 2 here, unlike the friend lists which use field 3, because this reply has no is_last
      /// field. The list is created up front and filled by appending during deserialization.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ProtoFriendCheckState_Res.InnerMemberState> _member_state = new global::System.Collections.Generic.List<ProtoFriendCheckState_Res.InnerMemberState>();
      [global::ProtoBuf.ProtoMember(2, Name=@"member_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<ProtoFriendCheckState_Res.InnerMemberState> member_state
    {
      // The live list; an empty list writes nothing, so a reply without entries carries only the
      // result.
      get { return _member_state; }
    }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Unsolicited state change for one player: a required name and state, the same two fields as
    /// InnerMemberState but sent on its own.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendState_Noti")]
    public class ProtoFriendState_Noti : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Required name with no null fallback; returned exactly as assigned or decoded.
      /// </summary>
      private string _name;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      /// <summary>
      /// Required connection state, always written, including when it holds 0.
      /// </summary>
      private ProtoCommon.EnumUserConnectionState _state;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ProtoCommon.EnumUserConnectionState state
      {
        get { return _state; }
        set { _state = value; }
      }
      /// <summary>
      /// Keeps unknown fields of the notification so they survive being read and written again.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion //[MessageSet_v14]

    #region [Enum]

    /// <summary>
    /// Values a sender puts into packet_index. Each request/response pair's envelope field numbers
    /// are derived from these values: +64 and +128 for 514 through 3073, and +100 and +200 for
    /// 11001. eFriend_State is used unchanged as the notification's field number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
    public enum EnumPacketIndex
    {
            
      /// <summary>
      /// 514: the search pair sits at fields 578 and 642.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eFriend_Search_v14", Value=514)]
      eFriend_Search_v14 = 514,
            
      /// <summary>
      /// 1025: the friend-request pair sits at fields 1089 and 1153.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eFriend_Request", Value=1025)]
      eFriend_Request = 1025,
            
      /// <summary>
      /// 1538: the pending-request list pair sits at fields 1602 and 1666.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eFriend_Request_List_v14", Value=1538)]
      eFriend_Request_List_v14 = 1538,
            
      /// <summary>
      /// 2050: the friend-list pair sits at fields 2114 and 2178.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eFriend_List_v14", Value=2050)]
      eFriend_List_v14 = 2050,
            
      /// <summary>
      /// 2561: the accept or refuse pair sits at fields 2625 and 2689.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eFriend_Response", Value=2561)]
      eFriend_Response = 2561,
            
      /// <summary>
      /// 3073: the block pair sits at fields 3137 and 3201.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eFriend_Ban", Value=3073)]
      eFriend_Ban = 3073,
            
      /// <summary>
      /// 11001: the state-query pair sits at fields 11101 and 11201.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eFriend_Check_State", Value=11001)]
      eFriend_Check_State = 11001,
            
      /// <summary>
      /// 12001: identical to the notification's field number, since this packet has only one
      /// message.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eFriend_State", Value=12001)]
      eFriend_State = 12001,
    }
  
    /// <summary>
    /// Choice carried by ProtoFriendResponse_Req and echoed optionally by ProtoFriendResponse_Res;
    /// it has no member for 0, so the default of an unset enum field is not a named choice.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnumResponseType")]
    public enum EnumResponseType
    {
            
      /// <summary>
      /// Value 1, also what ProtoFriendResponse_Res.type returns when the field is absent.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eAccept", Value=1)]
      eAccept = 1,
            
      /// <summary>
      /// Value 2; only ever seen on a response when the field was actually sent.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eRefuse", Value=2)]
      eRefuse = 2,
    }
  
    #endregion //[Enum]

  }
  #endregion //[Standard]
}
#endregion //[MessageSet]
