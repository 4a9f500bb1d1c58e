/*
 * Holds a protobuf message with a 64-bit max version and a repeated list of UpdateResponseItem
 * entries, and supports parsing, serialization, merging, cloning and equality. Parser creates
 * empty instances, which MergeFrom(CodedInputStream) fills tag by tag. WriteTo and CalculateSize
 * must agree on which fields are emitted. A zero MaxVersion counts as unset: it is not written,
 * sized, merged or hashed.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Valvodex.Cloud.Ideapills {

  public sealed class UpdatePillsResponse : pb::IMessage<UpdatePillsResponse>
      , pb::IDeepCloneable<UpdatePillsResponse>, global::System.IEquatable<UpdatePillsResponse> {
    private static readonly pb::MessageParser<UpdatePillsResponse> _parser = new pb::MessageParser<UpdatePillsResponse>(() => new UpdatePillsResponse());
    public static pb::MessageParser<UpdatePillsResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.PillReflection.Descriptor.MessageTypes[3]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public UpdatePillsResponse() {
    }

    /// <summary>
    /// The long is copied by value and the item list is cloned, so later changes to either
    /// message's Items do not show up in the other.
    /// </summary>
    public UpdatePillsResponse(UpdatePillsResponse other) : this() {
      maxVersion_ = other.maxVersion_;
      items_ = other.items_.Clone();
    }

    public UpdatePillsResponse Clone() {
      return new UpdatePillsResponse(this);
    }

    /// <summary>Field number for the "max_version" field.</summary>
    public const int MaxVersionFieldNumber = 1;
    private long maxVersion_;
    public long MaxVersion {
      get { return maxVersion_; }
      set {
        maxVersion_ = value;
      }
    }

    /// <summary>Field number for the "items" field.</summary>
    public const int ItemsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 shifted left three bits with wire type 2 (length-delimited): (2 &lt;&lt;
    /// 3) | 2 = 18.
    /// </summary>
    private static readonly pb::FieldCodec<global::Valvodex.Cloud.Ideapills.UpdateResponseItem> _repeated_items_codec
        = pb::FieldCodec.ForMessage(18, global::Valvodex.Cloud.Ideapills.UpdateResponseItem.Parser);
    private readonly pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.UpdateResponseItem> items_ = new pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.UpdateResponseItem>();
    public pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.UpdateResponseItem> Items {
      get { return items_; }
    }

    public override bool Equals(object other) {
      return Equals(other as UpdatePillsResponse);
    }

    public bool Equals(UpdatePillsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MaxVersion != other.MaxVersion) return false;
      if(!items_.Equals(other.items_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (MaxVersion != 0L) hash ^= MaxVersion.GetHashCode();
      hash ^= items_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is (1 << 3) | 0, which is field 1 as a varint. A zero value is skipped, so a reader
      // gets the default.
      if (MaxVersion != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(MaxVersion);
      }
      items_.WriteTo(output, _repeated_items_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (MaxVersion != 0L) {
        // One byte for tag 8 plus the varint length; for MaxVersion 300 that is 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MaxVersion);
      }
      size += items_.CalculateSize(_repeated_items_codec);
      return size;
    }

    /// <summary>
    /// A nonzero MaxVersion in other overwrites ours, and other's items are appended after ours
    /// rather than replacing them. A null other changes nothing.
    /// </summary>
    public void MergeFrom(UpdatePillsResponse other) {
      if (other == null) {
        return;
      }
      if (other.MaxVersion != 0L) {
        MaxVersion = other.MaxVersion;
      }
      items_.Add(other.items_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop. Unknown tags are skipped rather
      // than failing, and a repeated tag 8 keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            MaxVersion = input.ReadInt64();
            break;
          }
          case 18: {
            items_.AddEntriesFrom(input, _repeated_items_codec);
            break;
          }
        }
      }
    }

  }

}
