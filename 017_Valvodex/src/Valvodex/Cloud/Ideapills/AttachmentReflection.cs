#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace Valvodex.Cloud.Ideapills {

  /// <summary>Holder for reflection information generated from attachment.proto</summary>
  public static partial class AttachmentReflection {

    #region Descriptor
    /// <summary>File descriptor for attachment.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, on first use; every message class's Descriptor comes through here, so a failure
    /// here makes all of them unusable.
    /// </summary>
    static AttachmentReflection() {
      // Serialized descriptor of attachment.proto; a change to any of these characters alters or
      // breaks it, and type initialization then throws.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBhdHRhY2htZW50LnByb3RvEglpZGVhcGlsbHMaH2dvb2dsZS9wcm90b2J1",
            "Zi90aW1lc3RhbXAucHJvdG8aDGNvbW1vbi5wcm90byI8ChVHZXRBdHRhY2ht",
            "ZW50c1JlcXVlc3QSIwoNc3RhcnRfdmVyc2lvbhgBIAEoA1IMc3RhcnRWZXJz",
            "aW9uIm8KFkdldEF0dGFjaG1lbnRzUmVzcG9uc2USFwoHaXNfZG9uZRgBIAEo",
            "CFIGaXNEb25lEjwKC2F0dGFjaG1lbnRzGAIgAygLMhouaWRlYXBpbGxzLkF0",
            "dGFjaG1lbnRQcm90b1ILYXR0YWNobWVudHMifwoYVXBkYXRlQXR0YWNobWVu",
            "dHNSZXF1ZXN0EiUKDmNsaWVudF92ZXJzaW9uGAEgASgDUg1jbGllbnRWZXJz",
            "aW9uEjwKC2F0dGFjaG1lbnRzGAIgAygLMhouaWRlYXBpbGxzLkF0dGFjaG1l",
            "bnRQcm90b1ILYXR0YWNobWVudHMilgEKGVVwZGF0ZUF0dGFjaG1lbnRzUmVz",
            "cG9uc2USHwoLbWF4X3ZlcnNpb24YASABKANSCm1heFZlcnNpb24SIwoNc3Rv",
            "cmFnZV91c2FnZRgCIAEoA1IMc3RvcmFnZVVzYWdlEjMKBWl0ZW1zGAMgAygL",
            "Mh0uaWRlYXBpbGxzLlVwZGF0ZVJlc3BvbnNlSXRlbVIFaXRlbXMi9gIKD0F0",
            "dGFjaG1lbnRQcm90bxIOCgJpZBgBIAEoA1ICaWQSFwoHdXNlcl9pZBgCIAEo",
            "A1IGdXNlcklkEhcKB3BpbGxfaWQYAyABKANSBnBpbGxJZBIYCgd2ZXJzaW9u",
            "GAQgASgDUgd2ZXJzaW9uEhIKBG5hbWUYBSABKAlSBG5hbWUSLQoEdHlwZRgG",
            "IAEoDjIZLmlkZWFwaWxscy5BdHRhY2htZW50VHlwZVIEdHlwZRI8Cg1kZWxl",
            "dGVfc3RhdHVzGAcgASgOMhcuaWRlYXBpbGxzLkRlbGV0ZVN0YXR1c1IMZGVs",
            "ZXRlU3RhdHVzEiUKDmVuY3J5cHRpb25fa2V5GAggASgMUg1lbmNyeXB0aW9u",
            "S2V5EhAKA21kNRgJIAEoCVIDbWQ1EhIKBHNpemUYCiABKAVSBHNpemUSOQoK",
            "Y3JlYXRlZF9hdBgLIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXBS",
            "CWNyZWF0ZWRBdDLKAQoRQXR0YWNobWVudFNlcnZpY2USVQoOZ2V0QXR0YWNo",
            "bWVudHMSIC5pZGVhcGlsbHMuR2V0QXR0YWNobWVudHNSZXF1ZXN0GiEuaWRl",
            "YXBpbGxzLkdldEF0dGFjaG1lbnRzUmVzcG9uc2USXgoRdXBkYXRlQXR0YWNo",
            "bWVudHMSIy5pZGVhcGlsbHMuVXBkYXRlQXR0YWNobWVudHNSZXF1ZXN0GiQu",
            "aWRlYXBpbGxzLlVwZGF0ZUF0dGFjaG1lbnRzUmVzcG9uc2ViBnByb3RvMw=="));
      // The dependency list must match the file's imports in number and order, and the type list
      // must follow the file's message order, which the MessageTypes indexes above rely on. Each
      // name list follows its message's field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Valvodex.Cloud.Ideapills.CommonReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetAttachmentsRequest), global::Valvodex.Cloud.Ideapills.GetAttachmentsRequest.Parser, new[]{ "StartVersion" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetAttachmentsResponse), global::Valvodex.Cloud.Ideapills.GetAttachmentsResponse.Parser, new[]{ "IsDone", "Attachments" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.UpdateAttachmentsRequest), global::Valvodex.Cloud.Ideapills.UpdateAttachmentsRequest.Parser, new[]{ "ClientVersion", "Attachments" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.UpdateAttachmentsResponse), global::Valvodex.Cloud.Ideapills.UpdateAttachmentsResponse.Parser, new[]{ "MaxVersion", "StorageUsage", "Items" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.AttachmentProto), global::Valvodex.Cloud.Ideapills.AttachmentProto.Parser, new[]{ "Id", "UserId", "PillId", "Version", "Name", "Type", "DeleteStatus", "EncryptionKey", "Md5", "Size", "CreatedAt" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
