/*
 * Builds the descriptor registry for the Ideapills message types and defines one of them,
 * ProtocolTimeResponse, which carries a single 64-bit integer. The static IdeaPillsReflection
 * class builds a FileDescriptor once from base64-encoded descriptor bytes and the Timestamp and
 * Empty well-known descriptors, and binds each listed CLR message type and its parser to it.
 * ProtocolTimeResponse gets its own MessageDescriptor from that registry by index. It encodes,
 * decodes, merges, compares and clones its one field using proto3 rules, where a zero value counts
 * as absent and is never written.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Valvodex.Cloud.Ideapills {

  /// <summary>
  /// Holds the shared file descriptor. Each message type listed in the static constructor finds its
  /// MessageDescriptor here by position in MessageTypes.
  /// </summary>
  public static class IdeaPillsReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor, so it is never null once Descriptor can be read.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once, on first access to the class, before Descriptor returns. If it
    /// throws, the class stays unusable and later accesses raise TypeInitializationException.
    /// </summary>
    static IdeaPillsReflection() {
      // Joins the chunks in order and base64-decodes them into the serialized descriptor bytes. A
      // malformed chunk throws FormatException during type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch5JZGVhcGlsbHNTaWRlQXBpLnByb3RvEhFjbG91ZC5pZGVhcGlsbHMeH2dv",
            "b2dsZS9wcm90b2J1Zi90aW1lc3RhbXAucHJvdG8aG2dvb2dsZS9wcm90b2J1",
            "Zi9lbXB0eS5wcm90byIwChVQcm90b2NvbFRpbWVSZXNwb25zZRIXCg9wcm90",
            "b2NvbF90aW1lGAEgASgDIiAKCUlkUmVxdWVzdBITCgtpZGVhcGlsbF9pZBgB",
            "IAEoDCJGCgpJZFJlc3BvbnNlEhMKC2lkZWFwaWxsX2lkGAEgASgMEiYKCHBh",
            "c3N3b3JkGAIgASgLMhQuZ29vZ2xlLnByb3RvYnVmLkVtcHR5Ik8KEEdldFN0",
            "YXRzUmVxdWVzdBITCgtpZGVhcGlsbF9pZBgBIAEoDBIhChlzZXJ2aWNlX3Nw",
            "YWNlX3NlcXVlbmNlX251bRgCIAEoFiKxAwoRR2V0U3RhdHNSZXNwb25zZRIi",
            "ChppbWFnZV9ub3RlX3JlbW90ZV9zZXF1ZW5jZV9udW0YASABKAMSHwoXb3Ro",
            "ZXJfbm90ZV9zaWRlX3NlcXVlbmNlGAIgASgDEiEKGWlkZWFwaWxsX3RoaXJk",
            "X3BhcnR5X3Jlc291cmNlGAMgASgDEh8KF2ZpbGVfc3BhY2VfY29tbW9uX3Jl",
            "c291cmNlGAQgASgDEh4KFmRldmljZV9zdGF0c19jb21tb25fcmVzGAUgASgD",
            "EiEKGWlkZWFwaWxsX3NvcnRfY29tbW9uX3Jlc291cmNlGAYgASgDEh4KFmlk",
            "ZWFwaWxsX3N0YXRzX3Jlc291cmNlGAcgASgDEiAKGGRldmljZV9zdGF0c19k",
            "ZXRhaWxfcmVzGAggASgDIoUCChZSZWdpc3RlckRldmljZVJlcXVlc3QSEwoL",
            "aWRlYXBpbGxfaWQYASABKAwSEQoJZGV2aWNlX2lkGAIgASgMEhMKC3RpbWVz",
            "dGFtcF9zGAMgASgDEhMKC3Rva2VuX3NpZ24YBCABKAwSEwoLY2xpZW50X3Np",
            "Z24YBSABKAwSMQoKZnVuY3Rpb25faWQYBiABKA4yHS5jbG91ZC5pZGVhcGls",
            "bHMuU2lkZU1ldGhvZCodChFSZWdpc3RlckRldmljZVRvIIADEg0KCW5ldy1p",
            "ZGVhGYACEgwKCHB1c2gtZ2V0GpACIiEKF1JlZ2lzdGVyRGV2aWNlUmVzcG9u",
            "c2USBgoCaWQYASABKAUiFwoVR2V0RGV2aWNlU3RzVG9rZW5SZXF1ZXN0IoUB",
            "CghTdHNUb2tlbhISCgpBY2Nlc3NLZXkYASABKAwSFgoOQWNjZXNzS2V5U2Vj",
            "cmV0GAIgASgMEhMKC1NlY3VyaXR5VG9rZW4YAyABKAwSEgoKRXhwaXJhdGlv",
            "bhgEIAEoAxIRCglCdWNrZXROYW1lGAUgASgMEgwKBFJlZ24YBiABKAwiTgoP",
            "Tm90aWZ5UGFja2V0UHJvdG8SOwoIcGFja19saXN0GAEgAygLMikuY2xvdWQu",
            "aWRlYXBpbGxzLk5vdGlmeVBhY2tldE5vZGVQcm90byJaChNOb3RpZnlQYWNr",
            "ZXROb2RlUHJvdG8SFQoNbm90ZV9yZXNfdHlwZRgBIAEoBRIXCg9ub3RlX2Zp",
            "bGVfcmVtX2lkGAIgASgMEiEKBWV2ZW50GAMgASgOMhIuY2xvdWQuaWRlYXBp",
            "bGxzLkV2ZW50IikKEEdldFNvcnRzUmVxdWVzdBIVCg1wYWdlX3NpemVfbGlt",
            "aXQYASABKAUigAEKEUdldFNvcnRzUmVzcG9uc2USJgoJc3RhdHVzX2NvZGUY",
            "ASABKA4yEy5jbG91ZC5pZGVhcGlsbHMuUmV0EiQKCHNvcnRzX2xpc3QYAiAB",
            "KAsyEi5jbG91ZC5pZGVhcGlsbHMuU29ydBIRCgltb3JlX2RhdGEYAyABKAgi",
            "hQEKE1VwZGF0ZVNvcnRzUmVxdWVzdBIVCg1wYWdlX3NpemVfbGltaXQYASAB",
            "KAUSJAoIc29ydHNfbGlzdBgCIAEoCzISLmNsb3VkLmlkZWFwaWxscy5Tb3J0",
            "EiEKGWxvd19yZXNvdXJjZV9zcGFjZV9zZXF1ZW5jZRgDIAEoAyKDAQoUVXBk",
            "YXRlU29ydHNSZXNwb25zZRImCglzdGF0dXNfY29kZRgBIAEoDjITLmNsb3Vk",
            "LmlkZWFwaWxscy5SZXQSJAoIc29ydHNfbGlzdBgCIAEoCzISLmNsb3VkLmlk",
            "ZWFwaWxscy5Tb3J0IuABCglTb3J0UHJvdG8SEQoJZmlsZV9uYW1lGAEgASgM",
            "EhoKEmxvY2FsX3Byb2Nlc3NfcGF0aBgCIAEoDBIPCgdmaWxlX2lkGAMgASgM",
            "EkgKEHJlc291cmNlX3NwYWNlX2lkGAQgASgOMi4uY2xvdWQuaWRlYXBpbGxz",
            "LlNvcnRQcm90by5Ub3BpY1NwYWNlVHlwZUJvb2xlYW4SNQoQY3JlYXRlX2Rh",
            "dGV0aW1lX3MYBSABKAsyGy5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wIg4K",
            "DFNvcnRTcGFjZVR5cGUijA4KD0hpZ2hsaWdodFByb3RvEhEKCWZpbGVfbmFtZRgBIAEoDBJKChNo",
            "aWdobGlnaHRfcHJvY19wYXRoGAIgASgMQi3iPyoSKGhpZ2hsaWdodF9wcm9jX3BhdGgoAEouZ2l0aHViLmNv",
            "bS9zbWFydGlzYW4vYXJraXRlY3R1cmUJcGF0aDogIipWCg9oaWdobGlnaHRfbGl6LzEwMBJNChBzb3J0X3Nw",
            "YWNlX2J1Y2tldBgDIAEoDkIz4j8wEi5zb3J0X3NwYWNlX2J1Y2tldACSDhtsaXoyNTY2NzE4L3NtYXJ0..."));
      // The two dependency descriptors let references to Timestamp and Empty in the schema
      // resolve. Entries in the inner array pair up by position with the message types in the
      // descriptor, so reordering them misbinds types. Each entry names the CLR type, its parser
      // and its property names in field order. A null name list means no properties are bound.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.ProtocolTimeResponse), global::Valvodex.Cloud.Ideapills.ProtocolTimeResponse.Parser, new[]{ "ProtocolTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.IdRequest), global::Valvodex.Cloud.Ideapills.IdRequest.Parser, new[]{ "IdeapillId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.IdResponse), global::Valvodex.Cloud.Ideapills.IdResponse.Parser, new[]{ "IdeapillId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetStatsRequest), global::Valvodex.Cloud.Ideapills.GetStatsRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetStatsResponse), global::Valvodex.Cloud.Ideapills.GetStatsResponse.Parser, new[]{ "ImageNoteRemoteSequenceNum", "OtherNoteSideSequence", "IdeapillThirdPartyResource", "FileSpaceCommonResource", "DeviceStatsCommonRes", "IdeapillSortCommonResource", "IdeapillStatsResource", "DeviceStatsDetailRes" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.RegisterDeviceRequest), global::Valvodex.Cloud.Ideapills.RegisterDeviceRequest.Parser, new[]{ "IdeapillId", "DeviceId", "TimestampS", "TokenSign", "ClientSign" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.RegisterDeviceResponse), global::Valvodex.Cloud.Ideapills.RegisterDeviceResponse.Parser, new[]{ "Id" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.TokenRequest), global::Valvodex.Cloud.Ideapills.TokenRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.StsToken), global::Valvodex.Cloud.Ideapills.StsToken.Parser, new[]{ "AccessKey", "AccessKeySecret", "SecurityToken", "Expiration", "BucketName", "Regn" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.NotifyEvent), global::Valvodex.Cloud.Ideapills.NotifyEvent.Parser, new[]{ "Event" }, null, null, new pbr::GeneratedClrTypeInfo[1]),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetSortsRequest), global::Valvodex.Cloud.Ideapills.GetSortsRequest.Parser, new[]{ "PageSizeLimit" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetSortsResponse), global::Valvodex.Cloud.Ideapills.GetSortsResponse.Parser, new[]{ "StatusCode", "SortsList", "MoreData" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.UpdateSortsRequest), global::Valvodex.Cloud.Ideapills.UpdateSortsRequest.Parser, new[]{ "PageSizeLimit", "SortsList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.UpdateSortsResponse), global::Valvodex.Cloud.Ideapills.UpdateSortsResponse.Parser, new[]{ "StatusCode" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.SortProto), global::Valvodex.Cloud.Ideapills.SortProto.Parser, new[]{ "FileName", "LocalProcessPath", "FileId", "ResourceSpaceId", "CreateDatetimeS" }, null, new[]{ typeof(global::Valvodex.Cloud.Ideapills.SortProto.Types.SortSpaceType) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.SortList), global::Valvodex.Cloud.Ideapills.SortList.Parser, new[]{ "SortsList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.SpeechRecognitionRequest), global::Valvodex.Cloud.Ideapills.SpeechRecognitionRequest.Parser, new[]{ "Content", "UdidName", "RemId", "Signal" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.SpeechRecognitionResponse), global::Valvodex.Cloud.Ideapills.SpeechRecognitionResponse.Parser, new[]{ "ResultContent" }, null, null, null)
          }));
    }
    #endregion
  }

  #region Messages
  /// <summary>
  /// One-field message for the protocol_time value, usable anywhere an IMessage is expected.
  /// </summary>
  public sealed class ProtocolTimeResponse : pb::IMessage<ProtocolTimeResponse> {
    /// <summary>
    /// The factory lambda gives the parser an empty instance, which it then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<ProtocolTimeResponse> _parser = new pb::MessageParser<ProtocolTimeResponse>(() => new ProtocolTimeResponse());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ProtocolTimeResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 assumes this is the first message type in the descriptor, matching the first entry
      // in the reflection class's type list.
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// The explicit interface implementation makes IMessage callers see the same descriptor as the
    /// static property.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProtocolTimeResponse() {
    }

    /// <summary>
    /// Copies the only field. Because it is a long value, the copy shares no state with other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProtocolTimeResponse(ProtocolTimeResponse other) : this() {
      protocolTime_ = other.protocolTime_;
    }

    /// <summary>
    /// Returns an independent instance through the copy constructor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProtocolTimeResponse Clone() {
      return new ProtocolTimeResponse(this);
    }

    /// <summary>Field number for the "protocol_time" field.</summary>
    public const int ProtocolTimeFieldNumber = 1;
    /// <summary>
    /// Defaults to 0, which is also the value treated as not set when writing and merging.
    /// </summary>
    private long protocolTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ProtocolTime {
      get { return protocolTime_; }
      set {
        protocolTime_ = value;
      }
    }

    /// <summary>
    /// Any object that is not a ProtocolTimeResponse, including null, becomes null through the as
    /// cast and compares unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ProtocolTimeResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ProtocolTimeResponse other) {
      // A null argument is never equal, even to an instance whose value is 0.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same instance short-circuits to true without comparing fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ProtocolTime != other.ProtocolTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and mixes in the value only when non-zero. A default instance hashes to 1, and
      // equal instances always hash the same because both use the same field.
      int hash = 1;
      if (ProtocolTime != 0L) hash ^= ProtocolTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for debugging, not the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is skipped, so a default instance writes no bytes at all.
      if (ProtocolTime != 0L) {
        // Tag 8 is field number 1 shifted left by three, OR wire type 0 (varint): (1 << 3) | 0 =
        // 8.
        output.WriteRawTag(8);
        output.WriteInt64(ProtocolTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must agree byte for byte with WriteTo, because callers size buffers from it.
      int size = 0;
      if (ProtocolTime != 0L) {
        // One tag byte plus the varint length. For example, 300 needs two varint bytes, so the
        // size is 3. A negative value such as -1 always takes ten varint bytes, so the size is 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ProtocolTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ProtocolTimeResponse other) {
      // Merging from null leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // A zero in other never overwrites a non-zero value here, so merging cannot reset the field
      // to 0.
      if (other.ProtocolTime != 0L) {
        ProtocolTime = other.ProtocolTime;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any unknown tag is discarded rather than kept. This includes field 1 sent with an
            // unexpected wire type. Such data is lost if the message is written out again.
            input.SkipLastField();
            break;
          case 8: {
            // If field 1 occurs more than once in the input, each read overwrites the last, so the
            // final occurrence wins.
            ProtocolTime = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  #endregion
}
