#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace Valvodex.Cloud.Ideapills {
  /// <summary>Asks for the default notes.</summary>
  public sealed class DefaultPillsListRequest : pb::IMessage<DefaultPillsListRequest> {
    /// <summary>
    /// This message and the three after it declare no fields. Instances are interchangeable,
    /// serialize to zero bytes and parse from any well-formed input.
    /// </summary>
    private static readonly pb::MessageParser<DefaultPillsListRequest> _parser = new pb::MessageParser<DefaultPillsListRequest>(() => new DefaultPillsListRequest());
    public static pb::MessageParser<DefaultPillsListRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Indexes 0 to 3 of DefaultReflection follow the order in which the four messages are
      // declared. Adding one ahead of them shifts every index.
      get { return global::Valvodex.Cloud.Ideapills.DefaultReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DefaultPillsListRequest() {
    }
    /// <summary>
    /// The copy constructor copies nothing because there are no fields.
    /// </summary>
    public DefaultPillsListRequest(DefaultPillsListRequest other) : this() {
    }
    public DefaultPillsListRequest Clone() {
      return new DefaultPillsListRequest(this);
    }
    public override bool Equals(object other) {
      return Equals(other as DefaultPillsListRequest);
    }
    public bool Equals(DefaultPillsListRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Reached for any two distinct non-null instances; with no fields they are always equal.
      return true;
    }
    public override int GetHashCode() {
      // A fixed hash of 1 is consistent with all instances being equal, so a HashSet keeps at most
      // one of them.
      int hash = 1;
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    /// <summary>
    /// Writes nothing, and CalculateSize returns 0 to match. The two must stay in step, or
    /// length-prefixed framing breaks.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }
    public int CalculateSize() {
      int size = 0;
      return size;
    }
    public void MergeFrom(DefaultPillsListRequest other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Tag 0 marks end of input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and not stored, so a re-serialized message loses whatever
            // the sender put in it.
            input.SkipLastField();
            break;
        }
      }
    }
  }
  /// <summary>The default notes.</summary>
  public sealed class DefaultPillsResponse : pb::IMessage<DefaultPillsResponse> {
    private static readonly pb::MessageParser<DefaultPillsResponse> _parser = new pb::MessageParser<DefaultPillsResponse>(() => new DefaultPillsResponse());
    public static pb::MessageParser<DefaultPillsResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 of DefaultReflection.
      get { return global::Valvodex.Cloud.Ideapills.DefaultReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DefaultPillsResponse() {
    }
    public DefaultPillsResponse(DefaultPillsResponse other) : this() {
    }
    public DefaultPillsResponse Clone() {
      return new DefaultPillsResponse(this);
    }
    public override bool Equals(object other) {
      return Equals(other as DefaultPillsResponse);
    }
    public bool Equals(DefaultPillsResponse other) {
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
    public void MergeFrom(DefaultPillsResponse other) {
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
  /// <summary>Asks for the attachments of the default notes.</summary>
  public sealed class GetDefaultAttachmentRequest : pb::IMessage<GetDefaultAttachmentRequest> {
    private static readonly pb::MessageParser<GetDefaultAttachmentRequest> _parser = new pb::MessageParser<GetDefaultAttachmentRequest>(() => new GetDefaultAttachmentRequest());
    public static pb::MessageParser<GetDefaultAttachmentRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 of DefaultReflection.
      get { return global::Valvodex.Cloud.Ideapills.DefaultReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetDefaultAttachmentRequest() {
    }
    public GetDefaultAttachmentRequest(GetDefaultAttachmentRequest other) : this() {
    }
    public GetDefaultAttachmentRequest Clone() {
      return new GetDefaultAttachmentRequest(this);
    }
    public override bool Equals(object other) {
      return Equals(other as GetDefaultAttachmentRequest);
    }
    public bool Equals(GetDefaultAttachmentRequest other) {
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
    public void MergeFrom(GetDefaultAttachmentRequest other) {
      if (other == null) {
        return;
      }
    }
    /// <summary>
    /// Empty input and input holding only unknown fields both give an empty request.
    /// </summary>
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
  /// <summary>Attachments of the default notes.</summary>
  public sealed class GetDefaultAttachmentResponse : pb::IMessage<GetDefaultAttachmentResponse> {
    private static readonly pb::MessageParser<GetDefaultAttachmentResponse> _parser = new pb::MessageParser<GetDefaultAttachmentResponse>(() => new GetDefaultAttachmentResponse());
    public static pb::MessageParser<GetDefaultAttachmentResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 3, the last of the four.
      get { return global::Valvodex.Cloud.Ideapills.DefaultReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetDefaultAttachmentResponse() {
    }
    public GetDefaultAttachmentResponse(GetDefaultAttachmentResponse other) : this() {
    }
    public GetDefaultAttachmentResponse Clone() {
      return new GetDefaultAttachmentResponse(this);
    }
    public override bool Equals(object other) {
      return Equals(other as GetDefaultAttachmentResponse);
    }
    public bool Equals(GetDefaultAttachmentResponse other) {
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
    public void MergeFrom(GetDefaultAttachmentResponse other) {
      if (other == null) {
        return;
      }
    }
    /// <summary>
    /// Unrecognized tags never make parsing fail; only malformed bytes make the stream throw.
    /// </summary>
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
