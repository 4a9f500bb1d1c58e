/*
 * Builds the protobuf FileDescriptor for pill.proto once, in the static constructor, and caches it
 * for the Descriptor getter. The serialized descriptor comes in as string pieces returned by
 * XXdU60JkFX for fixed numeric keys. These are joined, Base64-decoded into bytes and passed to
 * FileDescriptor.FromGeneratedCode, along with the descriptors it depends on: CommonReflection,
 * wrappers and timestamp. The same call binds six message classes, GetPillsRequest through
 * TagIdList, to the descriptor's message types through their parsers and property-name lists.
 */
using pbr = global::Google.Protobuf.Reflection;
using MethodImpl = global::System.Runtime.CompilerServices.MethodImplAttribute;
using MethodImplOptions = global::System.Runtime.CompilerServices.MethodImplOptions;

namespace Valvodex.Cloud.Ideapills
{

  /// <summary>Holder for reflection information generated from pill.proto</summary>
  public static class PillReflection
  {
    #region Descriptor
    /// <summary>
    /// Assigned only by the static constructor. The runtime runs that constructor before the first
    /// access to any static member, so the Descriptor getter never sees this unset unless
    /// construction threw.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>File descriptor for pill.proto</summary>
    public static pbr::FileDescriptor Descriptor
    {
      // The first read of Descriptor triggers the static constructor, so that caller pays for
      // decoding and building the whole file descriptor; later reads return the cached instance.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return descriptor; }
    }

    /// <summary>
    /// Runs once per application domain; if decoding or building fails here, the runtime wraps the
    /// exception in a TypeInitializationException and every later use of PillReflection fails the
    /// same way. The GeneratedClrTypeInfo tree below passes null for the file's enum types. Each
    /// nested entry pairs a message class and its Parser with property names, which are matched to
    /// that message's fields by position. Its three trailing nulls mean no oneofs, nested enums or
    /// nested messages are registered for it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static PillReflection()
    {
      // Placed before any XXdU60JkFX lookup in this constructor, so it runs ahead of all of them.
      SdkHelpers.SdkInitializer.Initialize();
      // The pieces are concatenated before Convert.FromBase64String sees them, so only the joined
      // text has to be valid Base64. The keys, which step by 124 from 38898 to 44354, must stay in
      // this order. The dependency array has to hold the descriptors of the files pill.proto
      // imports, since FromGeneratedCode resolves imported types through them.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(global::System.Convert.FromBase64String(VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(38898) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(39022) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(39146) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(39270) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(39394) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(39518) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(39642) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(39766) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(39890) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(40014) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(40138) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(40262) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(40386) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(40510) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(40634) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(40758) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(40882) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(41006) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(41130) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(41254) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(41378) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(41502) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(41626) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(41750) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(41874) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(41998) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(42122) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(42246) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(42370) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(42494) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(42618) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(42742) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(42866) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(42990) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(43114) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(43238) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(43362) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(43486) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(43610) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(43734) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(43858) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(43982) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44106) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44230) +
          VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44354)),
      new pbr::FileDescriptor[] {global::Valvodex.Cloud.Ideapills.CommonReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor},
      new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetPillsRequest), global::Valvodex.Cloud.Ideapills.GetPillsRequest.Parser, new[]{ VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(8484) }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.GetPillsResponse), global::Valvodex.Cloud.Ideapills.GetPillsResponse.Parser, new[]{ VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(8512), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(8528), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44478) }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.UpdatePillsRequest), global::Valvodex.Cloud.Ideapills.UpdatePillsRequest.Parser, new[]{ VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(8576), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44478) }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.UpdatePillsResponse), global::Valvodex.Cloud.Ideapills.UpdatePillsResponse.Parser, new[]{ VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(8606), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(28116) }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.PillProto), global::Valvodex.Cloud.Ideapills.PillProto.Parser, new[]{ VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(7930), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(28130), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(8670), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44492), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44506), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44530), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44554), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44566), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44602), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44654), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44690), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44708), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44732), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44758), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(8512), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44778), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(28198), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44798), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44824), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(8702), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(8724), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44852), VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(44868) }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Valvodex.Cloud.Ideapills.TagIdList), global::Valvodex.Cloud.Ideapills.TagIdList.Parser, new[]{ VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(8746) }, null, null, null)
          }));
    }

    #endregion
  }
}
