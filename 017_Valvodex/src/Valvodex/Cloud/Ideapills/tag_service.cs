/*
 * Defines the client, the server base class and the method table for a remote tag service with
 * three unary calls: list tags, fetch one tag by a 64-bit id, and update tags. Each call is
 * described once by a static Method object that pairs the service name and the wire method name
 * with protobuf marshallers. TagServiceClient sends requests through its CallInvoker using those
 * descriptors. BindService maps the same descriptors onto a TagServiceBase subclass, so that a
 * server routes incoming calls to its overrides. Client and server must therefore agree on these
 * names and message types.
 */
#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;
namespace Valvodex.Cloud.Ideapills {
  public static partial class TagService
{
  /// <summary>
  /// Fully qualified proto service name; gRPC forms each call path as /service/method from it, so a
  /// server registered under any other name will not match these calls.
  /// </summary>
  static readonly string __ServiceName = "com.valvodexos.cloud.ideapills.TagService";

  /// <summary>
  /// Each marshaller serializes with ToByteArray and parses with the message type's Parser, so both
  /// ends must use the same message definitions for the bytes to round-trip.
  /// </summary>
  static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetTagsRequest> __Marshaller_ideapills_GetTagsRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.GetTagsRequest.Parser.ParseFrom);
  static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetTagsResponse> __Marshaller_ideapills_GetTagsResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.GetTagsResponse.Parser.ParseFrom);
  /// <summary>
  /// getTagById takes its id wrapped in the well-known Int64Value message, because a unary call
  /// needs a message rather than a bare long as its request.
  /// </summary>
  static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Int64Value> __Marshaller_google_protobuf_Int64Value = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Google.Protobuf.WellKnownTypes.Int64Value.Parser.ParseFrom);
  static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.TagProto> __Marshaller_ideapills_TagProto = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.TagProto.Parser.ParseFrom);
  static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.UpdateTagsRequest> __Marshaller_ideapills_UpdateTagsRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.UpdateTagsRequest.Parser.ParseFrom);
  static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.UpdateTagsResponse> __Marshaller_ideapills_UpdateTagsResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.UpdateTagsResponse.Parser.ParseFrom);

  /// <summary>
  /// Unary means exactly one request and one response per call; the method string is matched
  /// case-sensitively against the server's registration.
  /// </summary>
  static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.GetTagsRequest, global::Valvodex.Cloud.Ideapills.GetTagsResponse> __Method_getTags = new grpc::Method<global::Valvodex.Cloud.Ideapills.GetTagsRequest, global::Valvodex.Cloud.Ideapills.GetTagsResponse>(
      grpc::MethodType.Unary,
      __ServiceName,
      "getTags",
      __Marshaller_ideapills_GetTagsRequest,
      __Marshaller_ideapills_GetTagsResponse);

  /// <summary>
  /// The request is the id wrapper and the response is a single TagProto rather than a response
  /// envelope.
  /// </summary>
  static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Int64Value, global::Valvodex.Cloud.Ideapills.TagProto> __Method_getTagById = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Int64Value, global::Valvodex.Cloud.Ideapills.TagProto>(
      grpc::MethodType.Unary,
      __ServiceName,
      "getTagById",
      __Marshaller_google_protobuf_Int64Value,
      __Marshaller_ideapills_TagProto);

  /// <summary>
  /// Updates use the same unary pattern with their own request and response messages.
  /// </summary>
  static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.UpdateTagsRequest, global::Valvodex.Cloud.Ideapills.UpdateTagsResponse> __Method_updateTags = new grpc::Method<global::Valvodex.Cloud.Ideapills.UpdateTagsRequest, global::Valvodex.Cloud.Ideapills.UpdateTagsResponse>(
      grpc::MethodType.Unary,
      __ServiceName,
      "updateTags",
      __Marshaller_ideapills_UpdateTagsRequest,
      __Marshaller_ideapills_UpdateTagsResponse);

  /// <summary>Service descriptor</summary>
  public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
  {
    // Index 0 selects the first service declared in the tag proto file's descriptor, which this
    // class stands for.
    get { return global::Valvodex.Cloud.Ideapills.TagReflection.Descriptor.Services[0]; }
  }

  /// <summary>Base class for server-side implementations of TagService</summary>
  public abstract partial class TagServiceBase
  {
    /// <summary>
    /// Every default throws Unimplemented, so a server subclass that overrides only some methods
    /// still answers the rest with an UNIMPLEMENTED status to the client.
    /// </summary>
    public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.GetTagsResponse> getTags(global::Valvodex.Cloud.Ideapills.GetTagsRequest request, grpc::ServerCallContext context)
    {
      throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
    }

    public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.TagProto> getTagById(global::Google.Protobuf.WellKnownTypes.Int64Value request, grpc::ServerCallContext context)
    {
      throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
    }

    public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.UpdateTagsResponse> updateTags(global::Valvodex.Cloud.Ideapills.UpdateTagsRequest request, grpc::ServerCallContext context)
    {
      throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
    }

  }

  /// <summary>Client for TagService</summary>
  public partial class TagServiceClient : grpc::ClientBase<TagServiceClient>
  {
    /// <summary>Creates a new client for TagService</summary>
    /// <param name="channel">The channel to use to make remote calls.</param>
    public TagServiceClient(grpc::Channel channel) : base(channel)
    {
    }
    /// <summary>Creates a new client for TagService that uses a custom <c>CallInvoker</c>.</summary>
    /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
    public TagServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
    {
    }
    /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
    protected TagServiceClient() : base()
    {
    }
    /// <summary>Protected constructor to allow creation of configured clients.</summary>
    /// <param name="configuration">The client configuration.</param>
    protected TagServiceClient(ClientBaseConfiguration configuration) : base(configuration)
    {
    }

    /// <summary>
    /// This overload packs the headers, deadline and cancellation token into CallOptions; a null
    /// deadline means the call has no time limit.
    /// </summary>
    public virtual global::Valvodex.Cloud.Ideapills.GetTagsResponse getTags(global::Valvodex.Cloud.Ideapills.GetTagsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
    {
      return getTags(request, new grpc::CallOptions(headers, deadline, cancellationToken));
    }
    public virtual global::Valvodex.Cloud.Ideapills.GetTagsResponse getTags(global::Valvodex.Cloud.Ideapills.GetTagsRequest request, grpc::CallOptions options)
    {
      // Blocks the calling thread until the response arrives, and a non-OK status surfaces as an
      // RpcException; passing a null host leaves the destination to the channel's target.
      return CallInvoker.BlockingUnaryCall(__Method_getTags, null, options, request);
    }
    public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetTagsResponse> getTagsAsync(global::Valvodex.Cloud.Ideapills.GetTagsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
    {
      return getTagsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
    }
    public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetTagsResponse> getTagsAsync(global::Valvodex.Cloud.Ideapills.GetTagsRequest request, grpc::CallOptions options)
    {
      // Returns at once; the caller reads the response by awaiting ResponseAsync on the returned
      // call, and disposing the call cancels it if it is still running.
      return CallInvoker.AsyncUnaryCall(__Method_getTags, null, options, request);
    }
    public virtual global::Valvodex.Cloud.Ideapills.TagProto getTagById(global::Google.Protobuf.WellKnownTypes.Int64Value request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
    {
      return getTagById(request, new grpc::CallOptions(headers, deadline, cancellationToken));
    }
    public virtual global::Valvodex.Cloud.Ideapills.TagProto getTagById(global::Google.Protobuf.WellKnownTypes.Int64Value request, grpc::CallOptions options)
    {
      // Same blocking path as getTags but with the id descriptor, so the result is one TagProto.
      return CallInvoker.BlockingUnaryCall(__Method_getTagById, null, options, request);
    }
    public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.TagProto> getTagByIdAsync(global::Google.Protobuf.WellKnownTypes.Int64Value request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
    {
      return getTagByIdAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
    }
    public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.TagProto> getTagByIdAsync(global::Google.Protobuf.WellKnownTypes.Int64Value request, grpc::CallOptions options)
    {
      // Asynchronous counterpart of the id lookup, using the same descriptor.
      return CallInvoker.AsyncUnaryCall(__Method_getTagById, null, options, request);
    }
    public virtual global::Valvodex.Cloud.Ideapills.UpdateTagsResponse updateTags(global::Valvodex.Cloud.Ideapills.UpdateTagsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
    {
      return updateTags(request, new grpc::CallOptions(headers, deadline, cancellationToken));
    }
    public virtual global::Valvodex.Cloud.Ideapills.UpdateTagsResponse updateTags(global::Valvodex.Cloud.Ideapills.UpdateTagsRequest request, grpc::CallOptions options)
    {
      // Blocking update call; unless an RpcException is thrown, the returned UpdateTagsResponse is
      // all the caller learns.
      return CallInvoker.BlockingUnaryCall(__Method_updateTags, null, options, request);
    }
    public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.UpdateTagsResponse> updateTagsAsync(global::Valvodex.Cloud.Ideapills.UpdateTagsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
    {
      return updateTagsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
    }
    public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.UpdateTagsResponse> updateTagsAsync(global::Valvodex.Cloud.Ideapills.UpdateTagsRequest request, grpc::CallOptions options)
    {
      // Non-blocking update, awaited the same way as getTagsAsync.
      return CallInvoker.AsyncUnaryCall(__Method_updateTags, null, options, request);
    }
    /// <summary>
    /// ClientBase calls this when it derives a reconfigured copy, such as through WithHost, so that
    /// each copy remains a TagServiceClient.
    /// </summary>
    protected override TagServiceClient NewInstance(ClientBaseConfiguration configuration)
    {
      return new TagServiceClient(configuration);
    }
  }

  /// <summary>Creates service definition that can be registered with a server</summary>
  public static grpc::ServerServiceDefinition BindService(TagServiceBase serviceImpl)
  {
    // Registers all three descriptors against the implementation's methods; any method the
    // subclass did not override answers through the base class's Unimplemented default.
    return grpc::ServerServiceDefinition.CreateBuilder()
        .AddMethod(__Method_getTags, serviceImpl.getTags)
        .AddMethod(__Method_getTagById, serviceImpl.getTagById)
        .AddMethod(__Method_updateTags, serviceImpl.updateTags).Build();
  }

}
}
#endregion
