#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace Valvodex.Cloud.Ideapills {
  /// <summary>Server id and new version of one updated record.</summary>
  public sealed class UpdateResponseItem : pb::IMessage<UpdateResponseItem> {
    private static readonly pb::MessageParser<UpdateResponseItem> _parser = new pb::MessageParser<UpdateResponseItem>(() => new UpdateResponseItem());
    public static pb::MessageParser<UpdateResponseItem> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 0 in CommonReflection's messages, not in tag.proto's.
      get { return global::Valvodex.Cloud.Ideapills.CommonReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public UpdateResponseItem() {
    }
    public UpdateResponseItem(UpdateResponseItem other) : this() {
      id_ = other.id_;
      version_ = other.version_;
    }
    public UpdateResponseItem Clone() {
      return new UpdateResponseItem(this);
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
    /// <summary>Field number for the "Version" field.</summary>
    public const int VersionFieldNumber = 2;
    private long version_;
    public long Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }
    public override bool Equals(object other) {
      return Equals(other as UpdateResponseItem);
    }
    public bool Equals(UpdateResponseItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Version != other.Version) return false;
      return true;
    }
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are left out, so an all-default item hashes to 1.
      if (Id != 0L) hash ^= Id.GetHashCode();
      if (Version != 0L) hash ^= Version.GetHashCode();
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with varint wire type (1 << 3 | 0), and 16 is field 2. Zero values are
      // not written, since they are the proto3 default.
      if (Id != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Id);
      }
      if (Version != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(Version);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (Id != 0L) {
        // One tag byte plus the varint: an Id of 300 takes 2 bytes, so 3 in all. A negative value
        // always takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
      }
      if (Version != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Version);
      }
      return size;
    }
    public void MergeFrom(UpdateResponseItem other) {
      if (other == null) {
        return;
      }
      // A zero in other counts as unset, so merging can never set a field back to 0.
      if (other.Id != 0L) {
        Id = other.Id;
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
          // These tags must match WriteTo. Anything else is skipped, including the same field sent
          // in another wire type.
          case 8: {
            Id = input.ReadInt64();
            break;
          }
          case 16: {
            Version = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code
