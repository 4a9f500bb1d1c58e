#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace Valvodex.Cloud.Ideapills {

  /// <summary>Holder for reflection information generated from tag.proto</summary>
  public static partial class TagReflection {

    #region Descriptor
    /// <summary>File descriptor for tag.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, on first use of the class; every message type's static Descriptor reads from the
    /// descriptor built here.
    /// </summary>
    static TagReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cgl0YWcucHJvdG8SHmNvbS52YWx2b2RleG9zLmNsb3VkLmlkZWFwaWxscxoe",
            "Z29vZ2xlL3Byb3RvYnVmL3dyYXBwZXJzLnByb3RvGgxjb21tb24ucHJvdG8i",
            "EAoOR2V0VGFnc1JlcXVlc3QiEQoPR2V0VGFnc1Jlc3BvbnNlIngKEVVwZGF0",
            "ZVRhZ3NSZXF1ZXN0EiUKDmNsaWVudF92ZXJzaW9uGAEgASgDUg1jbGllbnRW",
            "ZXJzaW9uEjwKBHRhZ3MYAiADKAsyKC5jb20udmFsdm9kZXhvcy5jbG91ZC5p",
            "ZGVhcGlsbHMuVGFnUHJvdG9SBHRhZ3MiagoSVXBkYXRlVGFnc1Jlc3BvbnNl",
            "Eh8KC21heF92ZXJzaW9uGAEgASgDUgptYXhWZXJzaW9uEjMKBWl0ZW1zGAIg",
            "AygLMh0uaWRlYXBpbGxzLlVwZGF0ZVJlc3BvbnNlSXRlbVIFaXRlbXMiCgoI",
            "VGFnUHJvdG8ywgIKClRhZ1NlcnZpY2USagoHZ2V0VGFncxIuLmNvbS52YWx2",
            "b2RleG9zLmNsb3VkLmlkZWFwaWxscy5HZXRUYWdzUmVxdWVzdBovLmNvbS52",
            "YWx2b2RleG9zLmNsb3VkLmlkZWFwaWxscy5HZXRUYWdzUmVzcG9uc2USUwoK",
            "Z2V0VGFnQnlJZBIbLmdvb2dsZS5wcm90b2J1Zi5JbnQ2NFZhbHVlGiguY29t",
            "LnZhbHZvZGV4b3MuY2xvdWQuaWRlYXBpbGxzLlRhZ1Byb3RvEnMKCnVwZGF0",
            "ZVRhZ3MSMS5jb20udmFsdm9kZXhvcy5jbG91ZC5pZGVhcGlsbHMuVXBkYXRl",
            "VGFnc1JlcXVlc3QaMi5jb20udmFsdm9kZXhvcy5jbG91ZC5pZGVhcGlsbHMu",
            "VXBkYXRlVGFnc1Jlc3BvbnNlYgZwcm90bzM="));
      // Dependency descriptors must be built first and given in the same order as the file's
      // imports. The type list must follow the file's message order, because each message's
      // Descriptor indexes MessageTypes by position. The name arrays give each message's C#
      // property names; null means the message has no fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Valvodex.Cloud.Ideapills.CommonReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetTagsRequest), global::Valvodex.Cloud.Ideapills.GetTagsRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetTagsResponse), global::Valvodex.Cloud.Ideapills.GetTagsResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.UpdateTagsRequest), global::Valvodex.Cloud.Ideapills.UpdateTagsRequest.Parser, new[]{ "ClientVersion", "Tags" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.UpdateTagsResponse), global::Valvodex.Cloud.Ideapills.UpdateTagsResponse.Parser, new[]{ "MaxVersion", "Items" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.TagProto), global::Valvodex.Cloud.Ideapills.TagProto.Parser, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
