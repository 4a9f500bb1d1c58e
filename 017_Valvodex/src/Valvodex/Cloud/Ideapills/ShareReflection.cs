#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Valvodex.Cloud.Ideapills {

  /// <summary>Holder for reflection information generated from share.proto</summary>
  public static partial class ShareReflection {
    #region Descriptor
    /// <summary>File descriptor for share.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Needs no null check, because the CLR runs the static constructor before this getter can
      // execute. If decoding or building fails there, this access and every later one throws
      // TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only at the end of the static constructor. It stays unset until both the byte
    /// decoding and the descriptor build have succeeded.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this exactly once per application domain and blocks other threads until it
    /// finishes, so concurrent first reads of Descriptor all see the same instance. The steps must
    /// run in this order: decode the bytes, then build the descriptor from them and the
    /// dependencies.
    /// </summary>
    static ShareReflection() {
      // The pieces are concatenated back into one Base64 string before decoding, so where the
      // string is split has no effect on the resulting bytes. Changing any character changes the
      // serialized descriptor, and the result may then fail to decode or parse.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgtzaGFyZS5wcm90bxIgc21hcnRpc2FuLmNsb3VkLmlkZWFwaWxscy52MWFs",
            "HgoTU3RhcnRJbnZpdGVSZXF1ZXN0EgcKAXUYASABKAkSFQoNcGlsbF9zb3Vy",
            "Y2VfaWQYAiABKAkSIgoFaW52aXRlGAMgASgLMhMuc3RydWN0cy5TaGFyZUlu",
            "dml0ZSJEChFTaGFyZUludml0ZVByb3RvEhQKDGludml0ZV9jb2RlGAEgASgJ",
            "Eg8KB2ludml0ZXIYAiABKAkSCwoDdWlkGAMgASgJIroFChhJZGVhcGlsbHNT",
            "aGFyaW5nU2VydmljZRJ3Cgtpbml0RmVlZHBpbBIyLnN0cnVjdHMuSWRlYXBp",
            "bGxzLkluaXRGZWVkcGlsV2l0aE93bmVyUmVxdWVzdC5ySW5uZXIaMy5zdHJ1",
            "Y3RzLklkZWFwaWxscy5Jbml0RmVlZHBpbFdpdGhPd25lclJlc3BvbnNlLnIi",
            "ABKXAQogY3JlYXRlT3JHZXRTaGFyZUludml0ZUZlZWRwaWxzEjYuc21hcnRp",
            "c2FuLmNsb3VkLmlkZWFwaWxscy52MS5HZXRJbnZpdGVTdGF0dXNSZXF1ZXN0",
            "Gjcuc21hcnRpc2FuLmNsb3VkLmlkZWFwaWxscy52MS5HZXRJbnZpdGVTdGF0",
            "dXNSZXNwb25zZSIAEm0KD2dldFByb3ZpZGVyU2l6ZRJDLnNtYXJ0aXNhbi5j",
            "bG91ZC5pZGVhcGlsbHMudjEuR2V0UHJvdmlkZXJTaXplUmVxdWVzdC52MSku",
            "c3RydWN0cy5HZXRQcm92aWRlclNpemVSZXNwb25zZS52MSIAEmoKDnN0YXJ0",
            "U2hhcmVJbnZpdGUSLi5zdHJ1Y3RzLkdldFNoYXJlSW5pdEZlZWRwaWxzUmVx",
            "dWVzdC5ySW5uZXIaLy5zdHJ1Y3RzLkdldFNoYXJlSW5pdEZlZWRwaWxzUmVz",
            "cG9uc2UuciIAErQBCiNsaXN0QWxsSW52aXRlc0ZvcklkZWFQaWxsRmVlZGJh",
            "Y2tzEkkuc21hcnRpc2FuLmNsb3VkLmlkZWFwaWxscy52MS5HZXRGZWVkYmFj",
            "a1Byb21vdGVCeVBpbGxTb3VyY2VJZFJlcXVlc3QaSi5zbWFydGlzYW4uY2xv",
            "dWQuaWRlYXBpbGxzLnYxLkdldEZlZWRiYWNrUHJvbW90ZUJ5UGlsbFNvdXJj",
            "ZUlkUmVzcG9uc2UiAELiAQojY29tLnNtYXJ0aXNhbi5jbG91ZC5pZGVhcGls",
            "bHMudjFCClNoYXJlUHJvdG9QAVpNZ2l0bGFiLmpuYW5kcm9pZC5jb20vemhh",
            "b2xpYW5nL2p3b3JzcGFjZS9jb21tb24vcHJvdG9jX2ZpbGVzL2dvLWdlbi92",
            "MS1TaGFyZaICC1J1c3RHZW5JcGRiYgZwcm90bzMK"));
      // The dependency array must match the imports recorded in the serialized bytes, or the build
      // throws. The six dependencies are four project files plus the well-known wrappers and
      // timestamp files. The last argument binds C# types to the file's contents. The first array
      // lists the top-level enum, InviteCancelStatus. The second array lists the message types,
      // each entry matched by position to a message in the descriptor, so entries must not be
      // reordered, added or dropped without the bytes changing to match. In each entry, the parser
      // deserializes that message and the name array maps to its fields in declaration order. For
      // example, ShareInviteProto's eight names pair InviteCode with its first field and
      // ShowPillMark with its eighth. Entries whose name array is null, such as
      // ListInvitesRequest, map no field properties. The three trailing nulls in every entry mean
      // no oneofs, nested enums or nested message types are registered for that message.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Valvodex.Cloud.Ideapills.CommonReflection.Descriptor, global::Valvodex.Cloud.Ideapills.PillReflection.Descriptor, global::Valvodex.Cloud.Ideapills.AttachmentReflection.Descriptor, global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Valvodex.Cloud.Ideapills.InviteCancelStatus), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.StartInviteRequest), global::Valvodex.Cloud.Ideapills.StartInviteRequest.Parser, new[]{ "U", "PillSourceId", "Invite" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.ShareInviteProto), global::Valvodex.Cloud.Ideapills.ShareInviteProto.Parser, new[]{ "InviteCode", "Inviter", "Uid", "Remark", "CreateTime", "CancelTime", "ShowInviteSwitch", "ShowPillMark" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.ListInvitesRequest), global::Valvodex.Cloud.Ideapills.ListInvitesRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.ListInvitesResponse), global::Valvodex.Cloud.Ideapills.ListInvitesResponse.Parser, new[]{ "Invites" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.HandleInviteRequest), global::Valvodex.Cloud.Ideapills.HandleInviteRequest.Parser, new[]{ "InviteCode", "Remark" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.HandleInviteResponse), global::Valvodex.Cloud.Ideapills.HandleInviteResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.SetRemarkRequest), global::Valvodex.Cloud.Ideapills.SetRemarkRequest.Parser, new[]{ "InviteCode", "Remark", "U", "Uid" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.CancelInviteRequest), global::Valvodex.Cloud.Ideapills.CancelInviteRequest.Parser, new[]{ "InviteCode", "U" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.CancelInviteResponse), global::Valvodex.Cloud.Ideapills.CancelInviteResponse.Parser, new[]{ "NeedShowCancelDialog", "Status" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusRequest), global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusRequest.Parser, new[]{ "InviteCode" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusResponse), global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusResponse.Parser, new[]{ "Status" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.SetInviteSwitchRequest), global::Valvodex.Cloud.Ideapills.SetInviteSwitchRequest.Parser, new[]{ "ShowInviteSwitch" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.SetInviteSwitchResponse), global::Valvodex.Cloud.Ideapills.SetInviteSwitchResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetInviteSwitchRequest), global::Valvodex.Cloud.Ideapills.GetInviteSwitchRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetInviteSwitchResponse), global::Valvodex.Cloud.Ideapills.GetInviteSwitchResponse.Parser, new[]{ "ShowInviteSwitch" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.AddParticipantsRequest), global::Valvodex.Cloud.Ideapills.AddParticipantsRequest.Parser, new[]{ "Uid", "U", "InviteCode" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.AddParticipantsResponse), global::Valvodex.Cloud.Ideapills.AddParticipantsResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.RemoveParticipantsRequest), global::Valvodex.Cloud.Ideapills.RemoveParticipantsRequest.Parser, new[]{ "Uid", "U", "InviteCode" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.RemoveParticipantsResponse), global::Valvodex.Cloud.Ideapills.RemoveParticipantsResponse.Parser, new[]{ "NeedKickOff" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.ListParticipantsRequest), global::Valvodex.Cloud.Ideapills.ListParticipantsRequest.Parser, new[]{ "Uid", "U" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.ListParticipantsResponse), global::Valvodex.Cloud.Ideapills.ListParticipantsResponse.Parser, new[]{ "Participants" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetSharedAttachmentRequest), global::Valvodex.Cloud.Ideapills.GetSharedAttachmentRequest.Parser, new[]{ "Uid", "U" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetSharedAttachmentResponse), global::Valvodex.Cloud.Ideapills.GetSharedAttachmentResponse.Parser, new[]{ "Attachments" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest), global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest.Parser, new[]{ "Uid", "U" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.UpdateSharedPillRequest), global::Valvodex.Cloud.Ideapills.UpdateSharedPillRequest.Parser, new[]{ "PillSourceId", "Pill" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.UpdateSharedPillResponse), global::Valvodex.Cloud.Ideapills.UpdateSharedPillResponse.Parser, new[]{ "Status" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetUploadStsTokenRequest), global::Valvodex.Cloud.Ideapills.GetUploadStsTokenRequest.Parser, new[]{ "Uid", "U", "ByteSize" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetUploadStsTokenResponse), global::Valvodex.Cloud.Ideapills.GetUploadStsTokenResponse.Parser, new[]{ "Uid", "FileUrl" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentRequest), global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentRequest.Parser, new[]{ "PillSourceId", "Attachment" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentResponse), global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentResponse.Parser, new[]{ "Status" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
