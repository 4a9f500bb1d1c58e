/*
 * Two protobuf messages for tag updates: a request carrying a client version and a list of
 * TagProto entries, and a response carrying a maximum version and a list of UpdateResponseItem
 * entries. Each message writes, sizes, compares and parses itself with the Google.Protobuf
 * runtime. Field 1 is a varint read and written under tag 8, and field 2 is a repeated,
 * length-delimited message field under tag 18. WriteTo and CalculateSize apply the same
 * skip-if-zero rule to field 1, so the size they report matches the bytes written.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

#region Designer generated code
namespace Valvodex.Cloud.Ideapills {

  #region Messages
  /// <summary>
  /// UpdateTagsRequest
  /// </summary>
  public sealed class UpdateTagsRequest : pb::IMessage<UpdateTagsRequest> {
    /// <summary>
    /// Parser builds an empty instance through this factory and then fills it by calling MergeFrom
    /// on the input.
    /// </summary>
    private static readonly pb::MessageParser<UpdateTagsRequest> _parser = new pb::MessageParser<UpdateTagsRequest>(() => new UpdateTagsRequest());
    public static pb::MessageParser<UpdateTagsRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Position 2 among the message types of TagReflection's file descriptor, so this index must
      // follow that descriptor's message order.
      get { return global::Valvodex.Cloud.Ideapills.TagReflection.Descriptor.MessageTypes[2]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public UpdateTagsRequest() {
    }

    public UpdateTagsRequest(UpdateTagsRequest other) : this() {
      clientVersion_ = other.clientVersion_;
      // The copy gets its own RepeatedField through Clone, so adding to or removing from the
      // copy's list leaves the source's list unchanged.
      tags_ = other.tags_.Clone();
    }

    public UpdateTagsRequest Clone() {
      return new UpdateTagsRequest(this);
    }

    /// <summary>Field number for the "client_version" field.</summary>
    public const int ClientVersionFieldNumber = 1;
    /// <summary>
    /// A value of 0 is the default: it is never written and never overrides a value during a merge.
    /// </summary>
    private long clientVersion_;
    public long ClientVersion {
      get { return clientVersion_; }
      set {
        clientVersion_ = value;
      }
    }

    /// <summary>Field number for the "Tags" field.</summary>
    public const int TagsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 shifted left by three bits with wire type 2 (length-delimited): (2
    /// &lt;&lt; 3) | 2 = 18.
    /// </summary>
    private static readonly pb::FieldCodec<global::Valvodex.Cloud.Ideapills.TagProto> _repeated_tags_codec
        = pb::FieldCodec.ForMessage(18, global::Valvodex.Cloud.Ideapills.TagProto.Parser);
    private readonly pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.TagProto> tags_ = new pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.TagProto>();
    public pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.TagProto> Tags {
      get { return tags_; }
    }

    public override bool Equals(object other) {
      return Equals(other as UpdateTagsRequest);
    }

    public bool Equals(UpdateTagsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares elements in order, so the same tags in a different order
      // make the messages unequal.
      if (ClientVersion != other.ClientVersion) return false;
      if(!tags_.Equals(other.tags_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // The hash skips a zero version, which matches WriteTo, where zero is also left out.
      if (ClientVersion != 0L) hash ^= ClientVersion.GetHashCode();
      hash ^= tags_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is (1 << 3) | 0, a varint for field 1, and a zero version sends no bytes at all.
      if (ClientVersion != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ClientVersion);
      }
      // Each tag becomes its own record of tag 18, a length, and the bytes; an empty list writes
      // nothing.
      tags_.WriteTo(output, _repeated_tags_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ClientVersion != 0L) {
        // One byte covers tag 8, plus the varint length: for example, a version of 300 needs 2
        // varint bytes, so 3 in total, and any negative value takes 10 varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClientVersion);
      }
      size += tags_.CalculateSize(_repeated_tags_codec);
      return size;
    }

    public void MergeFrom(UpdateTagsRequest other) {
      if (other == null) {
        return;
      }
      // A nonzero version in other replaces this one, while a zero in other leaves the current
      // value in place.
      if (other.ClientVersion != 0L) {
        ClientVersion = other.ClientVersion;
      }
      // Tags are appended after the existing entries, never replaced or deduplicated.
      tags_.Add(other.tags_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields with other tags are read past and dropped, so they are lost if the message is
            // written again.
            input.SkipLastField();
            break;
          case 8: {
            // If field 1 appears more than once, the last value read wins.
            ClientVersion = input.ReadInt64();
            break;
          }
          case 18: {
            // Every tag-18 record appends, so the list builds up over repeated records and over
            // repeated MergeFrom calls.
            tags_.AddEntriesFrom(input, _repeated_tags_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Response counterpart, following the same encoding and merge rules as the request.
  /// </summary>
  public sealed class UpdateTagsResponse : pb::IMessage<UpdateTagsResponse> {
    private static readonly pb::MessageParser<UpdateTagsResponse> _parser = new pb::MessageParser<UpdateTagsResponse>(() => new UpdateTagsResponse());
    public static pb::MessageParser<UpdateTagsResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Position 3 in TagReflection's descriptor, the entry right after the request's.
      get { return global::Valvodex.Cloud.Ideapills.TagReflection.Descriptor.MessageTypes[3]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public UpdateTagsResponse() {
    }

    public UpdateTagsResponse(UpdateTagsResponse other) : this() {
      maxVersion_ = other.maxVersion_;
      items_ = other.items_.Clone();
    }

    public UpdateTagsResponse Clone() {
      return new UpdateTagsResponse(this);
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

    /// <summary>Field number for the "Items" field.</summary>
    public const int ItemsFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Valvodex.Cloud.Ideapills.UpdateResponseItem> _repeated_items_codec
        = pb::FieldCodec.ForMessage(18, global::Valvodex.Cloud.Ideapills.UpdateResponseItem.Parser);
    private readonly pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.UpdateResponseItem> items_ = new pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.UpdateResponseItem>();
    public pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.UpdateResponseItem> Items {
      get { return items_; }
    }

    public override bool Equals(object other) {
      return Equals(other as UpdateTagsResponse);
    }

    public bool Equals(UpdateTagsResponse other) {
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
      if (MaxVersion != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(MaxVersion);
      }
      items_.WriteTo(output, _repeated_items_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (MaxVersion != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MaxVersion);
      }
      size += items_.CalculateSize(_repeated_items_codec);
      return size;
    }

    public void MergeFrom(UpdateTagsResponse other) {
      if (other == null) {
        return;
      }
      // A zero MaxVersion in other keeps the existing value.
      if (other.MaxVersion != 0L) {
        MaxVersion = other.MaxVersion;
      }
      // Items from other are appended after this message's own items.
      items_.Add(other.items_);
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
          case 18: {
            // Every tag-18 record adds one UpdateResponseItem to the end of the list.
            items_.AddEntriesFrom(input, _repeated_items_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
