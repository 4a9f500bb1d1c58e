/*
 * Three protocol-buffer message types: a request holding two 64-bit ids, an update request pairing
 * a 64-bit version with an optional nested PillProto, and a response holding one 64-bit version.
 * Each class gets its parser and descriptor from static members, encodes with WriteTo, predicts
 * the encoded length with CalculateSize, and decodes with MergeFrom over a CodedInputStream. Zero
 * numbers and null messages count as absent: they are not written, not counted in size or hash,
 * and never overwrite during a merge. WriteTo and CalculateSize test the same conditions, so a
 * size computed first matches the bytes written afterwards.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Valvodex.Cloud.Ideapills {
  public sealed class GetDownloadStsTokenRequest : pb::IMessage<GetDownloadStsTokenRequest> {
    /// <summary>
    /// One shared parser builds empty instances through the parameterless constructor and then
    /// fills them from input.
    /// </summary>
    private static readonly pb::MessageParser<GetDownloadStsTokenRequest> _parser = new pb::MessageParser<GetDownloadStsTokenRequest>(() => new GetDownloadStsTokenRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<GetDownloadStsTokenRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[23]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return Descriptor; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public GetDownloadStsTokenRequest() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public GetDownloadStsTokenRequest(GetDownloadStsTokenRequest other) : this() {
      ownerId_ = other.ownerId_;
      pillId_ = other.pillId_;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public GetDownloadStsTokenRequest Clone() {
      return new GetDownloadStsTokenRequest(this);
    }
    /// <summary>Field number for the "owner_id" field.</summary>
    public const int OwnerIdFieldNumber = 1;
    private long ownerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long OwnerId {
      get { return ownerId_; }
      set {
        ownerId_ = value;
      }
    }
    /// <summary>Field number for the "pill_id" field.</summary>
    public const int PillIdFieldNumber = 2;
    private long pillId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long PillId {
      get { return pillId_; }
      set {
        pillId_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as GetDownloadStsTokenRequest);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(GetDownloadStsTokenRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared by value, so two separate instances with equal ids are equal.
      if (OwnerId != other.OwnerId) return false;
      if (PillId != other.PillId) return false;
      return true;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-zero field. A field set to zero adds nothing, so it
      // hashes like an unset field, which matches Equals treating both as 0.
      int hash = 1;
      if (OwnerId != 0L) hash ^= OwnerId.GetHashCode();
      if (PillId != 0L) hash ^= PillId.GetHashCode();
      return hash;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Gives a JSON-style text of the fields for logs and debugging; it is not the binary wire
      // form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (OwnerId != 0L) {
        // Tag 8 is field number 1 shifted left by three bits with wire type 0 (varint), written
        // before the value.
        output.WriteRawTag(8);
        output.WriteInt64(OwnerId);
      }
      if (PillId != 0L) {
        // Tag 16 is field 2 with varint wire type: (2 << 3) | 0.
        output.WriteRawTag(16);
        output.WriteInt64(PillId);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (OwnerId != 0L) {
        // One tag byte plus the varint length of the value. For example, OwnerId = 300 needs a
        // two-byte varint, giving 3; a negative id always takes ten varint bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OwnerId);
      }
      if (PillId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PillId);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(GetDownloadStsTokenRequest other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Only non-zero values are copied, so a merge can never reset a field back to 0.
      if (other.OwnerId != 0L) {
        OwnerId = other.OwnerId;
      }
      if (other.PillId != 0L) {
        PillId = other.PillId;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped without being stored, so fields this class does not define
            // are lost on re-encoding. If the same tag appears more than once, the last value read
            // wins.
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
  public sealed class UpdateSharedPillRequest : pb::IMessage<UpdateSharedPillRequest> {
    private static readonly pb::MessageParser<UpdateSharedPillRequest> _parser = new pb::MessageParser<UpdateSharedPillRequest>(() => new UpdateSharedPillRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<UpdateSharedPillRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[24]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return Descriptor; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UpdateSharedPillRequest() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UpdateSharedPillRequest(UpdateSharedPillRequest other) : this() {
      clientShareVersion_ = other.clientShareVersion_;
      // The nested message is cloned rather than shared, so changing the copy's Pill leaves the
      // source untouched. A null Pill stays null.
      Pill = other.pill_ != null ? other.Pill.Clone() : null;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UpdateSharedPillRequest Clone() {
      return new UpdateSharedPillRequest(this);
    }
    /// <summary>Field number for the "client_share_version" field.</summary>
    public const int ClientShareVersionFieldNumber = 1;
    private long clientShareVersion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long ClientShareVersion {
      get { return clientShareVersion_; }
      set {
        clientShareVersion_ = value;
      }
    }
    /// <summary>Field number for the "pill" field.</summary>
    public const int PillFieldNumber = 2;
    private global::Valvodex.Cloud.Ideapills.PillProto pill_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Valvodex.Cloud.Ideapills.PillProto Pill {
      get { return pill_; }
      set {
        // Null is accepted and means the pill is absent, so WriteTo, CalculateSize and GetHashCode
        // all skip it.
        pill_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as UpdateSharedPillRequest);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(UpdateSharedPillRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ClientShareVersion != other.ClientShareVersion) return false;
      // object.Equals treats two null Pills as equal and otherwise defers to PillProto's own
      // equality.
      if (!object.Equals(Pill, other.Pill)) return false;
      return true;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (ClientShareVersion != 0L) hash ^= ClientShareVersion.GetHashCode();
      // The null check uses the backing field, so an absent Pill leaves the hash unchanged.
      if (pill_ != null) hash ^= Pill.GetHashCode();
      return hash;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ClientShareVersion != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ClientShareVersion);
      }
      if (pill_ != null) {
        // Tag 18 is field 2 with wire type 2 (length-delimited), so WriteMessage writes the nested
        // message's byte length before its contents.
        output.WriteRawTag(18);
        // A Pill that is non-null but empty is still written, as a tag followed by a zero length.
        output.WriteMessage(Pill);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (ClientShareVersion != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClientShareVersion);
      }
      if (pill_ != null) {
        // ComputeMessageSize counts the length prefix as well as the nested bytes, so this must
        // stay in step with WriteMessage in WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Pill);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(UpdateSharedPillRequest other) {
      if (other == null) {
        return;
      }
      if (other.ClientShareVersion != 0L) {
        ClientShareVersion = other.ClientShareVersion;
      }
      if (other.pill_ != null) {
        // An empty PillProto is created only when needed, so merging into an existing Pill adds to
        // its fields instead of replacing the object.
        if (pill_ == null) {
          pill_ = new global::Valvodex.Cloud.Ideapills.PillProto();
        }
        // Reads through the source's Pill getter, which is non-null here because of the check
        // above.
        Pill.MergeFrom(other.Pill);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ClientShareVersion = input.ReadInt64();
            break;
          }
          case 18: {
            // A repeated tag 18 merges into the Pill already read rather than replacing it, so
            // each later occurrence adds to or overrides the earlier fields.
            if (pill_ == null) {
              pill_ = new global::Valvodex.Cloud.Ideapills.PillProto();
            }
            input.ReadMessage(pill_);
            break;
          }
        }
      }
    }
  }
  public sealed class UpdateSharedPillResponse : pb::IMessage<UpdateSharedPillResponse> {
    private static readonly pb::MessageParser<UpdateSharedPillResponse> _parser = new pb::MessageParser<UpdateSharedPillResponse>(() => new UpdateSharedPillResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<UpdateSharedPillResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[25]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return Descriptor; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UpdateSharedPillResponse() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UpdateSharedPillResponse(UpdateSharedPillResponse other) : this() {
      // The only field is a long, so a plain assignment is a complete copy.
      maxShareVersion_ = other.maxShareVersion_;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UpdateSharedPillResponse Clone() {
      return new UpdateSharedPillResponse(this);
    }
    /// <summary>Field number for the "max_share_version" field.</summary>
    public const int MaxShareVersionFieldNumber = 1;
    private long maxShareVersion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long MaxShareVersion {
      get { return maxShareVersion_; }
      set {
        maxShareVersion_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as UpdateSharedPillResponse);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(UpdateSharedPillResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MaxShareVersion != other.MaxShareVersion) return false;
      return true;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // With MaxShareVersion at 0 the hash is 1, the same as a new instance.
      if (MaxShareVersion != 0L) hash ^= MaxShareVersion.GetHashCode();
      return hash;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (MaxShareVersion != 0L) {
        // Tag 8 marks field 1 as a varint. A value of 0 is not written, so an all-default response
        // encodes to zero bytes.
        output.WriteRawTag(8);
        output.WriteInt64(MaxShareVersion);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (MaxShareVersion != 0L) {
        // A MaxShareVersion of 1 encodes as one tag byte plus one varint byte, giving a size of 2.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MaxShareVersion);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(UpdateSharedPillResponse other) {
      if (other == null) {
        return;
      }
      if (other.MaxShareVersion != 0L) {
        // Merging keeps the current value when the source holds 0.
        MaxShareVersion = other.MaxShareVersion;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any other field is skipped, so extra fields in the input do not stop decoding of
            // field 1.
            input.SkipLastField();
            break;
          case 8: {
            MaxShareVersion = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
}
