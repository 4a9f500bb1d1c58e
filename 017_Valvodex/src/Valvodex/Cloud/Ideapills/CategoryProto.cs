/*
 * Holds one category record as a protobuf message with seven fields and converts it to and from
 * the protobuf binary wire format. WriteTo and CalculateSize walk the fields in the same order
 * under the same presence tests, so the computed size matches the bytes written. The two MergeFrom
 * overloads fold in values from another instance or from a stream. Parser creates the empty
 * instances that the stream overload fills. Scalar fields at zero or their default count as unset
 * and are left off the wire. ParentId, Name and the two timestamps use null to mean absent.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using wkt = global::Google.Protobuf.WellKnownTypes;
using scg = global::System.Collections.Generic;
using grpccore = global::Grpc.Core;
namespace Valvodex.Cloud.Ideapills {
  public sealed class CategoryProto : pb::IMessage<CategoryProto> {
    private static readonly pb::MessageParser<CategoryProto> _parser = new pb::MessageParser<CategoryProto>(() => new CategoryProto());
    public const int IdFieldNumber = 1;
    private long id_;
    public long Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }
    public const int VersionFieldNumber = 2;
    private long version_;
    public long Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }
    public const int ParentIdFieldNumber = 3;
    /// <summary>
    /// Field 3 is carried as a wrapped 64-bit integer. Its wire tag 26 is field number 3 shifted
    /// left three bits, ORed with wire type 2 (length-delimited). A null value means the field is
    /// absent, not zero.
    /// </summary>
    private static readonly pb::FieldCodec<long?> _single_parentId_codec = pb::FieldCodec.ForStructWrapper<long>(26);
    private long? parentId_;
    public long? ParentId {
      get { return parentId_; }
      set {
        parentId_ = value;
      }
    }
    public const int NameFieldNumber = 4;
    /// <summary>
    /// Field 4 uses the same scheme, with tag 34 being (4 &lt;&lt; 3) | 2. A null Name is left off
    /// the wire, while an empty string is still written as a present value.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_name_codec = pb::FieldCodec.ForClassWrapper<string>(34);
    private string name_;
    public string Name {
      get { return name_; }
      set {
        name_ = value;
      }
    }
    public const int DeleteStatusFieldNumber = 5;
    /// <summary>
    /// StatusNotDefined is the value treated as unset, so it is skipped when writing and ignored
    /// when merging from another instance.
    /// </summary>
    private global::Valvodex.Cloud.Ideapills.DeleteStatus deleteStatus_ = global::Valvodex.Cloud.Ideapills.DeleteStatus.StatusNotDefined;
    public global::Valvodex.Cloud.Ideapills.DeleteStatus DeleteStatus {
      get { return deleteStatus_; }
      set {
        deleteStatus_ = value;
      }
    }
    public const int CreatedAtFieldNumber = 6;
    private wkt::Timestamp createdAt_;
    public wkt::Timestamp CreatedAt {
      get { return createdAt_; }
      set {
        createdAt_ = value;
      }
    }
    public const int UpdatedAtFieldNumber = 7;
    private wkt::Timestamp updatedAt_;
    public wkt::Timestamp UpdatedAt {
      get { return updatedAt_; }
      set {
        updatedAt_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CategoryProto> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // This is position 4 in the message list of the category file descriptor, so the index must
      // stay aligned with the order of messages in that descriptor.
      get { return global::Valvodex.Cloud.Ideapills.CategoryReflection.Descriptor.MessageTypes[4]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CategoryProto() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CategoryProto(CategoryProto other) : this() {
      id_ = other.id_;
      version_ = other.version_;
      parentId_ = other.parentId_;
      name_ = other.name_;
      deleteStatus_ = other.deleteStatus_;
      // The timestamps are cloned so that changes to the copy's timestamps do not reach the
      // source. The other fields are value types or immutable strings and are copied directly.
      CreatedAt = other.createdAt_ != null ? other.CreatedAt.Clone() : null;
      UpdatedAt = other.updatedAt_ != null ? other.UpdatedAt.Clone() : null;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CategoryProto Clone() {
      return new CategoryProto(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CategoryProto);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CategoryProto other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Version != other.Version) return false;
      // The nullable values are compared directly, so a null ParentId and a ParentId of 0 are
      // unequal, just as one is absent on the wire and the other present.
      if (ParentId != other.ParentId) return false;
      if (Name != other.Name) return false;
      if (DeleteStatus != other.DeleteStatus) return false;
      if (!object.Equals(CreatedAt, other.CreatedAt)) return false;
      if (!object.Equals(UpdatedAt, other.UpdatedAt)) return false;
      return true;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Only fields that differ from their unset value are mixed in by XOR, so two instances that
      // Equals treats as equal give the same hash.
      int hash = 1;
      if (Id != 0L) hash ^= Id.GetHashCode();
      if (Version != 0L) hash ^= Version.GetHashCode();
      if (parentId_ != null) hash ^= ParentId.GetHashCode();
      if (name_ != null) hash ^= Name.GetHashCode();
      if (DeleteStatus != global::Valvodex.Cloud.Ideapills.DeleteStatus.StatusNotDefined) hash ^= DeleteStatus.GetHashCode();
      if (createdAt_ != null) hash ^= CreatedAt.GetHashCode();
      if (updatedAt_ != null) hash ^= UpdatedAt.GetHashCode();
      return hash;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is written as one raw byte. Tag 8 is field 1 and 16 is field 2, both varints, and
      // 40 is field 5. Tags 50 and 58 are fields 6 and 7 as length-delimited messages.
      if (Id != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Id);
      }
      if (Version != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(Version);
      }
      if (parentId_ != null) {
        _single_parentId_codec.WriteTagAndValue(output, ParentId);
      }
      if (name_ != null) {
        _single_name_codec.WriteTagAndValue(output, Name);
      }
      if (DeleteStatus != global::Valvodex.Cloud.Ideapills.DeleteStatus.StatusNotDefined) {
        output.WriteRawTag(40);
        output.WriteEnum((int) DeleteStatus);
      }
      if (createdAt_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(CreatedAt);
      }
      if (updatedAt_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(UpdatedAt);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0L) {
        // The leading 1 is the one-byte tag, since every field number here is below 16. The
        // wrapper codecs include their own tag in the size they return.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
      }
      if (Version != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Version);
      }
      if (parentId_ != null) {
        size += _single_parentId_codec.CalculateSizeWithTag(ParentId);
      }
      if (name_ != null) {
        size += _single_name_codec.CalculateSizeWithTag(Name);
      }
      if (DeleteStatus != global::Valvodex.Cloud.Ideapills.DeleteStatus.StatusNotDefined) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DeleteStatus);
      }
      if (createdAt_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreatedAt);
      }
      if (updatedAt_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdatedAt);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CategoryProto other) {
      if (other == null) {
        return;
      }
      // Only nonzero scalars from the other message overwrite this one's, so a merge never resets
      // Id, Version or DeleteStatus to zero or StatusNotDefined.
      if (other.Id != 0L) {
        Id = other.Id;
      }
      if (other.Version != 0L) {
        Version = other.Version;
      }
      if (other.parentId_ != null) {
        // A present ParentId of 0 takes effect only when this message has none yet. Merging 0 into
        // a message holding 5 keeps 5, while merging 0 into a null ParentId sets it to 0.
        if (parentId_ == null || other.ParentId != 0L) {
          ParentId = other.ParentId;
        }
      }
      if (other.name_ != null) {
        if (name_ == null || other.Name != "") {
          Name = other.Name;
        }
      }
      if (other.DeleteStatus != global::Valvodex.Cloud.Ideapills.DeleteStatus.StatusNotDefined) {
        DeleteStatus = other.DeleteStatus;
      }
      if (other.createdAt_ != null) {
        // The timestamp is merged into the existing value rather than replaced, and an empty one
        // is created first if absent, so this instance keeps its own timestamp object.
        if (createdAt_ == null) {
          CreatedAt = new wkt::Timestamp();
        }
        CreatedAt.MergeFrom(other.CreatedAt);
      }
      if (other.updatedAt_ != null) {
        if (updatedAt_ == null) {
          UpdatedAt = new wkt::Timestamp();
        }
        UpdatedAt.MergeFrom(other.UpdatedAt);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop reads tags until ReadTag returns 0 at the end of input. Unrecognised tags are
      // skipped and dropped. A scalar field that appears twice keeps the last value read.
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
            Version = input.ReadInt64();
            break;
          }
          case 26: {
            long? value = _single_parentId_codec.Read(input);
            if (parentId_ == null || value != 0L) {
              ParentId = value;
            }
            break;
          }
          case 34: {
            string value = _single_name_codec.Read(input);
            if (name_ == null || value != "") {
              Name = value;
            }
            break;
          }
          case 40: {
            // The enum number is cast without a range check, so a value outside the known members
            // is kept as its number.
            DeleteStatus = (global::Valvodex.Cloud.Ideapills.DeleteStatus) input.ReadEnum();
            break;
          }
          case 50: {
            if (createdAt_ == null) {
              CreatedAt = new wkt::Timestamp();
            }
            input.ReadMessage(CreatedAt);
            break;
          }
          case 58: {
            if (updatedAt_ == null) {
              UpdatedAt = new wkt::Timestamp();
            }
            input.ReadMessage(UpdatedAt);
            break;
          }
        }
      }
    }
  }
}

#endregion
