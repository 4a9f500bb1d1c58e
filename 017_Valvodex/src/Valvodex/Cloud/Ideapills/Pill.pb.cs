/*
 * Defines three Protocol Buffers messages for exchanging pills by version number: a request
 * holding a start version, a response holding a done flag, a next-page version and a list of
 * PillProto, and an update request holding a client version and a list of PillProto. All three
 * follow one pattern. Scalar fields still at their default of 0 or false are left out of WriteTo,
 * CalculateSize and GetHashCode. Stream parsing dispatches on wire tags, computed as field number
 * shifted left by three ORed with the wire type. Each Descriptor is looked up by position in
 * PillReflection.Descriptor.MessageTypes, so the indexes 0, 1 and 2 must match the declaration
 * order there.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Valvodex.Cloud.Ideapills {

  #region Messages
  public sealed class GetPillsRequest : pb::IMessage<GetPillsRequest> {
    /// <summary>
    /// The shared parser builds each instance through the parameterless constructor and then fills
    /// it through MergeFrom on the input stream.
    /// </summary>
    private static readonly pb::MessageParser<GetPillsRequest> _parser = new pb::MessageParser<GetPillsRequest>(() => new GetPillsRequest());
    public const int StartVersionFieldNumber = 1;
    private long startVersion_;
    public static pb::MessageParser<GetPillsRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.PillReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    public GetPillsRequest() {
    }

    public GetPillsRequest(GetPillsRequest other) : this() {
      startVersion_ = other.startVersion_;
    }

    public GetPillsRequest Clone() {
      return new GetPillsRequest(this);
    }
    public long StartVersion {
      get { return startVersion_; }
      set {
        startVersion_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as GetPillsRequest);
    }
    public bool Equals(GetPillsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Only StartVersion decides equality, so two requests with the same version are equal even
      // when they are different instances.
      if (StartVersion != other.StartVersion) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // XORing with a starting value of 1 and skipping a zero version gives every default request
      // the hash 1, which stays consistent with Equals.
      if (StartVersion != 0L) hash ^= StartVersion.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (StartVersion != 0L) {
        // Tag 8 is field 1 with varint wire type 0, since 1 << 3 | 0 = 8.
        output.WriteRawTag(8);
        output.WriteInt64(StartVersion);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (StartVersion != 0L) {
        // One tag byte plus the varint length, so StartVersion 300 takes 1 + 2 = 3 bytes and any
        // negative value takes 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartVersion);
      }
      return size;
    }
    public void MergeFrom(GetPillsRequest other) {
      if (other == null) {
        return;
      }
      // A zero in the source is treated as absent and never overwrites a version already set here.
      if (other.StartVersion != 0L) {
        StartVersion = other.StartVersion;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop, and if a field repeats in
      // the stream the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and dropped rather than kept, so re-serializing such a
            // message loses them.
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

  public sealed class GetPillsResponse : pb::IMessage<GetPillsResponse> {
    private static readonly pb::MessageParser<GetPillsResponse> _parser = new pb::MessageParser<GetPillsResponse>(() => new GetPillsResponse());
    public const int IsDoneFieldNumber = 1;
    private bool isDone_;
    public const int NextPageVersionFieldNumber = 2;
    private long nextPageVersion_;
    public const int PillsFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with length-delimited wire type 2 (3 &lt;&lt; 3 | 2), and each pill is
    /// written as its own tagged, length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Valvodex.Cloud.Ideapills.PillProto> _repeated_pills_codec
        = pb::FieldCodec.ForMessage(26, global::Valvodex.Cloud.Ideapills.PillProto.Parser);
    private readonly pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.PillProto> pills_ = new pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.PillProto>();
    public static pb::MessageParser<GetPillsResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.PillReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    public GetPillsResponse() {
    }

    public GetPillsResponse(GetPillsResponse other) : this() {
      isDone_ = other.isDone_;
      nextPageVersion_ = other.nextPageVersion_;
      // The clone gets its own RepeatedField from Clone, so adding to or removing from the copy's
      // list leaves the original's list unchanged.
      pills_ = other.pills_.Clone();
    }

    public GetPillsResponse Clone() {
      return new GetPillsResponse(this);
    }
    public bool IsDone {
      get { return isDone_; }
      set {
        isDone_ = value;
      }
    }
    public long NextPageVersion {
      get { return nextPageVersion_; }
      set {
        nextPageVersion_ = value;
      }
    }
    /// <summary>
    /// There is no setter, so callers change the list through its own Add, Clear and indexer
    /// methods and cannot swap the collection.
    /// </summary>
    public pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.PillProto> Pills {
      get { return pills_; }
    }
    public override bool Equals(object other) {
      return Equals(other as GetPillsResponse);
    }
    public bool Equals(GetPillsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsDone != other.IsDone) return false;
      if (NextPageVersion != other.NextPageVersion) return false;
      // RepeatedField equality compares counts and then elements by position, so the same pills in
      // a different order are not equal.
      if(!pills_.Equals(other.pills_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (IsDone != false) hash ^= IsDone.GetHashCode();
      if (NextPageVersion != 0L) hash ^= NextPageVersion.GetHashCode();
      hash ^= pills_.GetHashCode();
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
      if (NextPageVersion != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(NextPageVersion);
      }
      // An empty list writes nothing, and this must stay in step with the pills term in
      // CalculateSize so the computed size matches the bytes written.
      pills_.WriteTo(output, _repeated_pills_codec);
    }
    public int CalculateSize() {
      int size = 0;
      if (IsDone != false) {
        // A true bool is one tag byte plus one value byte, and false is not written at all.
        size += 1 + 1;
      }
      if (NextPageVersion != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextPageVersion);
      }
      size += pills_.CalculateSize(_repeated_pills_codec);
      return size;
    }
    public void MergeFrom(GetPillsResponse other) {
      if (other == null) {
        return;
      }
      if (other.IsDone != false) {
        IsDone = other.IsDone;
      }
      if (other.NextPageVersion != 0L) {
        NextPageVersion = other.NextPageVersion;
      }
      // Pills from the source are appended after the existing ones rather than replacing them,
      // while the scalar fields follow the non-default overwrite rule above.
      pills_.Add(other.pills_);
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
          case 16: {
            NextPageVersion = input.ReadInt64();
            break;
          }
          case 26: {
            // AddEntriesFrom appends the entry read under this tag, so pills spread over several
            // tags in the stream all end up in the list in the order read.
            pills_.AddEntriesFrom(input, _repeated_pills_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Carries a client version together with a list of pills and uses the same encoding rules as the
  /// two messages above, with pills under field 2.
  /// </summary>
  public sealed class UpdatePillsRequest : pb::IMessage<UpdatePillsRequest> {
    private static readonly pb::MessageParser<UpdatePillsRequest> _parser = new pb::MessageParser<UpdatePillsRequest>(() => new UpdatePillsRequest());
    public const int ClientVersionFieldNumber = 1;
    private long clientVersion_;
    public const int PillsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with length-delimited wire type 2 (2 &lt;&lt; 3 | 2), which differs from
    /// the response's tag 26 because pills use field 3 there.
    /// </summary>
    private static readonly pb::FieldCodec<global::Valvodex.Cloud.Ideapills.PillProto> _repeated_pills_codec
        = pb::FieldCodec.ForMessage(18, global::Valvodex.Cloud.Ideapills.PillProto.Parser);
    private readonly pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.PillProto> pills_ = new pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.PillProto>();
    public static pb::MessageParser<UpdatePillsRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Valvodex.Cloud.Ideapills.PillReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    public UpdatePillsRequest() {
    }

    public UpdatePillsRequest(UpdatePillsRequest other) : this() {
      clientVersion_ = other.clientVersion_;
      pills_ = other.pills_.Clone();
    }

    public UpdatePillsRequest Clone() {
      return new UpdatePillsRequest(this);
    }
    public long ClientVersion {
      get { return clientVersion_; }
      set {
        clientVersion_ = value;
      }
    }
    public pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.PillProto> Pills {
      get { return pills_; }
    }
    public override bool Equals(object other) {
      return Equals(other as UpdatePillsRequest);
    }
    public bool Equals(UpdatePillsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ClientVersion != other.ClientVersion) return false;
      if(!pills_.Equals(other.pills_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ClientVersion != 0L) hash ^= ClientVersion.GetHashCode();
      // The pills hash always enters the XOR, even for an empty list, while a zero client version
      // adds nothing.
      hash ^= pills_.GetHashCode();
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
      pills_.WriteTo(output, _repeated_pills_codec);
    }
    public int CalculateSize() {
      int size = 0;
      if (ClientVersion != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClientVersion);
      }
      size += pills_.CalculateSize(_repeated_pills_codec);
      return size;
    }
    public void MergeFrom(UpdatePillsRequest other) {
      if (other == null) {
        return;
      }
      if (other.ClientVersion != 0L) {
        ClientVersion = other.ClientVersion;
      }
      // As in the response merge, pills are concatenated, so merging a request into itself doubles
      // its list.
      pills_.Add(other.pills_);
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
            // Any tag not listed here, including 26, goes to the default branch and is skipped.
            pills_.AddEntriesFrom(input, _repeated_pills_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
