#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace Valvodex.Cloud.Ideapills {
  /// <summary>Asks for the categories.</summary>
  public sealed class GetCategoriesRequest : pb::IMessage<GetCategoriesRequest> {
    /// <summary>
    /// This message declares no fields, so every instance equals every other and serializes to zero
    /// bytes. The same holds for the three message types that follow.
    /// </summary>
    private static readonly pb::MessageParser<GetCategoriesRequest> _parser = new pb::MessageParser<GetCategoriesRequest>(() => new GetCategoriesRequest());
    public static pb::MessageParser<GetCategoriesRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this type to the first message in category.proto. The four types here take
      // indexes 0 to 3 in declaration order, so inserting a message ahead of them shifts every
      // index.
      get { return global::Valvodex.Cloud.Ideapills.CategoryReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetCategoriesRequest() {
    }
    /// <summary>
    /// With no fields there is nothing to copy, so Clone yields a fresh empty instance.
    /// </summary>
    public GetCategoriesRequest(GetCategoriesRequest other) : this() {
    }
    public GetCategoriesRequest Clone() {
      return new GetCategoriesRequest(this);
    }
    public override bool Equals(object other) {
      return Equals(other as GetCategoriesRequest);
    }
    public bool Equals(GetCategoriesRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Any two non-null instances compare equal because there are no fields to differ.
      return true;
    }
    public override int GetHashCode() {
      // A constant hash agrees with Equals, which treats all instances as equal.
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
    public void MergeFrom(GetCategoriesRequest other) {
      // Merging from null does nothing rather than throwing.
      if (other == null) {
        return;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every field is unknown here and is skipped, not kept. Data sent by a peer with a
            // richer schema is therefore dropped if this message is sent on.
            input.SkipLastField();
            break;
        }
      }
    }
  }
  /// <summary>The categories.</summary>
  public sealed class GetCategoriesResponse : pb::IMessage<GetCategoriesResponse> {
    private static readonly pb::MessageParser<GetCategoriesResponse> _parser = new pb::MessageParser<GetCategoriesResponse>(() => new GetCategoriesResponse());
    public static pb::MessageParser<GetCategoriesResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 in category.proto; it must follow the declaration order of the messages.
      get { return global::Valvodex.Cloud.Ideapills.CategoryReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetCategoriesResponse() {
    }
    public GetCategoriesResponse(GetCategoriesResponse other) : this() {
    }
    public GetCategoriesResponse Clone() {
      return new GetCategoriesResponse(this);
    }
    public override bool Equals(object other) {
      return Equals(other as GetCategoriesResponse);
    }
    public bool Equals(GetCategoriesResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equal to any other non-null instance, since there are no fields to compare.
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
    public void MergeFrom(GetCategoriesResponse other) {
      if (other == null) {
        return;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Incoming fields are discarded, so nothing survives a parse followed by a
            // re-serialize.
            input.SkipLastField();
            break;
        }
      }
    }
  }
  /// <summary>Uploads categories.</summary>
  public sealed class UpdateCategoriesRequest : pb::IMessage<UpdateCategoriesRequest> {
    private static readonly pb::MessageParser<UpdateCategoriesRequest> _parser = new pb::MessageParser<UpdateCategoriesRequest>(() => new UpdateCategoriesRequest());
    public static pb::MessageParser<UpdateCategoriesRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 in category.proto.
      get { return global::Valvodex.Cloud.Ideapills.CategoryReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public UpdateCategoriesRequest() {
    }
    public UpdateCategoriesRequest(UpdateCategoriesRequest other) : this() {
    }
    public UpdateCategoriesRequest Clone() {
      return new UpdateCategoriesRequest(this);
    }
    public override bool Equals(object other) {
      return Equals(other as UpdateCategoriesRequest);
    }
    public bool Equals(UpdateCategoriesRequest other) {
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
    public void MergeFrom(UpdateCategoriesRequest other) {
      if (other == null) {
        return;
      }
    }
    public void MergeFrom(pb::CodedInputStream input) {
      // Empty input and input of only unknown fields both yield an empty message.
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
  /// <summary>Reply to UpdateCategoriesRequest.</summary>
  public sealed class UpdateCategoriesResponse : pb::IMessage<UpdateCategoriesResponse> {
    private static readonly pb::MessageParser<UpdateCategoriesResponse> _parser = new pb::MessageParser<UpdateCategoriesResponse>(() => new UpdateCategoriesResponse());
    public static pb::MessageParser<UpdateCategoriesResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 is the last of the four request and response types. CategoryProto is listed fifth
      // in CategoryReflection.
      get { return global::Valvodex.Cloud.Ideapills.CategoryReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public UpdateCategoriesResponse() {
    }
    public UpdateCategoriesResponse(UpdateCategoriesResponse other) : this() {
    }
    public UpdateCategoriesResponse Clone() {
      return new UpdateCategoriesResponse(this);
    }
    public override bool Equals(object other) {
      return Equals(other as UpdateCategoriesResponse);
    }
    public bool Equals(UpdateCategoriesResponse other) {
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
    public void MergeFrom(UpdateCategoriesResponse other) {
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
