#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace Valvodex.Cloud.Ideapills {

  /// <summary>Holder for reflection information generated from default.proto</summary>
  public static partial class DefaultReflection {

    #region Descriptor
    /// <summary>File descriptor for default.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, on first use of the class. The descriptor is set here and never reassigned
    /// afterwards.
    /// </summary>
    static DefaultReflection() {
      // Serialised form of default.proto as emitted by protoc. Editing it by hand puts it out of
      // step with the message classes that read their descriptors from it.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1kZWZhdWx0LnByb3RvEglpZGVhcGlsbHMaC3NoYXJlLnByb3RvGhZJZGVh",
            "cGlsbHNTaWRlQXBpLnByb3RvIhkKF0RlZmF1bHRQaWxsc0xpc3RSZXF1ZXN0",
            "IhYKFERlZmF1bHRQaWxsc1Jlc3BvbnNlIh0KG0dldERlZmF1bHRBdHRhY2ht",
            "ZW50UmVxdWVzdCIeChxHZXREZWZhdWx0QXR0YWNobWVudFJlc3BvbnNlMqsC",
            "Cg5EZWZhdWx0U2VydmljZRJWCg9nZXREZWZhdWx0UGlsbHMSIi5pZGVhcGls",
            "bHMuRGVmYXVsdFBpbGxzTGlzdFJlcXVlc3QaHy5pZGVhcGlsbHMuRGVmYXVs",
            "dFBpbGxzUmVzcG9uc2USaAoVZ2V0RGVmYXVsdEF0dGFjaG1lbnRzEiYuaWRl",
            "YXBpbGxzLkdldERlZmF1bHRBdHRhY2htZW50UmVxdWVzdBonLmlkZWFwaWxs",
            "cy5HZXREZWZhdWx0QXR0YWNobWVudFJlc3BvbnNlElcKE2dldERvd25sb2Fk",
            "U3RzVG9rZW4SJS5pZGVhcGlsbHMuR2V0RG93bmxvYWRTdHNUb2tlblJlcXVl",
            "c3QaGS5jbG91ZC5pZGVhcGlsbHMuU3RzVG9rZW5iBnByb3RvMw=="));
      // The two dependency descriptors must be passed so that types declared in other proto files
      // resolve. The type-info array must list this file's messages in their declaration order.
      // The getDownloadStsToken request and reply types are not among these four, so they resolve
      // through the dependencies.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor, global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.DefaultPillsListRequest), global::Valvodex.Cloud.Ideapills.DefaultPillsListRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.DefaultPillsResponse), global::Valvodex.Cloud.Ideapills.DefaultPillsResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentRequest), global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentResponse), global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentResponse.Parser, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
