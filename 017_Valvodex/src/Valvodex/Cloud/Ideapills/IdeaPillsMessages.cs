#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace Valvodex.Cloud.Ideapills {
  /// <summary>Asks for count new server ids.</summary>
  public sealed class IdRequest : pb::IMessage<IdRequest> {
    /// <summary>
    /// Shared, stateless parser. Each parse creates a fresh message through this factory and merges
    /// the input into it; the same holds for every message below.
    /// </summary>
    private static readonly pb::MessageParser<IdRequest> _parser = new pb::MessageParser<IdRequest>(() => new IdRequest());
    public static pb::MessageParser<IdRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 is this message's position in the proto file's message list. Reordering the
      // messages there changes every such index below.
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public IdRequest() {
    }
    /// <summary>
    /// Copy constructor behind Clone. A single int is all there is to copy.
    /// </summary>
    public IdRequest(IdRequest other) : this() {
      count_ = other.count_;
    }
    public IdRequest Clone() {
      return new IdRequest(this);
    }
    /// <summary>Field number for the "Count" field.</summary>
    public const int CountFieldNumber = 1;
    private int count_;
    public int Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as IdRequest);
    }
    public bool Equals(IdRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Count != other.Count) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      // A zero Count is left out of the hash just as it is left off the wire, so an unset Count
      // and a zero Count hash alike.
      if (Count != 0) hash ^= Count.GetHashCode();
      return hash;
    }
    public override string ToString() {
      // JSON for diagnostics only. It is not the wire format and is not meant to be parsed back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    /// <summary>
    /// proto3 rule followed by every message here: a field equal to its default (0, empty string,
    /// empty bytes) is not written. The receiver therefore cannot tell zero from unset.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Count != 0) {
        // Tag 8 is (field 1 << 3) | wire type 0, a varint.
        output.WriteRawTag(8);
        output.WriteInt32(Count);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (Count != 0) {
        // One tag byte plus the varint. Count 300 gives 1 + 2 = 3 bytes. A negative int32 is
        // sign-extended to 10 bytes, so -1 gives 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      return size;
    }
    public void MergeFrom(IdRequest other) {
      if (other == null) {
        return;
      }
      // Merging never resets a field to zero, because a zero in other looks the same as not set.
      if (other.Count != 0) {
        Count = other.Count;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop. A later occurrence of the same
      // field overwrites an earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields this type does not know are skipped and not kept, so parsing and then
            // re-serialising drops them.
            input.SkipLastField();
            break;
          case 8: {
            Count = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  /// <summary>New server ids.</summary>
  public sealed class IdResponse : pb::IMessage<IdResponse> {
    private static readonly pb::MessageParser<IdResponse> _parser = new pb::MessageParser<IdResponse>(() => new IdResponse());
    public static pb::MessageParser<IdResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public IdResponse() {
    }
    public IdResponse(IdResponse other) : this() {
      // The list is cloned so that the copy and the original never share one list.
      id_ = other.id_.Clone();
    }
    public IdResponse Clone() {
      return new IdResponse(this);
    }
    /// <summary>Field number for the "Id" field.</summary>
    public const int IdFieldNumber = 1;
    private static readonly pb::FieldCodec<long> _repeated_id_codec
        = pb::FieldCodec.ForInt64(10);
    private readonly pbc::RepeatedField<long> id_ = new pbc::RepeatedField<long>();
    /// <summary>
    /// Getter only: the list itself cannot be replaced, only its contents changed.
    /// </summary>
    public pbc::RepeatedField<long> Id {
      get { return id_; }
    }
    public override bool Equals(object other) {
      return Equals(other as IdResponse);
    }
    public bool Equals(IdResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists are equal only with the same ids in the same order.
      if(!id_.Equals(other.id_)) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= id_.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      id_.WriteTo(output, _repeated_id_codec);
    }
    public int CalculateSize() {
      int size = 0;
      size += id_.CalculateSize(_repeated_id_codec);
      return size;
    }
    public void MergeFrom(IdResponse other) {
      if (other == null) {
        return;
      }
      // Appends other's ids after this one's. Lists are concatenated, not replaced, and duplicates
      // are kept.
      id_.Add(other.id_);
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Accepts both the unpacked form (tag 8, one id per tag) and the packed form (tag 10),
          // so senders using either parse alike.
          case 8: case 10: {
            id_.AddEntriesFrom(input, _repeated_id_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>Asks for the server's current versions.</summary>
  public sealed class GetStatsRequest : pb::IMessage<GetStatsRequest> {
    private static readonly pb::MessageParser<GetStatsRequest> _parser = new pb::MessageParser<GetStatsRequest>(() => new GetStatsRequest());
    public static pb::MessageParser<GetStatsRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetStatsRequest() {
    }
    public GetStatsRequest(GetStatsRequest other) : this() {
    }
    public GetStatsRequest Clone() {
      return new GetStatsRequest(this);
    }
    public override bool Equals(object other) {
      return Equals(other as GetStatsRequest);
    }
    public bool Equals(GetStatsRequest other) {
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
    /// <summary>
    /// No fields, so this request serialises to zero bytes. The call itself is the whole message.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }
    public int CalculateSize() {
      int size = 0;
      return size;
    }
    public void MergeFrom(GetStatsRequest other) {
      if (other == null) {
        return;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every incoming field is skipped, so anything a sender adds is ignored.
            input.SkipLastField();
            break;
        }
      }
    }
  }
  /// <summary>The server's current note, order and attachment versions.</summary>
  public sealed class GetStatsResponse : pb::IMessage<GetStatsResponse> {
    private static readonly pb::MessageParser<GetStatsResponse> _parser = new pb::MessageParser<GetStatsResponse>(() => new GetStatsResponse());
    public static pb::MessageParser<GetStatsResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetStatsResponse() {
    }
    public GetStatsResponse(GetStatsResponse other) : this() {
      // Three longs copied by value; the copy shares nothing with other.
      pillVersion_ = other.pillVersion_;
      sortVersion_ = other.sortVersion_;
      attachmentVersion_ = other.attachmentVersion_;
    }
    public GetStatsResponse Clone() {
      return new GetStatsResponse(this);
    }
    /// <summary>Field number for the "PillVersion" field.</summary>
    public const int PillVersionFieldNumber = 1;
    private long pillVersion_;
    public long PillVersion {
      get { return pillVersion_; }
      set {
        pillVersion_ = value;
      }
    }
    /// <summary>Field number for the "SortVersion" field.</summary>
    public const int SortVersionFieldNumber = 2;
    private long sortVersion_;
    public long SortVersion {
      get { return sortVersion_; }
      set {
        sortVersion_ = value;
      }
    }
    /// <summary>Field number for the "AttachmentVersion" field.</summary>
    public const int AttachmentVersionFieldNumber = 3;
    private long attachmentVersion_;
    public long AttachmentVersion {
      get { return attachmentVersion_; }
      set {
        attachmentVersion_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as GetStatsResponse);
    }
    public bool Equals(GetStatsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PillVersion != other.PillVersion) return false;
      if (SortVersion != other.SortVersion) return false;
      if (AttachmentVersion != other.AttachmentVersion) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (PillVersion != 0L) hash ^= PillVersion.GetHashCode();
      if (SortVersion != 0L) hash ^= SortVersion.GetHashCode();
      if (AttachmentVersion != 0L) hash ^= AttachmentVersion.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    /// <summary>
    /// Fields go out in field-number order with tags 8, 16 and 24, each a varint. Only non-zero
    /// versions are written, so all-zero stats serialise to nothing.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PillVersion != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PillVersion);
      }
      if (SortVersion != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(SortVersion);
      }
      if (AttachmentVersion != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(AttachmentVersion);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (PillVersion != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PillVersion);
      }
      if (SortVersion != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SortVersion);
      }
      if (AttachmentVersion != 0L) {
        // Each version costs one tag byte plus its varint: 127 takes 1 byte, 128 takes 2, and any
        // negative value takes 10.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AttachmentVersion);
      }
      return size;
    }
    /// <summary>
    /// A zero version in other leaves the current value in place.
    /// </summary>
    public void MergeFrom(GetStatsResponse other) {
      if (other == null) {
        return;
      }
      if (other.PillVersion != 0L) {
        PillVersion = other.PillVersion;
      }
      if (other.SortVersion != 0L) {
        SortVersion = other.SortVersion;
      }
      if (other.AttachmentVersion != 0L) {
        AttachmentVersion = other.AttachmentVersion;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Wire order does not matter: each case assigns its own field whenever its tag arrives.
          case 8: {
            PillVersion = input.ReadInt64();
            break;
          }
          case 16: {
            SortVersion = input.ReadInt64();
            break;
          }
          case 24: {
            AttachmentVersion = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  /// <summary>Registers this device by host name and device id.</summary>
  public sealed class RegisterDeviceRequest : pb::IMessage<RegisterDeviceRequest> {
    private static readonly pb::MessageParser<RegisterDeviceRequest> _parser = new pb::MessageParser<RegisterDeviceRequest>(() => new RegisterDeviceRequest());
    public static pb::MessageParser<RegisterDeviceRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[5]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RegisterDeviceRequest() {
    }
    public RegisterDeviceRequest(RegisterDeviceRequest other) : this() {
      // Strings are immutable, so sharing the references with other is enough for an independent
      // copy.
      name_ = other.name_;
      deviceToken_ = other.deviceToken_;
    }
    public RegisterDeviceRequest Clone() {
      return new RegisterDeviceRequest(this);
    }
    /// <summary>Field number for the "Name" field.</summary>
    public const int NameFieldNumber = 1;
    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        // Null is rejected with ArgumentNullException. Assign "" to clear the field.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Field number for the "DeviceToken" field.</summary>
    public const int DeviceTokenFieldNumber = 2;
    private string deviceToken_ = "";
    public string DeviceToken {
      get { return deviceToken_; }
      set {
        deviceToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public override bool Equals(object other) {
      return Equals(other as RegisterDeviceRequest);
    }
    public bool Equals(RegisterDeviceRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Name != other.Name) return false;
      if (DeviceToken != other.DeviceToken) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (DeviceToken.Length != 0) hash ^= DeviceToken.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (Name.Length != 0) {
        // Tag 10 is field 1 as length-delimited. The string is written as a length prefix followed
        // by its UTF-8 bytes.
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (DeviceToken.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(DeviceToken);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (Name.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so "ab" with its tag
        // takes 1 + 1 + 2 = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (DeviceToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceToken);
      }
      return size;
    }
    public void MergeFrom(RegisterDeviceRequest other) {
      if (other == null) {
        return;
      }
      // An empty string in other does not clear the value here.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.DeviceToken.Length != 0) {
        DeviceToken = other.DeviceToken;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Name = input.ReadString();
            break;
          }
          case 18: {
            DeviceToken = input.ReadString();
            break;
          }
        }
      }
    }
  }
  /// <summary>A pushed notification; its fields say what changed.</summary>
  public sealed class NotifyEvent : pb::IMessage<NotifyEvent> {
    private static readonly pb::MessageParser<NotifyEvent> _parser = new pb::MessageParser<NotifyEvent>(() => new NotifyEvent());
    public static pb::MessageParser<NotifyEvent> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[9]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public NotifyEvent() {
    }
    public NotifyEvent(NotifyEvent other) : this() {
      // The map is cloned so the copy has its own dictionary.
      fields_ = other.fields_.Clone();
    }
    public NotifyEvent Clone() {
      return new NotifyEvent(this);
    }
    /// <summary>Field number for the "Fields" field.</summary>
    public const int FieldsFieldNumber = 1;
    private static readonly pbc::MapField<string, string>.Codec _map_fields_codec
        = new pbc::MapField<string, string>.Codec(pb::FieldCodec.ForString(10, ""), pb::FieldCodec.ForString(18, ""), 10);
    private readonly pbc::MapField<string, string> fields_ = new pbc::MapField<string, string>();
    public pbc::MapField<string, string> Fields {
      get { return fields_; }
    }
    public override bool Equals(object other) {
      return Equals(other as NotifyEvent);
    }
    public bool Equals(NotifyEvent other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Map equality compares keys and their values, not the order entries were added.
      if(!fields_.Equals(other.fields_)) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= fields_.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      fields_.WriteTo(output, _map_fields_codec);
    }
    public int CalculateSize() {
      int size = 0;
      size += fields_.CalculateSize(_map_fields_codec);
      return size;
    }
    public void MergeFrom(NotifyEvent other) {
      if (other == null) {
        return;
      }
      // Adds other's entries into this map. The map is not replaced.
      fields_.Add(other.fields_);
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each tag 10 carries one key-value entry. The map gains one entry per occurrence.
            fields_.AddEntriesFrom(input, _map_fields_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>Asks for note orders newer than start_version.</summary>
  public sealed class GetSortsRequest : pb::IMessage<GetSortsRequest> {
    private static readonly pb::MessageParser<GetSortsRequest> _parser = new pb::MessageParser<GetSortsRequest>(() => new GetSortsRequest());
    public static pb::MessageParser<GetSortsRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[10]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetSortsRequest() {
    }
    public GetSortsRequest(GetSortsRequest other) : this() {
      startVersion_ = other.startVersion_;
    }
    public GetSortsRequest Clone() {
      return new GetSortsRequest(this);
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
      return Equals(other as GetSortsRequest);
    }
    public bool Equals(GetSortsRequest other) {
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
      if (StartVersion != 0L) hash ^= StartVersion.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      // A StartVersion of 0 is not sent at all, so a request starting from 0 is an empty message.
      if (StartVersion != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(StartVersion);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (StartVersion != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartVersion);
      }
      return size;
    }
    public void MergeFrom(GetSortsRequest other) {
      if (other == null) {
        return;
      }
      if (other.StartVersion != 0L) {
        StartVersion = other.StartVersion;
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
            StartVersion = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  /// <summary>Note orders newer than the asked version.</summary>
  public sealed class GetSortsResponse : pb::IMessage<GetSortsResponse> {
    private static readonly pb::MessageParser<GetSortsResponse> _parser = new pb::MessageParser<GetSortsResponse>(() => new GetSortsResponse());
    public static pb::MessageParser<GetSortsResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[11]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetSortsResponse() {
    }
    public GetSortsResponse(GetSortsResponse other) : this() {
      sorts_ = other.sorts_.Clone();
    }
    public GetSortsResponse Clone() {
      return new GetSortsResponse(this);
    }
    /// <summary>Field number for the "Sorts" field.</summary>
    public const int SortsFieldNumber = 1;
    private static readonly pb::FieldCodec<global::Valvodex.Cloud.Ideapills.SortProto> _repeated_sorts_codec
        = pb::FieldCodec.ForMessage(10, global::Valvodex.Cloud.Ideapills.SortProto.Parser);
    private readonly pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.SortProto> sorts_ = new pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.SortProto>();
    public pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.SortProto> Sorts {
      get { return sorts_; }
    }
    public override bool Equals(object other) {
      return Equals(other as GetSortsResponse);
    }
    public bool Equals(GetSortsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!sorts_.Equals(other.sorts_)) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= sorts_.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      sorts_.WriteTo(output, _repeated_sorts_codec);
    }
    public int CalculateSize() {
      int size = 0;
      size += sorts_.CalculateSize(_repeated_sorts_codec);
      return size;
    }
    public void MergeFrom(GetSortsResponse other) {
      if (other == null) {
        return;
      }
      // Appends, so merging two responses keeps every sort of both, in order.
      sorts_.Add(other.sorts_);
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            sorts_.AddEntriesFrom(input, _repeated_sorts_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>Uploads note orders with the version the client last held.</summary>
  public sealed class UpdateSortsRequest : pb::IMessage<UpdateSortsRequest> {
    private static readonly pb::MessageParser<UpdateSortsRequest> _parser = new pb::MessageParser<UpdateSortsRequest>(() => new UpdateSortsRequest());
    public static pb::MessageParser<UpdateSortsRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[12]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public UpdateSortsRequest() {
    }
    public UpdateSortsRequest(UpdateSortsRequest other) : this() {
      clientVersion_ = other.clientVersion_;
      // The sorts list is cloned so the copy does not share it with other.
      sorts_ = other.sorts_.Clone();
    }
    public UpdateSortsRequest Clone() {
      return new UpdateSortsRequest(this);
    }
    /// <summary>Field number for the "ClientVersion" field.</summary>
    public const int ClientVersionFieldNumber = 1;
    private long clientVersion_;
    public long ClientVersion {
      get { return clientVersion_; }
      set {
        clientVersion_ = value;
      }
    }
    /// <summary>Field number for the "Sorts" field.</summary>
    public const int SortsFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Valvodex.Cloud.Ideapills.SortProto> _repeated_sorts_codec
        = pb::FieldCodec.ForMessage(18, global::Valvodex.Cloud.Ideapills.SortProto.Parser);
    private readonly pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.SortProto> sorts_ = new pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.SortProto>();
    public pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.SortProto> Sorts {
      get { return sorts_; }
    }
    public override bool Equals(object other) {
      return Equals(other as UpdateSortsRequest);
    }
    public bool Equals(UpdateSortsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ClientVersion != other.ClientVersion) return false;
      if(!sorts_.Equals(other.sorts_)) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (ClientVersion != 0L) hash ^= ClientVersion.GetHashCode();
      hash ^= sorts_.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (ClientVersion != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ClientVersion);
      }
      // ClientVersion is written before the sorts, but parsing accepts them in any order.
      sorts_.WriteTo(output, _repeated_sorts_codec);
    }
    public int CalculateSize() {
      int size = 0;
      if (ClientVersion != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClientVersion);
      }
      size += sorts_.CalculateSize(_repeated_sorts_codec);
      return size;
    }
    public void MergeFrom(UpdateSortsRequest other) {
      if (other == null) {
        return;
      }
      if (other.ClientVersion != 0L) {
        ClientVersion = other.ClientVersion;
      }
      // ClientVersion is taken from other only when non-zero, while other's sorts are always
      // appended.
      sorts_.Add(other.sorts_);
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ClientVersion = input.ReadInt64();
            break;
          }
          case 18: {
            sorts_.AddEntriesFrom(input, _repeated_sorts_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>The order version after the update.</summary>
  public sealed class UpdateSortsResponse : pb::IMessage<UpdateSortsResponse> {
    private static readonly pb::MessageParser<UpdateSortsResponse> _parser = new pb::MessageParser<UpdateSortsResponse>(() => new UpdateSortsResponse());
    public static pb::MessageParser<UpdateSortsResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[13]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public UpdateSortsResponse() {
    }
    public UpdateSortsResponse(UpdateSortsResponse other) : this() {
      maxVersion_ = other.maxVersion_;
    }
    public UpdateSortsResponse Clone() {
      return new UpdateSortsResponse(this);
    }
    /// <summary>Field number for the "MaxVersion" field.</summary>
    public const int MaxVersionFieldNumber = 1;
    private long maxVersion_;
    public long MaxVersion {
      get { return maxVersion_; }
      set {
        maxVersion_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as UpdateSortsResponse);
    }
    public bool Equals(UpdateSortsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MaxVersion != other.MaxVersion) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (MaxVersion != 0L) hash ^= MaxVersion.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (MaxVersion != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(MaxVersion);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (MaxVersion != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MaxVersion);
      }
      return size;
    }
    public void MergeFrom(UpdateSortsResponse other) {
      if (other == null) {
        return;
      }
      if (other.MaxVersion != 0L) {
        MaxVersion = other.MaxVersion;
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
            MaxVersion = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  /// <summary>One note order of a space: a zipped SortList in datum.</summary>
  public sealed class SortProto : pb::IMessage<SortProto> {
    private static readonly pb::MessageParser<SortProto> _parser = new pb::MessageParser<SortProto>(() => new SortProto());
    public static pb::MessageParser<SortProto> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[14]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SortProto() {
    }
    public SortProto(SortProto other) : this() {
      spaceId_ = other.spaceId_;
      spaceType_ = other.spaceType_;
      // ByteString is immutable, so sharing the same datum with other is safe for a copy.
      datum_ = other.datum_;
      version_ = other.version_;
    }
    public SortProto Clone() {
      return new SortProto(this);
    }
    /// <summary>Field number for the "SpaceId" field.</summary>
    public const int SpaceIdFieldNumber = 1;
    private long spaceId_;
    public long SpaceId {
      get { return spaceId_; }
      set {
        spaceId_ = value;
      }
    }
    /// <summary>Field number for the "SpaceType" field.</summary>
    public const int SpaceTypeFieldNumber = 2;
    private global::Valvodex.Cloud.Ideapills.SortProto.Types.SortSpaceType spaceType_;
    public global::Valvodex.Cloud.Ideapills.SortProto.Types.SortSpaceType SpaceType {
      get { return spaceType_; }
      set {
        spaceType_ = value;
      }
    }
    /// <summary>Field number for the "Datum" field.</summary>
    public const int DatumFieldNumber = 3;
    private pb::ByteString datum_ = pb::ByteString.Empty;
    public pb::ByteString Datum {
      get { return datum_; }
      set {
        // Datum may be empty but never null. ByteString.Empty is the default.
        datum_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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
    public override bool Equals(object other) {
      return Equals(other as SortProto);
    }
    public bool Equals(SortProto other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SpaceId != other.SpaceId) return false;
      if (SpaceType != other.SpaceType) return false;
      // ByteString equality compares contents, not references.
      if (Datum != other.Datum) return false;
      if (Version != other.Version) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      if (SpaceId != 0L) hash ^= SpaceId.GetHashCode();
      // SpaceTypeGloabl is 0 and the only defined value, so a defined space type never affects
      // hash, size or output.
      if (SpaceType != 0) hash ^= SpaceType.GetHashCode();
      if (Datum.Length != 0) hash ^= Datum.GetHashCode();
      if (Version != 0L) hash ^= Version.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (SpaceId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(SpaceId);
      }
      // A non-zero value, which can only come from parsing or a cast, is the only case written
      // here. Tag 16 is field 2 as a varint.
      if (SpaceType != 0) {
        output.WriteRawTag(16);
        output.WriteEnum((int) SpaceType);
      }
      if (Datum.Length != 0) {
        // Tag 26 is field 3 as length-delimited bytes. Datum 4 bytes long costs 1 + 1 + 4 = 6.
        output.WriteRawTag(26);
        output.WriteBytes(Datum);
      }
      if (Version != 0L) {
        // Tag 32 is field 4 as a varint.
        output.WriteRawTag(32);
        output.WriteInt64(Version);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (SpaceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SpaceId);
      }
      if (SpaceType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SpaceType);
      }
      if (Datum.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Datum);
      }
      if (Version != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Version);
      }
      return size;
    }
    public void MergeFrom(SortProto other) {
      if (other == null) {
        return;
      }
      if (other.SpaceId != 0L) {
        SpaceId = other.SpaceId;
      }
      if (other.SpaceType != 0) {
        SpaceType = other.SpaceType;
      }
      if (other.Datum.Length != 0) {
        Datum = other.Datum;
      }
      if (other.Version != 0L) {
        Version = other.Version;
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
            SpaceId = input.ReadInt64();
            break;
          }
          case 16: {
            // Assigns the backing field directly and casts any number, so values the enum does not
            // define are kept as plain numbers rather than rejected.
            spaceType_ = (global::Valvodex.Cloud.Ideapills.SortProto.Types.SortSpaceType) input.ReadEnum();
            break;
          }
          case 26: {
            Datum = input.ReadBytes();
            break;
          }
          case 32: {
            Version = input.ReadInt64();
            break;
          }
        }
      }
    }
    #region Nested types
    /// <summary>Container for nested types declared in the SortProto message type.</summary>
    public static partial class Types {
      public enum SortSpaceType {
        /// <summary>
        /// OriginalName keeps the proto spelling, which JSON formatting and reflection use instead
        /// of the C# name.
        /// </summary>
        [pbr::OriginalName("SPACE_TYPE_GLOABL")] SpaceTypeGloabl = 0,
      }
    }
    #endregion
  }
  /// <summary>Note ids in display order.</summary>
  public sealed class SortList : pb::IMessage<SortList> {
    private static readonly pb::MessageParser<SortList> _parser = new pb::MessageParser<SortList>(() => new SortList());
    public static pb::MessageParser<SortList> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[15]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SortList() {
    }
    public SortList(SortList other) : this() {
      ids_ = other.ids_.Clone();
    }
    public SortList Clone() {
      return new SortList(this);
    }
    /// <summary>Field number for the "Ids" field.</summary>
    public const int IdsFieldNumber = 1;
    private static readonly pb::FieldCodec<long> _repeated_ids_codec
        = pb::FieldCodec.ForInt64(10);
    private readonly pbc::RepeatedField<long> ids_ = new pbc::RepeatedField<long>();
    public pbc::RepeatedField<long> Ids {
      get { return ids_; }
    }
    public override bool Equals(object other) {
      return Equals(other as SortList);
    }
    public bool Equals(SortList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Orders are equal only if the same ids appear in the same sequence.
      if(!ids_.Equals(other.ids_)) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= ids_.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      ids_.WriteTo(output, _repeated_ids_codec);
    }
    public int CalculateSize() {
      int size = 0;
      size += ids_.CalculateSize(_repeated_ids_codec);
      return size;
    }
    public void MergeFrom(SortList other) {
      if (other == null) {
        return;
      }
      // Appends, so merging two lists concatenates the orders and can repeat an id.
      ids_.Add(other.ids_);
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Both packed and unpacked ids are read, in the order they arrive.
          case 8: case 10: {
            ids_.AddEntriesFrom(input, _repeated_ids_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>Speech recognition request.</summary>
  public sealed class SpeechRecognitionRequest : pb::IMessage<SpeechRecognitionRequest> {
    private static readonly pb::MessageParser<SpeechRecognitionRequest> _parser = new pb::MessageParser<SpeechRecognitionRequest>(() => new SpeechRecognitionRequest());
    public static pb::MessageParser<SpeechRecognitionRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[16]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SpeechRecognitionRequest() {
    }
    public SpeechRecognitionRequest(SpeechRecognitionRequest other) : this() {
    }
    public SpeechRecognitionRequest Clone() {
      return new SpeechRecognitionRequest(this);
    }
    public override bool Equals(object other) {
      return Equals(other as SpeechRecognitionRequest);
    }
    public bool Equals(SpeechRecognitionRequest other) {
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
    /// <summary>
    /// No fields, so this request serialises to zero bytes, and any received field is skipped when
    /// parsing.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }
    public int CalculateSize() {
      int size = 0;
      return size;
    }
    public void MergeFrom(SpeechRecognitionRequest other) {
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
  /// <summary>Speech recognition reply.</summary>
  public sealed class SpeechRecognitionResponse : pb::IMessage<SpeechRecognitionResponse> {
    private static readonly pb::MessageParser<SpeechRecognitionResponse> _parser = new pb::MessageParser<SpeechRecognitionResponse>(() => new SpeechRecognitionResponse());
    public static pb::MessageParser<SpeechRecognitionResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[17]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SpeechRecognitionResponse() {
    }
    public SpeechRecognitionResponse(SpeechRecognitionResponse other) : this() {
    }
    public SpeechRecognitionResponse Clone() {
      return new SpeechRecognitionResponse(this);
    }
    public override bool Equals(object other) {
      return Equals(other as SpeechRecognitionResponse);
    }
    public bool Equals(SpeechRecognitionResponse other) {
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
    /// <summary>
    /// No fields, so this reply serialises to zero bytes. Every incoming field is dropped.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }
    public int CalculateSize() {
      int size = 0;
      return size;
    }
    public void MergeFrom(SpeechRecognitionResponse other) {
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
}

#endregion Designer generated code
