#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace Valvodex.Cloud.Ideapills {
  /// <summary>Asks for attachment records newer than start_version.</summary>
  public sealed class GetAttachmentsRequest : pb::IMessage<GetAttachmentsRequest> {
    /// <summary>
    /// One shared parser; its factory gives a fresh empty request for each parse.
    /// </summary>
    private static readonly pb::MessageParser<GetAttachmentsRequest> _parser = new pb::MessageParser<GetAttachmentsRequest>(() => new GetAttachmentsRequest());
    public static pb::MessageParser<GetAttachmentsRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message in the attachment file descriptor, so the
      // reflection type list must keep that order.
      get { return global::Valvodex.Cloud.Ideapills.AttachmentReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetAttachmentsRequest() {
    }
    public GetAttachmentsRequest(GetAttachmentsRequest other) : this() {
      // A plain copy is enough because the only field is a value type.
      startVersion_ = other.startVersion_;
    }
    public GetAttachmentsRequest Clone() {
      return new GetAttachmentsRequest(this);
    }
    /// <summary>Field number for the "StartVersion" field.</summary>
    public const int StartVersionFieldNumber = 1;
    private long startVersion_;
    public long StartVersion {
      get { return startVersion_; }
      set {
        startVersion_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as GetAttachmentsRequest);
    }
    public bool Equals(GetAttachmentsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StartVersion != other.StartVersion) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      // A zero field is left out of the hash, just as it is left off the wire, so a default
      // request hashes to 1.
      if (StartVersion != 0L) hash ^= StartVersion.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is the proto3 default and is not written, so a request with StartVersion 0 serializes
      // to no bytes and asks from the start.
      if (StartVersion != 0L) {
        // Tag 8 is field 1 with varint wire type (1 << 3 | 0).
        output.WriteRawTag(8);
        output.WriteInt64(StartVersion);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (StartVersion != 0L) {
        // One tag byte plus the varint; e.g. StartVersion 300 takes 1 + 2 = 3 bytes, and any
        // negative value takes 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartVersion);
      }
      return size;
    }
    public void MergeFrom(GetAttachmentsRequest other) {
      if (other == null) {
        return;
      }
      // A zero in the source counts as unset and never overwrites a value already here.
      if (other.StartVersion != 0L) {
        StartVersion = other.StartVersion;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and not kept, so parsing and then writing drops them.
            input.SkipLastField();
            break;
          case 8: {
            // If tag 8 appears twice, the later value replaces the earlier one: the last one read
            // wins.
            StartVersion = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  /// <summary>Attachment records newer than the asked version; is_done on the last page.</summary>
  public sealed class GetAttachmentsResponse : pb::IMessage<GetAttachmentsResponse> {
    private static readonly pb::MessageParser<GetAttachmentsResponse> _parser = new pb::MessageParser<GetAttachmentsResponse>(() => new GetAttachmentsResponse());
    public static pb::MessageParser<GetAttachmentsResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.AttachmentReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetAttachmentsResponse() {
    }
    public GetAttachmentsResponse(GetAttachmentsResponse other) : this() {
      isDone_ = other.isDone_;
      // The list is cloned element by element, so changing the copy's attachments leaves the
      // source alone.
      attachments_ = other.attachments_.Clone();
    }
    public GetAttachmentsResponse Clone() {
      return new GetAttachmentsResponse(this);
    }
    /// <summary>Field number for the "IsDone" field.</summary>
    public const int IsDoneFieldNumber = 1;
    private bool isDone_;
    public bool IsDone {
      get { return isDone_; }
      set {
        isDone_ = value;
      }
    }
    /// <summary>Field number for the "Attachments" field.</summary>
    public const int AttachmentsFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Valvodex.Cloud.Ideapills.AttachmentProto> _repeated_attachments_codec
        = pb::FieldCodec.ForMessage(18, global::Valvodex.Cloud.Ideapills.AttachmentProto.Parser);
    private readonly pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.AttachmentProto> attachments_ = new pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.AttachmentProto>();
    public pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.AttachmentProto> Attachments {
      get { return attachments_; }
    }
    public override bool Equals(object other) {
      return Equals(other as GetAttachmentsResponse);
    }
    public bool Equals(GetAttachmentsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsDone != other.IsDone) return false;
      if(!attachments_.Equals(other.attachments_)) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      // IsDone false is the default and stays out of both the hash and the wire, as a zero number
      // does.
      if (IsDone != false) hash ^= IsDone.GetHashCode();
      hash ^= attachments_.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (IsDone != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsDone);
      }
      attachments_.WriteTo(output, _repeated_attachments_codec);
    }
    public int CalculateSize() {
      int size = 0;
      if (IsDone != false) {
        // One tag byte and one byte for the bool value.
        size += 1 + 1;
      }
      size += attachments_.CalculateSize(_repeated_attachments_codec);
      return size;
    }
    public void MergeFrom(GetAttachmentsResponse other) {
      if (other == null) {
        return;
      }
      if (other.IsDone != false) {
        IsDone = other.IsDone;
      }
      // Repeated fields are appended, not replaced, so merging two pages gives the attachments of
      // both.
      attachments_.Add(other.attachments_);
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            IsDone = input.ReadBool();
            break;
          }
          case 18: {
            // Each tag 18 adds one attachment; they keep the order in which they were read.
            attachments_.AddEntriesFrom(input, _repeated_attachments_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>One attachment record of a note: its file in storage, type, state and key.</summary>
  public sealed class AttachmentProto : pb::IMessage<AttachmentProto> {
    private static readonly pb::MessageParser<AttachmentProto> _parser = new pb::MessageParser<AttachmentProto>(() => new AttachmentProto());
    public static pb::MessageParser<AttachmentProto> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 4, not 2: UpdateAttachmentsRequest and UpdateAttachmentsResponse take 2 and 3 in the
      // same file.
      get { return global::Valvodex.Cloud.Ideapills.AttachmentReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AttachmentProto() {
    }
    public AttachmentProto(AttachmentProto other) : this() {
      id_ = other.id_;
      userId_ = other.userId_;
      pillId_ = other.pillId_;
      version_ = other.version_;
      name_ = other.name_;
      type_ = other.type_;
      deleteStatus_ = other.deleteStatus_;
      // ByteString and string are immutable, so sharing them between copies is enough.
      encryptionKey_ = other.encryptionKey_;
      md5_ = other.md5_;
      size_ = other.size_;
      // Only CreatedAt is deep-copied, being the one mutable field; null stays null.
      CreatedAt = other.createdAt_ != null ? other.CreatedAt.Clone() : null;
    }
    public AttachmentProto Clone() {
      return new AttachmentProto(this);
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
    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 2;
    private long userId_;
    public long UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }
    /// <summary>Field number for the "PillId" field.</summary>
    public const int PillIdFieldNumber = 3;
    private long pillId_;
    public long PillId {
      get { return pillId_; }
      set {
        pillId_ = value;
      }
    }
    /// <summary>Field number for the "Version" field.</summary>
    public const int VersionFieldNumber = 4;
    private long version_;
    public long Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }
    /// <summary>Field number for the "Name" field.</summary>
    public const int NameFieldNumber = 5;
    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        // Null is refused with ArgumentNullException; the empty string stands for not set and is
        // never written.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Field number for the "Type" field.</summary>
    public const int TypeFieldNumber = 6;
    private global::Valvodex.Cloud.Ideapills.AttachmentType type_;
    public global::Valvodex.Cloud.Ideapills.AttachmentType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }
    /// <summary>Field number for the "DeleteStatus" field.</summary>
    public const int DeleteStatusFieldNumber = 7;
    private global::Valvodex.Cloud.Ideapills.DeleteStatus deleteStatus_;
    public global::Valvodex.Cloud.Ideapills.DeleteStatus DeleteStatus {
      get { return deleteStatus_; }
      set {
        deleteStatus_ = value;
      }
    }
    /// <summary>Field number for the "EncryptionKey" field.</summary>
    public const int EncryptionKeyFieldNumber = 8;
    private pb::ByteString encryptionKey_ = pb::ByteString.Empty;
    public pb::ByteString EncryptionKey {
      get { return encryptionKey_; }
      set {
        // An empty key means unset and is not written; null is refused.
        encryptionKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Field number for the "Md5" field.</summary>
    public const int Md5FieldNumber = 9;
    private string md5_ = "";
    public string Md5 {
      get { return md5_; }
      set {
        md5_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Field number for the "Size" field.</summary>
    public const int SizeFieldNumber = 10;
    private int size_;
    public int Size {
      get { return size_; }
      set {
        size_ = value;
      }
    }
    /// <summary>Field number for the "CreatedAt" field.</summary>
    public const int CreatedAtFieldNumber = 11;
    private global::Google.Protobuf.WellKnownTypes.Timestamp createdAt_;
    public global::Google.Protobuf.WellKnownTypes.Timestamp CreatedAt {
      get { return createdAt_; }
      set {
        createdAt_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as AttachmentProto);
    }
    public bool Equals(AttachmentProto other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (UserId != other.UserId) return false;
      if (PillId != other.PillId) return false;
      if (Version != other.Version) return false;
      if (Name != other.Name) return false;
      if (Type != other.Type) return false;
      if (DeleteStatus != other.DeleteStatus) return false;
      // ByteString compares by content, not by reference.
      if (EncryptionKey != other.EncryptionKey) return false;
      if (Md5 != other.Md5) return false;
      if (Size != other.Size) return false;
      // object.Equals treats two null timestamps as equal, and a null one against a set one as
      // unequal.
      if (!object.Equals(CreatedAt, other.CreatedAt)) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0L) hash ^= Id.GetHashCode();
      if (UserId != 0L) hash ^= UserId.GetHashCode();
      if (PillId != 0L) hash ^= PillId.GetHashCode();
      if (Version != 0L) hash ^= Version.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
      if (DeleteStatus != 0) hash ^= DeleteStatus.GetHashCode();
      if (EncryptionKey.Length != 0) hash ^= EncryptionKey.GetHashCode();
      if (Md5.Length != 0) hash ^= Md5.GetHashCode();
      if (Size != 0) hash ^= Size.GetHashCode();
      // A null CreatedAt is left out, while a set one is hashed even when all its fields are zero:
      // for message fields, presence counts.
      if (createdAt_ != null) hash ^= CreatedAt.GetHashCode();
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
      if (UserId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(UserId);
      }
      if (PillId != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(PillId);
      }
      if (Version != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(Version);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Name);
      }
      // Enums go out as their int value; 0 is the default and is omitted.
      if (Type != 0) {
        output.WriteRawTag(48);
        output.WriteEnum((int) Type);
      }
      if (DeleteStatus != 0) {
        output.WriteRawTag(56);
        output.WriteEnum((int) DeleteStatus);
      }
      if (EncryptionKey.Length != 0) {
        // 66 is field 8, length-delimited (8 << 3 | 2): a length prefix, then the key bytes.
        output.WriteRawTag(66);
        output.WriteBytes(EncryptionKey);
      }
      if (Md5.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(Md5);
      }
      if (Size != 0) {
        // 80 is field 10 as a varint; a negative Size takes ten bytes because int32 is
        // sign-extended.
        output.WriteRawTag(80);
        output.WriteInt32(Size);
      }
      // A message field is written whenever it is non-null, even when all of its own fields are
      // zero.
      if (createdAt_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(CreatedAt);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (Id != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
      }
      if (UserId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserId);
      }
      if (PillId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PillId);
      }
      if (Version != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Version);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (DeleteStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DeleteStatus);
      }
      if (EncryptionKey.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(EncryptionKey);
      }
      if (Md5.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Md5);
      }
      if (Size != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Size);
      }
      if (createdAt_ != null) {
        // ComputeMessageSize includes the nested message's length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreatedAt);
      }
      return size;
    }
    public void MergeFrom(AttachmentProto other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0L) {
        Id = other.Id;
      }
      if (other.UserId != 0L) {
        UserId = other.UserId;
      }
      if (other.PillId != 0L) {
        PillId = other.PillId;
      }
      if (other.Version != 0L) {
        Version = other.Version;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.DeleteStatus != 0) {
        DeleteStatus = other.DeleteStatus;
      }
      if (other.EncryptionKey.Length != 0) {
        EncryptionKey = other.EncryptionKey;
      }
      if (other.Md5.Length != 0) {
        Md5 = other.Md5;
      }
      if (other.Size != 0) {
        Size = other.Size;
      }
      // A set source timestamp is merged field by field into the existing one instead of replacing
      // that object.
      if (other.createdAt_ != null) {
        if (createdAt_ == null) {
          CreatedAt = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        CreatedAt.MergeFrom(other.CreatedAt);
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
          case 16: {
            UserId = input.ReadInt64();
            break;
          }
          case 24: {
            PillId = input.ReadInt64();
            break;
          }
          case 32: {
            Version = input.ReadInt64();
            break;
          }
          case 42: {
            Name = input.ReadString();
            break;
          }
          case 48: {
            // Any int read is cast to the enum, so values outside its declared members are kept as
            // read.
            type_ = (global::Valvodex.Cloud.Ideapills.AttachmentType) input.ReadEnum();
            break;
          }
          case 56: {
            deleteStatus_ = (global::Valvodex.Cloud.Ideapills.DeleteStatus) input.ReadEnum();
            break;
          }
          case 66: {
            EncryptionKey = input.ReadBytes();
            break;
          }
          case 74: {
            Md5 = input.ReadString();
            break;
          }
          case 80: {
            Size = input.ReadInt32();
            break;
          }
          case 90: {
            // A second CreatedAt in the input merges into the first instead of replacing it.
            if (createdAt_ == null) {
              CreatedAt = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(CreatedAt);
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code
