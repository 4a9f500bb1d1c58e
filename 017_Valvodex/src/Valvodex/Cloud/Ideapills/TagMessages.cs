#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace Valvodex.Cloud.Ideapills {
  /// <summary>Asks for the tags.</summary>
  public sealed class GetTagsRequest : pb::IMessage<GetTagsRequest> {
    private static readonly pb::MessageParser<GetTagsRequest> _parser = new pb::MessageParser<GetTagsRequest>(() => new GetTagsRequest());
    public static pb::MessageParser<GetTagsRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index is this message's position in the file descriptor; it must match the order of the
      // type list in TagReflection.
      get { return global::Valvodex.Cloud.Ideapills.TagReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetTagsRequest() {
    }
    /// <summary>
    /// There are no fields to copy, so Clone only yields a new empty instance.
    /// </summary>
    public GetTagsRequest(GetTagsRequest other) : this() {
    }
    public GetTagsRequest Clone() {
      return new GetTagsRequest(this);
    }
    public override bool Equals(object other) {
      return Equals(other as GetTagsRequest);
    }
    public bool Equals(GetTagsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // With no fields, any two non-null instances are equal, and GetHashCode always returns 1 to
      // stay consistent with that.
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
    /// Nothing is written and CalculateSize is always 0, so an instance serializes to zero bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }
    public int CalculateSize() {
      int size = 0;
      return size;
    }
    public void MergeFrom(GetTagsRequest other) {
      if (other == null) {
        return;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input. Every field present is skipped and not kept, so parsing
      // and then writing again drops it.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }
  /// <summary>The tags.</summary>
  public sealed class GetTagsResponse : pb::IMessage<GetTagsResponse> {
    private static readonly pb::MessageParser<GetTagsResponse> _parser = new pb::MessageParser<GetTagsResponse>(() => new GetTagsResponse());
    public static pb::MessageParser<GetTagsResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 in the descriptor's message order.
      get { return global::Valvodex.Cloud.Ideapills.TagReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetTagsResponse() {
    }
    public GetTagsResponse(GetTagsResponse other) : this() {
    }
    public GetTagsResponse Clone() {
      return new GetTagsResponse(this);
    }
    public override bool Equals(object other) {
      return Equals(other as GetTagsResponse);
    }
    public bool Equals(GetTagsResponse other) {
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
    public void MergeFrom(GetTagsResponse other) {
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
  /// <summary>One tag.</summary>
  public sealed class TagProto : pb::IMessage<TagProto> {
    private static readonly pb::MessageParser<TagProto> _parser = new pb::MessageParser<TagProto>(() => new TagProto());
    public static pb::MessageParser<TagProto> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 4, not 2: UpdateTagsRequest and UpdateTagsResponse sit at 2 and 3 in TagReflection's
      // list.
      get { return global::Valvodex.Cloud.Ideapills.TagReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TagProto() {
    }
    public TagProto(TagProto other) : this() {
    }
    public TagProto Clone() {
      return new TagProto(this);
    }
    public override bool Equals(object other) {
      return Equals(other as TagProto);
    }
    public bool Equals(TagProto other) {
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
    public void MergeFrom(TagProto other) {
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
