#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace Valvodex.Cloud.Ideapills {
  /// <summary>Invites a friend, named by account alias or, on a repeated invite, by user id.</summary>
  public sealed class StartInviteRequest : pb::IMessage<StartInviteRequest> {
    /// <summary>
    /// One parser shared by all callers. Its factory builds a fresh instance for every parse, so
    /// parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<StartInviteRequest> _parser = new pb::MessageParser<StartInviteRequest>(() => new StartInviteRequest());
    public static pb::MessageParser<StartInviteRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is this message's position among the top-level messages of the file descriptor.
      // Reordering message declarations in the schema shifts every index, so this code must be
      // regenerated with it.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public StartInviteRequest() {
    }
    /// <summary>
    /// Copy constructor behind Clone. Strings are immutable and longs are values, so copying the
    /// fields gives a fully independent copy.
    /// </summary>
    public StartInviteRequest(StartInviteRequest other) : this() {
      userAlias_ = other.userAlias_;
      inviteeId_ = other.inviteeId_;
    }
    public StartInviteRequest Clone() {
      return new StartInviteRequest(this);
    }
    /// <summary>Field number for the "UserAlias" field.</summary>
    public const int UserAliasFieldNumber = 1;
    private string userAlias_ = "";
    public string UserAlias {
      get { return userAlias_; }
      set {
        // Null is rejected with an ArgumentNullException. The empty string is the unset value,
        // matching the field initializer above.
        userAlias_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Field number for the "InviteeId" field.</summary>
    public const int InviteeIdFieldNumber = 2;
    /// <summary>
    /// Zero is both the default and "not set". A receiver can't tell an explicit 0 from a request
    /// that carries only an alias.
    /// </summary>
    private long inviteeId_;
    public long InviteeId {
      get { return inviteeId_; }
      set {
        inviteeId_ = value;
      }
    }
    public override bool Equals(object other) {
      // The "as" cast yields null for any other type, and the typed overload returns false for
      // null.
      return Equals(other as StartInviteRequest);
    }
    public bool Equals(StartInviteRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // C# string inequality compares ordinally, so aliases that differ only in case are not
      // equal.
      if (UserAlias != other.UserAlias) return false;
      if (InviteeId != other.InviteeId) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      // Fields at their default are left out of the hash, so a fresh instance hashes to 1. This
      // keeps the hash consistent with Equals, which can't tell default from unset.
      if (UserAlias.Length != 0) hash ^= UserAlias.GetHashCode();
      if (InviteeId != 0L) hash ^= InviteeId.GetHashCode();
      return hash;
    }
    public override string ToString() {
      // Diagnostic JSON meant for logs and debugging, not for parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    /// <summary>
    /// Fields go out in field-number order and defaults are skipped, so an all-default request
    /// serializes to zero bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserAlias.Length != 0) {
        // A tag is (field number << 3) | wire type. Field 1 as length-delimited gives (1 << 3) | 2
        // = 10.
        output.WriteRawTag(10);
        output.WriteString(UserAlias);
      }
      if (InviteeId != 0L) {
        // Field 2 as varint gives (2 << 3) | 0 = 16.
        output.WriteRawTag(16);
        // int64 is sign-extended, so a negative id always takes a 10-byte varint, 11 bytes with
        // its tag.
        output.WriteInt64(InviteeId);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (UserAlias.Length != 0) {
        // The 1 is the tag byte: field numbers up to 15 fit in one byte. ComputeStringSize adds
        // the length prefix, so "abc" costs 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserAlias);
      }
      if (InviteeId != 0L) {
        // InviteeId 300 is a two-byte varint, 3 bytes with its tag. This sum must match what
        // WriteTo emits, or length prefixes of enclosing messages are wrong.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(InviteeId);
      }
      return size;
    }
    /// <summary>
    /// Only non-default values in other overwrite this one. A zero id or empty alias in other can't
    /// clear a field here.
    /// </summary>
    public void MergeFrom(StartInviteRequest other) {
      if (other == null) {
        return;
      }
      if (other.UserAlias.Length != 0) {
        UserAlias = other.UserAlias;
      }
      if (other.InviteeId != 0L) {
        InviteeId = other.InviteeId;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and not stored, so a parse-and-reserialize round trip
            // drops them. This includes a known field number sent with another wire type.
            input.SkipLastField();
            break;
          case 10: {
            // If a field occurs more than once on the wire, the last value wins.
            UserAlias = input.ReadString();
            break;
          }
          case 16: {
            InviteeId = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  /// <summary>One share invite between two users, with their remarks and the invite state.</summary>
  public sealed class ShareInviteProto : pb::IMessage<ShareInviteProto> {
    private static readonly pb::MessageParser<ShareInviteProto> _parser = new pb::MessageParser<ShareInviteProto>(() => new ShareInviteProto());
    public static pb::MessageParser<ShareInviteProto> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 1 in the file descriptor's message list; it moves if the schema's message order
      // changes.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ShareInviteProto() {
    }
    public ShareInviteProto(ShareInviteProto other) : this() {
      id_ = other.id_;
      // Sub-messages are cloned, not shared, so changing the copy's inviter leaves the source
      // untouched. Null stays null.
      Inviter = other.inviter_ != null ? other.Inviter.Clone() : null;
      Invitee = other.invitee_ != null ? other.Invitee.Clone() : null;
      inviterRemark_ = other.inviterRemark_;
      inviteeRemark_ = other.inviteeRemark_;
      inviteStatus_ = other.inviteStatus_;
      CreatedAt = other.createdAt_ != null ? other.CreatedAt.Clone() : null;
      UpdatedAt = other.updatedAt_ != null ? other.UpdatedAt.Clone() : null;
    }
    public ShareInviteProto Clone() {
      return new ShareInviteProto(this);
    }
    /// <summary>Field number for the "Id" field.</summary>
    public const int IdFieldNumber = 1;
    private long id_;
    public long Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }
    /// <summary>Field number for the "Inviter" field.</summary>
    public const int InviterFieldNumber = 2;
    /// <summary>
    /// Unlike the scalar fields, presence is observable here: null means the inviter was absent on
    /// the wire.
    /// </summary>
    private global::Valvodex.Cloud.Ideapills.PillUserProto inviter_;
    public global::Valvodex.Cloud.Ideapills.PillUserProto Inviter {
      get { return inviter_; }
      set {
        inviter_ = value;
      }
    }
    /// <summary>Field number for the "Invitee" field.</summary>
    public const int InviteeFieldNumber = 3;
    private global::Valvodex.Cloud.Ideapills.PillUserProto invitee_;
    public global::Valvodex.Cloud.Ideapills.PillUserProto Invitee {
      get { return invitee_; }
      set {
        invitee_ = value;
      }
    }
    /// <summary>Field number for the "InviterRemark" field.</summary>
    public const int InviterRemarkFieldNumber = 4;
    /// <summary>
    /// Remarks follow the same rule as UserAlias: never null, and the empty string means unset.
    /// </summary>
    private string inviterRemark_ = "";
    public string InviterRemark {
      get { return inviterRemark_; }
      set {
        inviterRemark_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Field number for the "InviteeRemark" field.</summary>
    public const int InviteeRemarkFieldNumber = 5;
    private string inviteeRemark_ = "";
    public string InviteeRemark {
      get { return inviteeRemark_; }
      set {
        inviteeRemark_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Field number for the "InviteStatus" field.</summary>
    public const int InviteStatusFieldNumber = 6;
    /// <summary>
    /// Enum value 0 is the default, so it is treated as unset when writing, hashing and merging.
    /// </summary>
    private global::Valvodex.Cloud.Ideapills.InviteStatus inviteStatus_;
    public global::Valvodex.Cloud.Ideapills.InviteStatus InviteStatus {
      get { return inviteStatus_; }
      set {
        inviteStatus_ = value;
      }
    }
    /// <summary>Field number for the "CreatedAt" field.</summary>
    public const int CreatedAtFieldNumber = 7;
    /// <summary>
    /// Timestamps are nested messages, so null means not sent, while a zero timestamp is still
    /// present.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp createdAt_;
    public global::Google.Protobuf.WellKnownTypes.Timestamp CreatedAt {
      get { return createdAt_; }
      set {
        createdAt_ = value;
      }
    }
    /// <summary>Field number for the "UpdatedAt" field.</summary>
    public const int UpdatedAtFieldNumber = 8;
    private global::Google.Protobuf.WellKnownTypes.Timestamp updatedAt_;
    public global::Google.Protobuf.WellKnownTypes.Timestamp UpdatedAt {
      get { return updatedAt_; }
      set {
        updatedAt_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as ShareInviteProto);
    }
    public bool Equals(ShareInviteProto other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      // object.Equals handles null on either side and otherwise uses the sub-message's value
      // equality.
      if (!object.Equals(Inviter, other.Inviter)) return false;
      if (!object.Equals(Invitee, other.Invitee)) return false;
      if (InviterRemark != other.InviterRemark) return false;
      if (InviteeRemark != other.InviteeRemark) return false;
      if (InviteStatus != other.InviteStatus) return false;
      if (!object.Equals(CreatedAt, other.CreatedAt)) return false;
      if (!object.Equals(UpdatedAt, other.UpdatedAt)) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0L) hash ^= Id.GetHashCode();
      // Message fields join the hash only when present, matching Equals, where null differs from
      // an empty sub-message.
      if (inviter_ != null) hash ^= Inviter.GetHashCode();
      if (invitee_ != null) hash ^= Invitee.GetHashCode();
      if (InviterRemark.Length != 0) hash ^= InviterRemark.GetHashCode();
      if (InviteeRemark.Length != 0) hash ^= InviteeRemark.GetHashCode();
      if (InviteStatus != 0) hash ^= InviteStatus.GetHashCode();
      if (createdAt_ != null) hash ^= CreatedAt.GetHashCode();
      if (updatedAt_ != null) hash ^= UpdatedAt.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Id);
      }
      if (inviter_ != null) {
        // 18 is field 2 as length-delimited, (2 << 3) | 2. Sub-messages are always written with a
        // length prefix.
        output.WriteRawTag(18);
        output.WriteMessage(Inviter);
      }
      if (invitee_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Invitee);
      }
      if (InviterRemark.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(InviterRemark);
      }
      if (InviteeRemark.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(InviteeRemark);
      }
      if (InviteStatus != 0) {
        output.WriteRawTag(48);
        // The enum goes out as its int value in a varint. Values with no name in the enum still
        // round-trip as numbers.
        output.WriteEnum((int) InviteStatus);
      }
      if (createdAt_ != null) {
        // 58 is field 7 as length-delimited, (7 << 3) | 2. Field 8 below gives 66 the same way.
        output.WriteRawTag(58);
        output.WriteMessage(CreatedAt);
      }
      if (updatedAt_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(UpdatedAt);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (Id != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
      }
      if (inviter_ != null) {
        // ComputeMessageSize counts the nested message's own CalculateSize plus the varint length
        // prefix in front of it.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Inviter);
      }
      if (invitee_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Invitee);
      }
      if (InviterRemark.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(InviterRemark);
      }
      if (InviteeRemark.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(InviteeRemark);
      }
      if (InviteStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) InviteStatus);
      }
      if (createdAt_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreatedAt);
      }
      if (updatedAt_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdatedAt);
      }
      return size;
    }
    public void MergeFrom(ShareInviteProto other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0L) {
        Id = other.Id;
      }
      // A present inviter in other is merged field by field into ours, not swapped in. Even an
      // empty inviter in other forces one to exist here.
      if (other.inviter_ != null) {
        if (inviter_ == null) {
          Inviter = new global::Valvodex.Cloud.Ideapills.PillUserProto();
        }
        Inviter.MergeFrom(other.Inviter);
      }
      if (other.invitee_ != null) {
        if (invitee_ == null) {
          Invitee = new global::Valvodex.Cloud.Ideapills.PillUserProto();
        }
        Invitee.MergeFrom(other.Invitee);
      }
      if (other.InviterRemark.Length != 0) {
        InviterRemark = other.InviterRemark;
      }
      if (other.InviteeRemark.Length != 0) {
        InviteeRemark = other.InviteeRemark;
      }
      if (other.InviteStatus != 0) {
        InviteStatus = other.InviteStatus;
      }
      if (other.createdAt_ != null) {
        if (createdAt_ == null) {
          CreatedAt = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        // Merging timestamps follows the scalar rule: zero seconds or nanos in other leave ours
        // unchanged.
        CreatedAt.MergeFrom(other.CreatedAt);
      }
      if (other.updatedAt_ != null) {
        if (updatedAt_ == null) {
          UpdatedAt = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        UpdatedAt.MergeFrom(other.UpdatedAt);
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt64();
            break;
          }
          case 18: {
            // A second occurrence of field 2 merges into the inviter already read instead of
            // replacing it, the protobuf rule for singular message fields.
            if (inviter_ == null) {
              Inviter = new global::Valvodex.Cloud.Ideapills.PillUserProto();
            }
            input.ReadMessage(Inviter);
            break;
          }
          case 26: {
            if (invitee_ == null) {
              Invitee = new global::Valvodex.Cloud.Ideapills.PillUserProto();
            }
            input.ReadMessage(Invitee);
            break;
          }
          case 34: {
            InviterRemark = input.ReadString();
            break;
          }
          case 42: {
            InviteeRemark = input.ReadString();
            break;
          }
          case 48: {
            // The cast is stored straight into the backing field. Any int is kept as is, including
            // numbers with no enum name.
            inviteStatus_ = (global::Valvodex.Cloud.Ideapills.InviteStatus) input.ReadEnum();
            break;
          }
          case 58: {
            if (createdAt_ == null) {
              CreatedAt = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            // The same merge-on-repeat rule applies to both timestamps.
            input.ReadMessage(CreatedAt);
            break;
          }
          case 66: {
            if (updatedAt_ == null) {
              UpdatedAt = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(UpdatedAt);
            break;
          }
        }
      }
    }
  }
  /// <summary>Lists every invite of the signed-in user.</summary>
  public sealed class ListInvitesRequest : pb::IMessage<ListInvitesRequest> {
    private static readonly pb::MessageParser<ListInvitesRequest> _parser = new pb::MessageParser<ListInvitesRequest>(() => new ListInvitesRequest());
    public static pb::MessageParser<ListInvitesRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 2 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ListInvitesRequest() {
    }
    /// <summary>
    /// There are no fields, so a copy is just a new instance. The constructor exists so Clone has
    /// the same shape as in every other message.
    /// </summary>
    public ListInvitesRequest(ListInvitesRequest other) : this() {
    }
    public ListInvitesRequest Clone() {
      return new ListInvitesRequest(this);
    }
    public override bool Equals(object other) {
      return Equals(other as ListInvitesRequest);
    }
    public bool Equals(ListInvitesRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // With no fields, any two instances are equal, and every instance hashes to 1.
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    /// <summary>
    /// Writes nothing, so the serialized form is always zero bytes, matching CalculateSize.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }
    public int CalculateSize() {
      int size = 0;
      return size;
    }
    public void MergeFrom(ListInvitesRequest other) {
      if (other == null) {
        return;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag falls to the default branch, so any payload parses to an empty request
            // without error.
            input.SkipLastField();
            break;
        }
      }
    }
  }
  /// <summary>The signed-in user's invites.</summary>
  public sealed class ListInvitesResponse : pb::IMessage<ListInvitesResponse> {
    private static readonly pb::MessageParser<ListInvitesResponse> _parser = new pb::MessageParser<ListInvitesResponse>(() => new ListInvitesResponse());
    public static pb::MessageParser<ListInvitesResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ListInvitesResponse() {
    }
    public ListInvitesResponse(ListInvitesResponse other) : this() {
      // Cloning the list gives the copy its own list. Message elements are cloned too, so edits to
      // one response's invites don't show in the other.
      shareInvites_ = other.shareInvites_.Clone();
    }
    public ListInvitesResponse Clone() {
      return new ListInvitesResponse(this);
    }
    /// <summary>Field number for the "ShareInvites" field.</summary>
    public const int ShareInvitesFieldNumber = 1;
    /// <summary>
    /// Codec tag 10 is field 1 as length-delimited. Each invite is written as its own tagged entry,
    /// in list order.
    /// </summary>
    private static readonly pb::FieldCodec<global::Valvodex.Cloud.Ideapills.ShareInviteProto> _repeated_shareInvites_codec
        = pb::FieldCodec.ForMessage(10, global::Valvodex.Cloud.Ideapills.ShareInviteProto.Parser);
    /// <summary>
    /// Readonly with a getter only: callers change the list in place, and it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.ShareInviteProto> shareInvites_ = new pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.ShareInviteProto>();
    public pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.ShareInviteProto> ShareInvites {
      get { return shareInvites_; }
    }
    public override bool Equals(object other) {
      return Equals(other as ListInvitesResponse);
    }
    public bool Equals(ListInvitesResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // List equality compares element by element in order, so the same invites in another order
      // are not equal.
      if(!shareInvites_.Equals(other.shareInvites_)) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash is always mixed in; an empty list still contributes a fixed value.
      hash ^= shareInvites_.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing. Otherwise each element is written with tag 10 and a length
      // prefix.
      shareInvites_.WriteTo(output, _repeated_shareInvites_codec);
    }
    public int CalculateSize() {
      int size = 0;
      size += shareInvites_.CalculateSize(_repeated_shareInvites_codec);
      return size;
    }
    public void MergeFrom(ListInvitesResponse other) {
      if (other == null) {
        return;
      }
      // Appends other's invites after ours. Nothing is de-duplicated, so merging the same response
      // twice doubles the list.
      shareInvites_.Add(other.shareInvites_);
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each tagged entry appends one invite. Entries for field 1 may be interleaved with
            // other tags and are still collected in arrival order.
            shareInvites_.AddEntriesFrom(input, _repeated_shareInvites_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>Accepts or declines the invite sent by the given inviter.</summary>
  public sealed class HandleInviteRequest : pb::IMessage<HandleInviteRequest> {
    private static readonly pb::MessageParser<HandleInviteRequest> _parser = new pb::MessageParser<HandleInviteRequest>(() => new HandleInviteRequest());
    public static pb::MessageParser<HandleInviteRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 4 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public HandleInviteRequest() {
    }
    public HandleInviteRequest(HandleInviteRequest other) : this() {
      inviterId_ = other.inviterId_;
      inviteStatus_ = other.inviteStatus_;
    }
    public HandleInviteRequest Clone() {
      return new HandleInviteRequest(this);
    }
    /// <summary>Field number for the "InviterId" field.</summary>
    public const int InviterIdFieldNumber = 1;
    /// <summary>
    /// Identifies the invite by its inviter's user id, not by an invite id.
    /// </summary>
    private long inviterId_;
    public long InviterId {
      get { return inviterId_; }
      set {
        inviterId_ = value;
      }
    }
    /// <summary>Field number for the "InviteStatus" field.</summary>
    public const int InviteStatusFieldNumber = 2;
    private global::Valvodex.Cloud.Ideapills.InviteStatus inviteStatus_;
    public global::Valvodex.Cloud.Ideapills.InviteStatus InviteStatus {
      get { return inviteStatus_; }
      set {
        inviteStatus_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as HandleInviteRequest);
    }
    public bool Equals(HandleInviteRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (InviterId != other.InviterId) return false;
      if (InviteStatus != other.InviteStatus) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (InviterId != 0L) hash ^= InviterId.GetHashCode();
      // InviterId and InviteStatus are XORed in, so distinct requests can share a hash; Equals
      // still decides.
      if (InviteStatus != 0) hash ^= InviteStatus.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (InviterId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(InviterId);
      }
      // Status 0 is not written, so a receiver sees a request carrying status 0 as one with no
      // status set.
      if (InviteStatus != 0) {
        output.WriteRawTag(16);
        output.WriteEnum((int) InviteStatus);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (InviterId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(InviterId);
      }
      if (InviteStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) InviteStatus);
      }
      return size;
    }
    public void MergeFrom(HandleInviteRequest other) {
      if (other == null) {
        return;
      }
      if (other.InviterId != 0L) {
        InviterId = other.InviterId;
      }
      if (other.InviteStatus != 0) {
        InviteStatus = other.InviteStatus;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            InviterId = input.ReadInt64();
            break;
          }
          case 16: {
            // Stored without validation; a status number unknown to this enum is kept as its raw
            // value.
            inviteStatus_ = (global::Valvodex.Cloud.Ideapills.InviteStatus) input.ReadEnum();
            break;
          }
        }
      }
    }
  }
  /// <summary>Empty reply to HandleInviteRequest.</summary>
  public sealed class HandleInviteResponse : pb::IMessage<HandleInviteResponse> {
    private static readonly pb::MessageParser<HandleInviteResponse> _parser = new pb::MessageParser<HandleInviteResponse>(() => new HandleInviteResponse());
    public static pb::MessageParser<HandleInviteResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 5 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[5]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public HandleInviteResponse() {
    }
    public HandleInviteResponse(HandleInviteResponse other) : this() {
    }
    public HandleInviteResponse Clone() {
      return new HandleInviteResponse(this);
    }
    public override bool Equals(object other) {
      return Equals(other as HandleInviteResponse);
    }
    public bool Equals(HandleInviteResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Every instance of this empty reply is equal to every other.
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
    }
    public int CalculateSize() {
      int size = 0;
      return size;
    }
    public void MergeFrom(HandleInviteResponse other) {
      if (other == null) {
        return;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }
  /// <summary>Asks how far the cancellation with this id has got.</summary>
  public sealed class GetInviteCancelStatusRequest : pb::IMessage<GetInviteCancelStatusRequest> {
    private static readonly pb::MessageParser<GetInviteCancelStatusRequest> _parser = new pb::MessageParser<GetInviteCancelStatusRequest>(() => new GetInviteCancelStatusRequest());
    public static pb::MessageParser<GetInviteCancelStatusRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 9 in the file descriptor's message list; it need not follow the order of classes
      // in this file.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[9]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetInviteCancelStatusRequest() {
    }
    public GetInviteCancelStatusRequest(GetInviteCancelStatusRequest other) : this() {
      cancellationId_ = other.cancellationId_;
    }
    public GetInviteCancelStatusRequest Clone() {
      return new GetInviteCancelStatusRequest(this);
    }
    /// <summary>Field number for the "CancellationId" field.</summary>
    public const int CancellationIdFieldNumber = 1;
    /// <summary>
    /// A cancellation id of 0 is never sent, so it is indistinguishable from a request without an
    /// id.
    /// </summary>
    private long cancellationId_;
    public long CancellationId {
      get { return cancellationId_; }
      set {
        cancellationId_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as GetInviteCancelStatusRequest);
    }
    public bool Equals(GetInviteCancelStatusRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CancellationId != other.CancellationId) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (CancellationId != 0L) hash ^= CancellationId.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (CancellationId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(CancellationId);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (CancellationId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CancellationId);
      }
      return size;
    }
    public void MergeFrom(GetInviteCancelStatusRequest other) {
      if (other == null) {
        return;
      }
      if (other.CancellationId != 0L) {
        CancellationId = other.CancellationId;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            CancellationId = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  /// <summary>State of a cancellation.</summary>
  public sealed class GetInviteCancelStatusResponse : pb::IMessage<GetInviteCancelStatusResponse> {
    private static readonly pb::MessageParser<GetInviteCancelStatusResponse> _parser = new pb::MessageParser<GetInviteCancelStatusResponse>(() => new GetInviteCancelStatusResponse());
    public static pb::MessageParser<GetInviteCancelStatusResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 10 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[10]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetInviteCancelStatusResponse() {
    }
    public GetInviteCancelStatusResponse(GetInviteCancelStatusResponse other) : this() {
      cancelStatus_ = other.cancelStatus_;
    }
    public GetInviteCancelStatusResponse Clone() {
      return new GetInviteCancelStatusResponse(this);
    }
    /// <summary>Field number for the "CancelStatus" field.</summary>
    public const int CancelStatusFieldNumber = 1;
    /// <summary>
    /// Value 0 of InviteCancelStatus is the default. A response with it has an empty body and reads
    /// back as 0.
    /// </summary>
    private global::Valvodex.Cloud.Ideapills.InviteCancelStatus cancelStatus_;
    public global::Valvodex.Cloud.Ideapills.InviteCancelStatus CancelStatus {
      get { return cancelStatus_; }
      set {
        cancelStatus_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as GetInviteCancelStatusResponse);
    }
    public bool Equals(GetInviteCancelStatusResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CancelStatus != other.CancelStatus) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (CancelStatus != 0) hash ^= CancelStatus.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (CancelStatus != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) CancelStatus);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (CancelStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CancelStatus);
      }
      return size;
    }
    public void MergeFrom(GetInviteCancelStatusResponse other) {
      if (other == null) {
        return;
      }
      if (other.CancelStatus != 0) {
        CancelStatus = other.CancelStatus;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Unnamed numbers from a newer sender are kept in the field as their raw int value.
            cancelStatus_ = (global::Valvodex.Cloud.Ideapills.InviteCancelStatus) input.ReadEnum();
            break;
          }
        }
      }
    }
  }
  /// <summary>Sets whether others may invite the signed-in user.</summary>
  public sealed class SetInviteSwitchRequest : pb::IMessage<SetInviteSwitchRequest> {
    private static readonly pb::MessageParser<SetInviteSwitchRequest> _parser = new pb::MessageParser<SetInviteSwitchRequest>(() => new SetInviteSwitchRequest());
    public static pb::MessageParser<SetInviteSwitchRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 11 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[11]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetInviteSwitchRequest() {
    }
    public SetInviteSwitchRequest(SetInviteSwitchRequest other) : this() {
      inviteSwitch_ = other.inviteSwitch_;
    }
    public SetInviteSwitchRequest Clone() {
      return new SetInviteSwitchRequest(this);
    }
    /// <summary>Field number for the "InviteSwitch" field.</summary>
    public const int InviteSwitchFieldNumber = 1;
    /// <summary>
    /// Setting the switch to its 0 value produces an empty message on the wire, which a receiver
    /// can't tell from a request that never set it.
    /// </summary>
    private global::Valvodex.Cloud.Ideapills.InviteSwitch inviteSwitch_;
    public global::Valvodex.Cloud.Ideapills.InviteSwitch InviteSwitch {
      get { return inviteSwitch_; }
      set {
        inviteSwitch_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as SetInviteSwitchRequest);
    }
    public bool Equals(SetInviteSwitchRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (InviteSwitch != other.InviteSwitch) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (InviteSwitch != 0) hash ^= InviteSwitch.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (InviteSwitch != 0) {
        // 8 is field 1 as varint, (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteEnum((int) InviteSwitch);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (InviteSwitch != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) InviteSwitch);
      }
      return size;
    }
    public void MergeFrom(SetInviteSwitchRequest other) {
      if (other == null) {
        return;
      }
      if (other.InviteSwitch != 0) {
        InviteSwitch = other.InviteSwitch;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Read straight into the backing field, so out-of-range numbers are kept.
            inviteSwitch_ = (global::Valvodex.Cloud.Ideapills.InviteSwitch) input.ReadEnum();
            break;
          }
        }
      }
    }
  }
  /// <summary>Empty reply to SetInviteSwitchRequest.</summary>
  public sealed class SetInviteSwitchResponse : pb::IMessage<SetInviteSwitchResponse> {
    private static readonly pb::MessageParser<SetInviteSwitchResponse> _parser = new pb::MessageParser<SetInviteSwitchResponse>(() => new SetInviteSwitchResponse());
    public static pb::MessageParser<SetInviteSwitchResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 12 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[12]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetInviteSwitchResponse() {
    }
    public SetInviteSwitchResponse(SetInviteSwitchResponse other) : this() {
    }
    public SetInviteSwitchResponse Clone() {
      return new SetInviteSwitchResponse(this);
    }
    public override bool Equals(object other) {
      return Equals(other as SetInviteSwitchResponse);
    }
    public bool Equals(SetInviteSwitchResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
    }
    public int CalculateSize() {
      int size = 0;
      return size;
    }
    public void MergeFrom(SetInviteSwitchResponse other) {
      if (other == null) {
        return;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }
  /// <summary>Asks whether others may invite the signed-in user.</summary>
  public sealed class GetInviteSwitchRequest : pb::IMessage<GetInviteSwitchRequest> {
    private static readonly pb::MessageParser<GetInviteSwitchRequest> _parser = new pb::MessageParser<GetInviteSwitchRequest>(() => new GetInviteSwitchRequest());
    public static pb::MessageParser<GetInviteSwitchRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 13 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[13]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetInviteSwitchRequest() {
    }
    public GetInviteSwitchRequest(GetInviteSwitchRequest other) : this() {
    }
    public GetInviteSwitchRequest Clone() {
      return new GetInviteSwitchRequest(this);
    }
    public override bool Equals(object other) {
      return Equals(other as GetInviteSwitchRequest);
    }
    public bool Equals(GetInviteSwitchRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // No fields: all instances are equal and any payload parses to an empty request.
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
    }
    public int CalculateSize() {
      int size = 0;
      return size;
    }
    public void MergeFrom(GetInviteSwitchRequest other) {
      if (other == null) {
        return;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }
  /// <summary>Whether others may invite the signed-in user.</summary>
  public sealed class GetInviteSwitchResponse : pb::IMessage<GetInviteSwitchResponse> {
    private static readonly pb::MessageParser<GetInviteSwitchResponse> _parser = new pb::MessageParser<GetInviteSwitchResponse>(() => new GetInviteSwitchResponse());
    public static pb::MessageParser<GetInviteSwitchResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 14 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[14]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetInviteSwitchResponse() {
    }
    public GetInviteSwitchResponse(GetInviteSwitchResponse other) : this() {
      inviteSwitch_ = other.inviteSwitch_;
    }
    public GetInviteSwitchResponse Clone() {
      return new GetInviteSwitchResponse(this);
    }
    /// <summary>Field number for the "InviteSwitch" field.</summary>
    public const int InviteSwitchFieldNumber = 1;
    /// <summary>
    /// A reply holding the 0 value is empty on the wire and reads back as 0.
    /// </summary>
    private global::Valvodex.Cloud.Ideapills.InviteSwitch inviteSwitch_;
    public global::Valvodex.Cloud.Ideapills.InviteSwitch InviteSwitch {
      get { return inviteSwitch_; }
      set {
        inviteSwitch_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as GetInviteSwitchResponse);
    }
    public bool Equals(GetInviteSwitchResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (InviteSwitch != other.InviteSwitch) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (InviteSwitch != 0) hash ^= InviteSwitch.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (InviteSwitch != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) InviteSwitch);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (InviteSwitch != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) InviteSwitch);
      }
      return size;
    }
    public void MergeFrom(GetInviteSwitchResponse other) {
      if (other == null) {
        return;
      }
      if (other.InviteSwitch != 0) {
        InviteSwitch = other.InviteSwitch;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            inviteSwitch_ = (global::Valvodex.Cloud.Ideapills.InviteSwitch) input.ReadEnum();
            break;
          }
        }
      }
    }
  }
  /// <summary>Shares the owner's note with the given users.</summary>
  public sealed class AddParticipantsRequest : pb::IMessage<AddParticipantsRequest> {
    private static readonly pb::MessageParser<AddParticipantsRequest> _parser = new pb::MessageParser<AddParticipantsRequest>(() => new AddParticipantsRequest());
    public static pb::MessageParser<AddParticipantsRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 15 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[15]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AddParticipantsRequest() {
    }
    public AddParticipantsRequest(AddParticipantsRequest other) : this() {
      ownerId_ = other.ownerId_;
      pillId_ = other.pillId_;
      // The participant ids are copied into a new list, so adding ids to the clone leaves the
      // source's list unchanged.
      participantIds_ = other.participantIds_.Clone();
    }
    public AddParticipantsRequest Clone() {
      return new AddParticipantsRequest(this);
    }
    /// <summary>Field number for the "OwnerId" field.</summary>
    public const int OwnerIdFieldNumber = 1;
    private long ownerId_;
    public long OwnerId {
      get { return ownerId_; }
      set {
        ownerId_ = value;
      }
    }
    /// <summary>Field number for the "PillId" field.</summary>
    public const int PillIdFieldNumber = 2;
    private long pillId_;
    public long PillId {
      get { return pillId_; }
      set {
        pillId_ = value;
      }
    }
    /// <summary>Field number for the "ParticipantIds" field.</summary>
    public const int ParticipantIdsFieldNumber = 3;
    private static readonly pb::FieldCodec<long> _repeated_participantIds_codec
        = pb::FieldCodec.ForInt64(26);
    /// <summary>
    /// Never null. Duplicates and order are kept exactly as added.
    /// </summary>
    private readonly pbc::RepeatedField<long> participantIds_ = new pbc::RepeatedField<long>();
    public pbc::RepeatedField<long> ParticipantIds {
      get { return participantIds_; }
    }
    public override bool Equals(object other) {
      return Equals(other as AddParticipantsRequest);
    }
    public bool Equals(AddParticipantsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OwnerId != other.OwnerId) return false;
      if (PillId != other.PillId) return false;
      // Compares ids element by element and in order, so [1, 2] and [2, 1] are not equal.
      if(!participantIds_.Equals(other.participantIds_)) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (OwnerId != 0L) hash ^= OwnerId.GetHashCode();
      if (PillId != 0L) hash ^= PillId.GetHashCode();
      // The list's hash is always mixed in, even when the list is empty.
      hash ^= participantIds_.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (OwnerId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(OwnerId);
      }
      if (PillId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(PillId);
      }
      // Written after owner and pill id. An empty list emits no tag and no length.
      participantIds_.WriteTo(output, _repeated_participantIds_codec);
    }
    public int CalculateSize() {
      int size = 0;
      if (OwnerId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OwnerId);
      }
      if (PillId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PillId);
      }
      // Covers the tag, the length prefix and every varint of the packed block. It is 0 for an
      // empty list.
      size += participantIds_.CalculateSize(_repeated_participantIds_codec);
      return size;
    }
    public void MergeFrom(AddParticipantsRequest other) {
      if (other == null) {
        return;
      }
      if (other.OwnerId != 0L) {
        OwnerId = other.OwnerId;
      }
      if (other.PillId != 0L) {
        PillId = other.PillId;
      }
      // Appends other's ids; repeated merges can produce duplicate ids.
      participantIds_.Add(other.participantIds_);
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            OwnerId = input.ReadInt64();
            break;
          }
          case 16: {
            PillId = input.ReadInt64();
            break;
          }
          // 24 is field 3 as unpacked varints, one tag per id, and 26 is the packed block. Both
          // are accepted so either encoding from a sender parses. AddEntriesFrom reads according
          // to the tag it was given.
          case 24: case 26: {
            participantIds_.AddEntriesFrom(input, _repeated_participantIds_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>Empty reply to AddParticipantsRequest.</summary>
  public sealed class AddParticipantsResponse : pb::IMessage<AddParticipantsResponse> {
    private static readonly pb::MessageParser<AddParticipantsResponse> _parser = new pb::MessageParser<AddParticipantsResponse>(() => new AddParticipantsResponse());
    public static pb::MessageParser<AddParticipantsResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[16]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AddParticipantsResponse() {
    }
    public AddParticipantsResponse(AddParticipantsResponse other) : this() {
    }
    public AddParticipantsResponse Clone() {
      return new AddParticipantsResponse(this);
    }
    public override bool Equals(object other) {
      return Equals(other as AddParticipantsResponse);
    }
    public bool Equals(AddParticipantsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
    }
    public int CalculateSize() {
      int size = 0;
      return size;
    }
    public void MergeFrom(AddParticipantsResponse other) {
      if (other == null) {
        return;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }
  /// <summary>The users a note is shared with.</summary>
  public sealed class ListParticipantsResponse : pb::IMessage<ListParticipantsResponse> {
    private static readonly pb::MessageParser<ListParticipantsResponse> _parser = new pb::MessageParser<ListParticipantsResponse>(() => new ListParticipantsResponse());
    public static pb::MessageParser<ListParticipantsResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 20 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[20]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ListParticipantsResponse() {
    }
    public ListParticipantsResponse(ListParticipantsResponse other) : this() {
      participants_ = other.participants_.Clone();
    }
    public ListParticipantsResponse Clone() {
      return new ListParticipantsResponse(this);
    }
    /// <summary>Field number for the "Participants" field.</summary>
    public const int ParticipantsFieldNumber = 1;
    /// <summary>
    /// Each participant is a separate entry with tag 10, field 1 as length-delimited.
    /// </summary>
    private static readonly pb::FieldCodec<global::Valvodex.Cloud.Ideapills.PillUserProto> _repeated_participants_codec
        = pb::FieldCodec.ForMessage(10, global::Valvodex.Cloud.Ideapills.PillUserProto.Parser);
    private readonly pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.PillUserProto> participants_ = new pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.PillUserProto>();
    public pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.PillUserProto> Participants {
      get { return participants_; }
    }
    public override bool Equals(object other) {
      return Equals(other as ListParticipantsResponse);
    }
    public bool Equals(ListParticipantsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!participants_.Equals(other.participants_)) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= participants_.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      participants_.WriteTo(output, _repeated_participants_codec);
    }
    public int CalculateSize() {
      int size = 0;
      size += participants_.CalculateSize(_repeated_participants_codec);
      return size;
    }
    public void MergeFrom(ListParticipantsResponse other) {
      if (other == null) {
        return;
      }
      // Appends participants after the current ones, duplicates included.
      participants_.Add(other.participants_);
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            participants_.AddEntriesFrom(input, _repeated_participants_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>Asks for the attachments of a note shared by its owner.</summary>
  public sealed class GetSharedAttachmentRequest : pb::IMessage<GetSharedAttachmentRequest> {
    private static readonly pb::MessageParser<GetSharedAttachmentRequest> _parser = new pb::MessageParser<GetSharedAttachmentRequest>(() => new GetSharedAttachmentRequest());
    public static pb::MessageParser<GetSharedAttachmentRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 21 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[21]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetSharedAttachmentRequest() {
    }
    public GetSharedAttachmentRequest(GetSharedAttachmentRequest other) : this() {
      ownerId_ = other.ownerId_;
      pillId_ = other.pillId_;
    }
    public GetSharedAttachmentRequest Clone() {
      return new GetSharedAttachmentRequest(this);
    }
    /// <summary>Field number for the "OwnerId" field.</summary>
    public const int OwnerIdFieldNumber = 1;
    private long ownerId_;
    public long OwnerId {
      get { return ownerId_; }
      set {
        ownerId_ = value;
      }
    }
    /// <summary>Field number for the "PillId" field.</summary>
    public const int PillIdFieldNumber = 2;
    private long pillId_;
    public long PillId {
      get { return pillId_; }
      set {
        pillId_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as GetSharedAttachmentRequest);
    }
    public bool Equals(GetSharedAttachmentRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OwnerId != other.OwnerId) return false;
      if (PillId != other.PillId) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (OwnerId != 0L) hash ^= OwnerId.GetHashCode();
      // Both ids are XORed into the hash. Equal values cancel, so OwnerId 7 with PillId 7 leaves
      // the hash at 1; Equals still separates such requests.
      if (PillId != 0L) hash ^= PillId.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (OwnerId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(OwnerId);
      }
      // 16 is field 2 as varint. A pill id of 0 is not sent and reads back as 0.
      if (PillId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(PillId);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (OwnerId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OwnerId);
      }
      if (PillId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PillId);
      }
      return size;
    }
    public void MergeFrom(GetSharedAttachmentRequest other) {
      if (other == null) {
        return;
      }
      if (other.OwnerId != 0L) {
        OwnerId = other.OwnerId;
      }
      if (other.PillId != 0L) {
        PillId = other.PillId;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            OwnerId = input.ReadInt64();
            break;
          }
          case 16: {
            PillId = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  /// <summary>Attachments of a shared note.</summary>
  public sealed class GetSharedAttachmentResponse : pb::IMessage<GetSharedAttachmentResponse> {
    private static readonly pb::MessageParser<GetSharedAttachmentResponse> _parser = new pb::MessageParser<GetSharedAttachmentResponse>(() => new GetSharedAttachmentResponse());
    public static pb::MessageParser<GetSharedAttachmentResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 22 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[22]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetSharedAttachmentResponse() {
    }
    public GetSharedAttachmentResponse(GetSharedAttachmentResponse other) : this() {
      attachments_ = other.attachments_.Clone();
    }
    public GetSharedAttachmentResponse Clone() {
      return new GetSharedAttachmentResponse(this);
    }
    /// <summary>Field number for the "Attachments" field.</summary>
    public const int AttachmentsFieldNumber = 1;
    /// <summary>
    /// Each attachment is a separate length-delimited entry with tag 10.
    /// </summary>
    private static readonly pb::FieldCodec<global::Valvodex.Cloud.Ideapills.AttachmentProto> _repeated_attachments_codec
        = pb::FieldCodec.ForMessage(10, global::Valvodex.Cloud.Ideapills.AttachmentProto.Parser);
    private readonly pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.AttachmentProto> attachments_ = new pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.AttachmentProto>();
    public pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.AttachmentProto> Attachments {
      get { return attachments_; }
    }
    public override bool Equals(object other) {
      return Equals(other as GetSharedAttachmentResponse);
    }
    public bool Equals(GetSharedAttachmentResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!attachments_.Equals(other.attachments_)) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= attachments_.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      attachments_.WriteTo(output, _repeated_attachments_codec);
    }
    public int CalculateSize() {
      int size = 0;
      size += attachments_.CalculateSize(_repeated_attachments_codec);
      return size;
    }
    public void MergeFrom(GetSharedAttachmentResponse other) {
      if (other == null) {
        return;
      }
      // Appends; attachments already present are not replaced or de-duplicated.
      attachments_.Add(other.attachments_);
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            attachments_.AddEntriesFrom(input, _repeated_attachments_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>Asks for a storage token to upload an attachment of size bytes to a note shared by its owner.</summary>
  public sealed class GetUploadStsTokenRequest : pb::IMessage<GetUploadStsTokenRequest> {
    private static readonly pb::MessageParser<GetUploadStsTokenRequest> _parser = new pb::MessageParser<GetUploadStsTokenRequest>(() => new GetUploadStsTokenRequest());
    public static pb::MessageParser<GetUploadStsTokenRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 26 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[26]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetUploadStsTokenRequest() {
    }
    public GetUploadStsTokenRequest(GetUploadStsTokenRequest other) : this() {
      ownerId_ = other.ownerId_;
      pillId_ = other.pillId_;
      size_ = other.size_;
    }
    public GetUploadStsTokenRequest Clone() {
      return new GetUploadStsTokenRequest(this);
    }
    /// <summary>Field number for the "OwnerId" field.</summary>
    public const int OwnerIdFieldNumber = 1;
    private long ownerId_;
    public long OwnerId {
      get { return ownerId_; }
      set {
        ownerId_ = value;
      }
    }
    /// <summary>Field number for the "PillId" field.</summary>
    public const int PillIdFieldNumber = 2;
    private long pillId_;
    public long PillId {
      get { return pillId_; }
      set {
        pillId_ = value;
      }
    }
    /// <summary>Field number for the "Size" field.</summary>
    public const int SizeFieldNumber = 3;
    /// <summary>
    /// Size in bytes. A size of 0 is not written and reads back as 0, the same as a request that
    /// left it unset.
    /// </summary>
    private long size_;
    public long Size {
      get { return size_; }
      set {
        size_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as GetUploadStsTokenRequest);
    }
    public bool Equals(GetUploadStsTokenRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OwnerId != other.OwnerId) return false;
      if (PillId != other.PillId) return false;
      if (Size != other.Size) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (OwnerId != 0L) hash ^= OwnerId.GetHashCode();
      if (PillId != 0L) hash ^= PillId.GetHashCode();
      if (Size != 0L) hash ^= Size.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (OwnerId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(OwnerId);
      }
      if (PillId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(PillId);
      }
      if (Size != 0L) {
        // 24 is field 3 as varint, (3 << 3) | 0. A 1 MiB size, 1048576, is a 3-byte varint, 4
        // bytes with the tag.
        output.WriteRawTag(24);
        output.WriteInt64(Size);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (OwnerId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OwnerId);
      }
      if (PillId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PillId);
      }
      if (Size != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Size);
      }
      return size;
    }
    public void MergeFrom(GetUploadStsTokenRequest other) {
      if (other == null) {
        return;
      }
      if (other.OwnerId != 0L) {
        OwnerId = other.OwnerId;
      }
      if (other.PillId != 0L) {
        PillId = other.PillId;
      }
      if (other.Size != 0L) {
        Size = other.Size;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            OwnerId = input.ReadInt64();
            break;
          }
          case 16: {
            PillId = input.ReadInt64();
            break;
          }
          case 24: {
            Size = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  /// <summary>The new attachment's id and the storage token to upload it with.</summary>
  public sealed class GetUploadStsTokenResponse : pb::IMessage<GetUploadStsTokenResponse> {
    private static readonly pb::MessageParser<GetUploadStsTokenResponse> _parser = new pb::MessageParser<GetUploadStsTokenResponse>(() => new GetUploadStsTokenResponse());
    public static pb::MessageParser<GetUploadStsTokenResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 27 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[27]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetUploadStsTokenResponse() {
    }
    public GetUploadStsTokenResponse(GetUploadStsTokenResponse other) : this() {
      attachmentId_ = other.attachmentId_;
      // The token message is cloned, so the copy doesn't share it with the source.
      StsToken = other.stsToken_ != null ? other.StsToken.Clone() : null;
    }
    public GetUploadStsTokenResponse Clone() {
      return new GetUploadStsTokenResponse(this);
    }
    /// <summary>Field number for the "AttachmentId" field.</summary>
    public const int AttachmentIdFieldNumber = 1;
    private long attachmentId_;
    public long AttachmentId {
      get { return attachmentId_; }
      set {
        attachmentId_ = value;
      }
    }
    /// <summary>Field number for the "StsToken" field.</summary>
    public const int StsTokenFieldNumber = 2;
    /// <summary>
    /// Null means no token was returned; check for it before use.
    /// </summary>
    private global::Valvodex.Cloud.Ideapills.StsToken stsToken_;
    public global::Valvodex.Cloud.Ideapills.StsToken StsToken {
      get { return stsToken_; }
      set {
        stsToken_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as GetUploadStsTokenResponse);
    }
    public bool Equals(GetUploadStsTokenResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AttachmentId != other.AttachmentId) return false;
      if (!object.Equals(StsToken, other.StsToken)) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (AttachmentId != 0L) hash ^= AttachmentId.GetHashCode();
      if (stsToken_ != null) hash ^= StsToken.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (AttachmentId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(AttachmentId);
      }
      if (stsToken_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(StsToken);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (AttachmentId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AttachmentId);
      }
      if (stsToken_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StsToken);
      }
      return size;
    }
    public void MergeFrom(GetUploadStsTokenResponse other) {
      if (other == null) {
        return;
      }
      if (other.AttachmentId != 0L) {
        AttachmentId = other.AttachmentId;
      }
      if (other.stsToken_ != null) {
        // A token present in other is merged into ours field by field. Fields left at default in
        // other keep our existing values.
        if (stsToken_ == null) {
          StsToken = new global::Valvodex.Cloud.Ideapills.StsToken();
        }
        StsToken.MergeFrom(other.StsToken);
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            AttachmentId = input.ReadInt64();
            break;
          }
          case 18: {
            if (stsToken_ == null) {
              StsToken = new global::Valvodex.Cloud.Ideapills.StsToken();
            }
            // A repeated token field on the wire merges into the token already read.
            input.ReadMessage(StsToken);
            break;
          }
        }
      }
    }
  }
  /// <summary>Uploads one attachment record of a shared note with the share version the client last held.</summary>
  public sealed class UpdateSharedAttachmentRequest : pb::IMessage<UpdateSharedAttachmentRequest> {
    private static readonly pb::MessageParser<UpdateSharedAttachmentRequest> _parser = new pb::MessageParser<UpdateSharedAttachmentRequest>(() => new UpdateSharedAttachmentRequest());
    public static pb::MessageParser<UpdateSharedAttachmentRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 28 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[28]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public UpdateSharedAttachmentRequest() {
    }
    public UpdateSharedAttachmentRequest(UpdateSharedAttachmentRequest other) : this() {
      clientShareVersion_ = other.clientShareVersion_;
      // The attachment is cloned so the request copy can be edited on its own.
      Attachment = other.attachment_ != null ? other.Attachment.Clone() : null;
    }
    public UpdateSharedAttachmentRequest Clone() {
      return new UpdateSharedAttachmentRequest(this);
    }
    /// <summary>Field number for the "ClientShareVersion" field.</summary>
    public const int ClientShareVersionFieldNumber = 1;
    /// <summary>
    /// A client version of 0 is not written, so it can't be told apart from an unset version.
    /// </summary>
    private long clientShareVersion_;
    public long ClientShareVersion {
      get { return clientShareVersion_; }
      set {
        clientShareVersion_ = value;
      }
    }
    /// <summary>Field number for the "Attachment" field.</summary>
    public const int AttachmentFieldNumber = 2;
    private global::Valvodex.Cloud.Ideapills.AttachmentProto attachment_;
    public global::Valvodex.Cloud.Ideapills.AttachmentProto Attachment {
      get { return attachment_; }
      set {
        attachment_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as UpdateSharedAttachmentRequest);
    }
    public bool Equals(UpdateSharedAttachmentRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ClientShareVersion != other.ClientShareVersion) return false;
      if (!object.Equals(Attachment, other.Attachment)) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (ClientShareVersion != 0L) hash ^= ClientShareVersion.GetHashCode();
      if (attachment_ != null) hash ^= Attachment.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (ClientShareVersion != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ClientShareVersion);
      }
      if (attachment_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Attachment);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (ClientShareVersion != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClientShareVersion);
      }
      if (attachment_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Attachment);
      }
      return size;
    }
    public void MergeFrom(UpdateSharedAttachmentRequest other) {
      if (other == null) {
        return;
      }
      if (other.ClientShareVersion != 0L) {
        ClientShareVersion = other.ClientShareVersion;
      }
      if (other.attachment_ != null) {
        // Creates an empty attachment first so other's fields merge into it; merging never
        // replaces ours by reference.
        if (attachment_ == null) {
          Attachment = new global::Valvodex.Cloud.Ideapills.AttachmentProto();
        }
        Attachment.MergeFrom(other.Attachment);
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ClientShareVersion = input.ReadInt64();
            break;
          }
          case 18: {
            // If field 2 appears twice, the second part merges into the attachment already read.
            if (attachment_ == null) {
              Attachment = new global::Valvodex.Cloud.Ideapills.AttachmentProto();
            }
            input.ReadMessage(Attachment);
            break;
          }
        }
      }
    }
  }
  /// <summary>The share version after the update.</summary>
  public sealed class UpdateSharedAttachmentResponse : pb::IMessage<UpdateSharedAttachmentResponse> {
    private static readonly pb::MessageParser<UpdateSharedAttachmentResponse> _parser = new pb::MessageParser<UpdateSharedAttachmentResponse>(() => new UpdateSharedAttachmentResponse());
    public static pb::MessageParser<UpdateSharedAttachmentResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 29 in the file descriptor's message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[29]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public UpdateSharedAttachmentResponse() {
    }
    public UpdateSharedAttachmentResponse(UpdateSharedAttachmentResponse other) : this() {
      maxShareVersion_ = other.maxShareVersion_;
    }
    public UpdateSharedAttachmentResponse Clone() {
      return new UpdateSharedAttachmentResponse(this);
    }
    /// <summary>Field number for the "MaxShareVersion" field.</summary>
    public const int MaxShareVersionFieldNumber = 1;
    /// <summary>
    /// A version of 0 sends an empty reply body and reads back as 0.
    /// </summary>
    private long maxShareVersion_;
    public long MaxShareVersion {
      get { return maxShareVersion_; }
      set {
        maxShareVersion_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as UpdateSharedAttachmentResponse);
    }
    public bool Equals(UpdateSharedAttachmentResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MaxShareVersion != other.MaxShareVersion) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (MaxShareVersion != 0L) hash ^= MaxShareVersion.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      // Written as an int64 varint. Negative versions take 10 bytes after the tag.
      if (MaxShareVersion != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(MaxShareVersion);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (MaxShareVersion != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MaxShareVersion);
      }
      return size;
    }
    public void MergeFrom(UpdateSharedAttachmentResponse other) {
      if (other == null) {
        return;
      }
      if (other.MaxShareVersion != 0L) {
        MaxShareVersion = other.MaxShareVersion;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            MaxShareVersion = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code
