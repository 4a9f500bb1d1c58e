/*
 * Defines three protobuf messages: a request to remove participants from a pill, its response
 * carrying a share version, and a request to list a pill's participants. Each class writes a field
 * as a tag byte followed by a varint, and MergeFrom reads fields back by switching on the same
 * tags, so WriteTo, CalculateSize and MergeFrom must agree on every tag value. A field equal to
 * zero is not written, counted or merged, so zero means unset. Each class gets its descriptor by
 * position from ShareReflection, and its static Parser creates the empty instances that decoding
 * fills.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Valvodex.Cloud.Ideapills {

  /// <summary>
  /// ////////RemoveParticipantsRequest/////////
  /// </summary>
  public sealed class RemoveParticipantsRequest : pb::IMessage<RemoveParticipantsRequest> {
    /// <summary>
    /// Shared by all callers; the factory lambda gives each parse a new empty message, which
    /// MergeFrom then fills from the input.
    /// </summary>
    private static readonly pb::MessageParser<RemoveParticipantsRequest> _parser = new pb::MessageParser<RemoveParticipantsRequest>(() => new RemoveParticipantsRequest());
    public const int OwnerIdFieldNumber = 1;
    private long ownerId_;
    public const int PillIdFieldNumber = 2;
    private long pillId_;
    public const int ParticipantIdsFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2), so the list is written packed: one
    /// tag, a byte length, then all the varints together.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_participantIds_codec
        = pb::FieldCodec.ForInt64(26);
    /// <summary>
    /// Readonly, so callers change the list through ParticipantIds rather than replacing it. Only
    /// the copy constructor assigns it a different instance.
    /// </summary>
    private readonly pbc::RepeatedField<long> participantIds_ = new pbc::RepeatedField<long>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RemoveParticipantsRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 17 in the message types of ShareReflection's file descriptor. It must match this
      // message's position there, or reflection and diagnostic formatting would describe the wrong
      // message.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RemoveParticipantsRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RemoveParticipantsRequest(RemoveParticipantsRequest other) : this() {
      ownerId_ = other.ownerId_;
      pillId_ = other.pillId_;
      // The list is cloned so the copy and the source do not share one RepeatedField. Changing one
      // list afterwards leaves the other alone.
      participantIds_ = other.participantIds_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RemoveParticipantsRequest Clone() {
      return new RemoveParticipantsRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OwnerId {
      get { return ownerId_; }
      set {
        ownerId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long PillId {
      get { return pillId_; }
      set {
        pillId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<long> ParticipantIds {
      get { return participantIds_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RemoveParticipantsRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RemoveParticipantsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OwnerId != other.OwnerId) return false;
      if (PillId != other.PillId) return false;
      // RepeatedField equality compares elements in order, so [1, 2] and [2, 1] are unequal.
      if(!participantIds_.Equals(other.participantIds_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-zero field's hash and the list's hash, so messages that
      // are equal by Equals get equal hashes.
      int hash = 1;
      if (OwnerId != 0L) hash ^= OwnerId.GetHashCode();
      if (PillId != 0L) hash ^= PillId.GetHashCode();
      hash ^= participantIds_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 as a varint (1 << 3 | 0). A zero OwnerId is skipped, and a reader that
      // finds no field 1 leaves it at 0 anyway.
      if (OwnerId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(OwnerId);
      }
      if (PillId != 0L) {
        // Tag 16 is field 2 as a varint (2 << 3 | 0).
        output.WriteRawTag(16);
        output.WriteInt64(PillId);
      }
      // Writes nothing for an empty list; otherwise writes tag 26, the byte length, then the
      // packed values.
      participantIds_.WriteTo(output, _repeated_participantIds_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (OwnerId != 0L) {
        // One byte for the tag plus the varint length. For example, OwnerId 300 needs 2 varint
        // bytes, giving 3, and any negative value needs 10, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OwnerId);
      }
      if (PillId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PillId);
      }
      // This sum must count exactly the bytes WriteTo emits, tag and length prefix included.
      size += participantIds_.CalculateSize(_repeated_participantIds_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RemoveParticipantsRequest other) {
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so merging can set a field but never clear it. Merging
      // OwnerId 0 into OwnerId 5 leaves 5.
      if (other.OwnerId != 0L) {
        OwnerId = other.OwnerId;
      }
      if (other.PillId != 0L) {
        PillId = other.PillId;
      }
      // Appends rather than replaces, keeping duplicates: merging [3, 1] into [1, 2] gives [1, 2,
      // 3, 1].
      participantIds_.Add(other.participantIds_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so input with fields this class lacks still parses. Those
            // fields are dropped, not kept.
            input.SkipLastField();
            break;
          case 8: {
            // If the tag appears more than once, each read overwrites the last, so the final value
            // wins.
            OwnerId = input.ReadInt64();
            break;
          }
          case 16: {
            PillId = input.ReadInt64();
            break;
          }
          // Accepts both encodings of field 3: 26 for a packed block and 24 (3 << 3 | 0) for a
          // single unpacked varint. In both cases entries are appended to the list.
          case 26:
          case 24: {
            participantIds_.AddEntriesFrom(input, _repeated_participantIds_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// ////////RemoveParticipantsResponse/////////
  /// </summary>
  public sealed class RemoveParticipantsResponse : pb::IMessage<RemoveParticipantsResponse> {
    /// <summary>
    /// Parser for the reply to RemoveParticipantsRequest. Its only field is MaxShareVersion.
    /// </summary>
    private static readonly pb::MessageParser<RemoveParticipantsResponse> _parser = new pb::MessageParser<RemoveParticipantsResponse>(() => new RemoveParticipantsResponse());
    public const int MaxShareVersionFieldNumber = 1;
    private long maxShareVersion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RemoveParticipantsResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 18, the position after RemoveParticipantsRequest's 17 in the same descriptor list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RemoveParticipantsResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RemoveParticipantsResponse(RemoveParticipantsResponse other) : this() {
      // A single long, so copying it is a complete copy with nothing to clone.
      maxShareVersion_ = other.maxShareVersion_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RemoveParticipantsResponse Clone() {
      return new RemoveParticipantsResponse(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long MaxShareVersion {
      get { return maxShareVersion_; }
      set {
        maxShareVersion_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RemoveParticipantsResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RemoveParticipantsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MaxShareVersion != other.MaxShareVersion) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A zero version leaves the hash at 1, the same hash as a new instance.
      if (MaxShareVersion != 0L) hash ^= MaxShareVersion.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // When MaxShareVersion is 0 the message encodes to zero bytes, and CalculateSize returns 0
      // to match.
      if (MaxShareVersion != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(MaxShareVersion);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MaxShareVersion != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MaxShareVersion);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RemoveParticipantsResponse other) {
      if (other == null) {
        return;
      }
      // As in the request, a zero version in other leaves this one unchanged.
      if (other.MaxShareVersion != 0L) {
        MaxShareVersion = other.MaxShareVersion;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 8 is field 1 as a varint, the same tag WriteTo emits.
          case 8: {
            MaxShareVersion = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// ////////ListParticipantsRequest/////////
  /// </summary>
  public sealed class ListParticipantsRequest : pb::IMessage<ListParticipantsRequest> {
    private static readonly pb::MessageParser<ListParticipantsRequest> _parser = new pb::MessageParser<ListParticipantsRequest>(() => new ListParticipantsRequest());
    public const int OwnerIdFieldNumber = 1;
    private long ownerId_;
    public const int PillIdFieldNumber = 2;
    private long pillId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ListParticipantsRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 19 in ShareReflection's message list, following the two messages above.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ListParticipantsRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ListParticipantsRequest(ListParticipantsRequest other) : this() {
      // No repeated field here, so copying the two longs is a full copy.
      ownerId_ = other.ownerId_;
      pillId_ = other.pillId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ListParticipantsRequest Clone() {
      return new ListParticipantsRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OwnerId {
      get { return ownerId_; }
      set {
        ownerId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long PillId {
      get { return pillId_; }
      set {
        pillId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ListParticipantsRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ListParticipantsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OwnerId != other.OwnerId) return false;
      if (PillId != other.PillId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The same XOR scheme as RemoveParticipantsRequest without the list term.
      if (OwnerId != 0L) hash ^= OwnerId.GetHashCode();
      if (PillId != 0L) hash ^= PillId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Uses the same tags 8 and 16 as RemoveParticipantsRequest's first two fields. Bytes of that
      // request therefore parse into this message, with the participant ids skipped as unknown.
      if (OwnerId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(OwnerId);
      }
      if (PillId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(PillId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each field set to a non-zero value costs one tag byte plus 1 to 10 varint bytes, so this
      // message never exceeds 22 bytes.
      if (OwnerId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OwnerId);
      }
      if (PillId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PillId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ListParticipantsRequest other) {
      if (other == null) {
        return;
      }
      // Zero values in other are ignored, so a partly filled message merges in without clearing
      // fields already set here.
      if (other.OwnerId != 0L) {
        OwnerId = other.OwnerId;
      }
      if (other.PillId != 0L) {
        PillId = other.PillId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0, the end-of-input signal, applying fields in the order they
      // arrive.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            OwnerId = input.ReadInt64();
            break;
          }
          case 16: {
            PillId = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
