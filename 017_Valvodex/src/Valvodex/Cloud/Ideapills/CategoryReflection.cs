#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace Valvodex.Cloud.Ideapills {

  /// <summary>Holder for reflection information generated from category.proto</summary>
  public static partial class CategoryReflection {

    #region Descriptor
    /// <summary>File descriptor for category.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the value built once by the static constructor, which the runtime runs before
      // first access. If that constructor throws, every later access raises
      // TypeInitializationException.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static CategoryReflection() {
      // The base64 text must stay byte-exact. The string pieces only split it across lines, and
      // any edited character breaks decoding or the match with the CLR types listed below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5jYXRlZ29yeS5wcm90bxIIQ2F0ZWdvcnkaH2dvb2dsZS9wcm90b2J1Zi90",
            "aW1lc3RhbXAucHJvdG8aHmdvb2dsZS9wcm90b2J1Zi93cmFwcGVycy5wcm90",
            "bxoMY29tbW9uLnByb3RvIhYKFEdldENhdGVnb3JpZXNSZXF1ZXN0IhcKFUdl",
            "dENhdGVnb3JpZXNSZXNwb25zZSIZChdVcGRhdGVDYXRlZ29yaWVzUmVxdWVz",
            "dCIaChhVcGRhdGVDYXRlZ29yaWVzUmVzcG9uc2Ui2QIKDUNhdGVnb3J5UHJv",
            "dG8SDgoCaWQYASABKANSAmlkEhgKB3ZlcnNpb24YAiABKANSB3ZlcnNpb24S",
            "OAoJcGFyZW50X2lkGAMgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkludDY0VmFs",
            "dWVSCHBhcmVudElkEjAKBG5hbWUYBCABKAsyHC5nb29nbGUucHJvdG9idWYu",
            "U3RyaW5nVmFsdWVSBG5hbWUSPAoNZGVsZXRlX3N0YXR1cxgFIAEoDjIXLmlk",
            "ZWFwaWxscy5EZWxldGVTdGF0dXNSDGRlbGV0ZVN0YXR1cxI5CgpjcmVhdGVk",
            "X2F0GAYgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcFIJY3JlYXRl",
            "ZEF0EjkKCnVwZGF0ZWRfYXQYByABKAsyGi5nb29nbGUucHJvdG9idWYuVGlt",
            "ZXN0YW1wUgl1cGRhdGVkQXQyvgEKD0NhdGVnb3J5U2VydmljZRJQCg1nZXRD",
            "YXRlZ29yaWVzEh4uQ2F0ZWdvcnkuR2V0Q2F0ZWdvcmllc1JlcXVlc3QaHy5D",
            "YXRlZ29yeS5HZXRDYXRlZ29yaWVzUmVzcG9uc2USWQoQdXBkYXRlQ2F0ZWdv",
            "cmllcxIhLkNhdGVnb3J5LlVwZGF0ZUNhdGVnb3JpZXNSZXF1ZXN0GiIuQ2F0",
            "ZWdvcnkuVXBkYXRlQ2F0ZWdvcmllc1Jlc3BvbnNlYgZwcm90bzM="));
      // The dependency array must supply every file the descriptor imports: Timestamp, Wrappers
      // and common.proto. The CLR type list follows message order, and the CategoryProto property
      // names map to its fields by position.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Valvodex.Cloud.Ideapills.CommonReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetCategoriesRequest), global::Valvodex.Cloud.Ideapills.GetCategoriesRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetCategoriesResponse), global::Valvodex.Cloud.Ideapills.GetCategoriesResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.UpdateCategoriesRequest), global::Valvodex.Cloud.Ideapills.UpdateCategoriesRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.UpdateCategoriesResponse), global::Valvodex.Cloud.Ideapills.UpdateCategoriesResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.CategoryProto), global::Valvodex.Cloud.Ideapills.CategoryProto.Parser, new[]{ "Id", "Version", "ParentId", "Name", "DeleteStatus", "CreatedAt", "UpdatedAt" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
