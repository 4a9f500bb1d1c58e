/*
 * Declares the gRPC contract for a service with three unary calls: fetch pills in bulk, fetch one
 * pill by a 64-bit id, and update pills in bulk. Static marshallers turn each protobuf message
 * into bytes and back. Static Method descriptors tie those marshallers to the service and call
 * names. On the client side, each call has blocking and async forms that fold their options into
 * CallOptions and hand them to the CallInvoker. On the server side, a subclass of PillServiceBase
 * is passed to BindService, which maps the same descriptors onto its overrides, so both sides
 * share the same names and wire format.
 */
#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace Valvodex.Cloud.Ideapills {
  /// <summary>
  ///  定义批量获取灵感信息的服务
  /// </summary>
  public static class PillService
  {
    /// <summary>
    /// gRPC joins this name with each method name to form the call path, for example
    /// "ideapills.PillService/getPills", so it must match the name the server registers exactly.
    /// </summary>
    static readonly string __ServiceName = "ideapills.PillService";

    /// <summary>
    /// Each marshaller serializes with ToByteArray and deserializes with the message's static
    /// Parser.ParseFrom; the marshallers below follow the same pattern for their own types.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetPillsRequest> __Marshaller_ideapills_GetPillsRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.GetPillsRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetPillsResponse> __Marshaller_ideapills_GetPillsResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.GetPillsResponse.Parser.ParseFrom);
    /// <summary>
    /// getPillById takes the well-known Int64Value wrapper as its request, so the id travels as
    /// that wrapper's single int64 field rather than inside a custom message.
    /// </summary>
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Int64Value> __Marshaller_google_protobuf_Int64Value = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Google.Protobuf.WellKnownTypes.Int64Value.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.PillProto> __Marshaller_ideapills_PillProto = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.PillProto.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.UpdatePillsRequest> __Marshaller_ideapills_UpdatePillsRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.UpdatePillsRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.UpdatePillsResponse> __Marshaller_ideapills_UpdatePillsResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.UpdatePillsResponse.Parser.ParseFrom);

    /// <summary>
    /// Client calls and BindService both use this one descriptor instance, so the call name, the
    /// Unary kind and the marshallers are always the same on both ends.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.GetPillsRequest, global::Valvodex.Cloud.Ideapills.GetPillsResponse> __Method_getPills = new grpc::Method<global::Valvodex.Cloud.Ideapills.GetPillsRequest, global::Valvodex.Cloud.Ideapills.GetPillsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "getPills",
        __Marshaller_ideapills_GetPillsRequest,
        __Marshaller_ideapills_GetPillsResponse);

    /// <summary>
    /// The request for this method is the bare Int64Value id, and the response is a single
    /// PillProto rather than a list wrapper.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Int64Value, global::Valvodex.Cloud.Ideapills.PillProto> __Method_getPillById = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Int64Value, global::Valvodex.Cloud.Ideapills.PillProto>(
        grpc::MethodType.Unary,
        __ServiceName,
        "getPillById",
        __Marshaller_google_protobuf_Int64Value,
        __Marshaller_ideapills_PillProto);

    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.UpdatePillsRequest, global::Valvodex.Cloud.Ideapills.UpdatePillsResponse> __Method_updatePills = new grpc::Method<global::Valvodex.Cloud.Ideapills.UpdatePillsRequest, global::Valvodex.Cloud.Ideapills.UpdatePillsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "updatePills",
        __Marshaller_ideapills_UpdatePillsRequest,
        __Marshaller_ideapills_UpdatePillsResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // The index picks the first service declared in the proto file behind PillReflection, so
      // declaring another service ahead of it would make this return the wrong descriptor.
      get { return global::Valvodex.Cloud.Ideapills.PillReflection.Descriptor.Services[0]; }
    }

    /// <summary>Abstract base class for server-side implementations of PillService</summary>
    public abstract class PillServiceBase
    {
      /// <summary>
      /// Each default body throws RpcException with StatusCode.Unimplemented, so any method a
      /// subclass does not override answers clients with that status once the service is bound.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.GetPillsResponse> getPills(global::Valvodex.Cloud.Ideapills.GetPillsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.PillProto> getPillById(global::Google.Protobuf.WellKnownTypes.Int64Value request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.UpdatePillsResponse> updatePills(global::Valvodex.Cloud.Ideapills.UpdatePillsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for PillService</summary>
    public class PillServiceClient : grpc::ClientBase<PillServiceClient>
    {
      /// <summary>Creates a new client for PillService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public PillServiceClient(grpc::Channel channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for PillService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public PillServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected PillServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected PillServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// This overload packs headers, deadline and cancellation token into a CallOptions and
      /// delegates; a null deadline sets no time limit on the call.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.GetPillsResponse getPills(global::Valvodex.Cloud.Ideapills.GetPillsRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getPills(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.GetPillsResponse getPills(global::Valvodex.Cloud.Ideapills.GetPillsRequest request, grpc::CallOptions options)
      {
        // This blocks the calling thread until the response arrives or the call fails with an
        // RpcException; the null host argument leaves the target to the channel.
        return CallInvoker.BlockingUnaryCall(__Method_getPills, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetPillsResponse> getPillsAsync(global::Valvodex.Cloud.Ideapills.GetPillsRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getPillsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetPillsResponse> getPillsAsync(global::Valvodex.Cloud.Ideapills.GetPillsRequest request, grpc::CallOptions options)
      {
        // This returns at once; the AsyncUnaryCall can be awaited for the response and also
        // exposes the response headers and status.
        return CallInvoker.AsyncUnaryCall(__Method_getPills, null, options, request);
      }
      public virtual global::Valvodex.Cloud.Ideapills.PillProto getPillById(global::Google.Protobuf.WellKnownTypes.Int64Value request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getPillById(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.PillProto getPillById(global::Google.Protobuf.WellKnownTypes.Int64Value request, grpc::CallOptions options)
      {
        // This is the same blocking path as getPills, but it uses the getPillById descriptor, so
        // the request is written with the Int64Value marshaller.
        return CallInvoker.BlockingUnaryCall(__Method_getPillById, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.PillProto> getPillByIdAsync(global::Google.Protobuf.WellKnownTypes.Int64Value request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getPillByIdAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.PillProto> getPillByIdAsync(global::Google.Protobuf.WellKnownTypes.Int64Value request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_getPillById, null, options, request);
      }
      /// <summary>
      /// 批量更新
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.UpdatePillsResponse updatePills(global::Valvodex.Cloud.Ideapills.UpdatePillsRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return updatePills(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// 批量更新
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.UpdatePillsResponse updatePills(global::Valvodex.Cloud.Ideapills.UpdatePillsRequest request, grpc::CallOptions options)
      {
        // The blocking form of the bulk update ties up the caller for the whole round trip; use
        // updatePillsAsync where the thread must stay free.
        return CallInvoker.BlockingUnaryCall(__Method_updatePills, null, options, request);
      }
      /// <summary>
      /// 批量更新
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.UpdatePillsResponse> updatePillsAsync(global::Valvodex.Cloud.Ideapills.UpdatePillsRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return updatePillsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// 批量更新
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.UpdatePillsResponse> updatePillsAsync(global::Valvodex.Cloud.Ideapills.UpdatePillsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_updatePills, null, options, request);
      }
      /// <summary>
      /// ClientBase calls this to build a copy of the client with altered configuration, so this
      /// override keeps the copies typed as PillServiceClient.
      /// </summary>
      protected override PillServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new PillServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(PillServiceBase serviceImpl)
    {
      // The builder pairs each descriptor with the matching method group on serviceImpl; the
      // server then decodes requests with these marshallers and sends the returned task's result
      // back.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_getPills, serviceImpl.getPills)
          .AddMethod(__Method_getPillById, serviceImpl.getPillById)
          .AddMethod(__Method_updatePills, serviceImpl.updatePills).Build();
    }

  }
}
#endregion
