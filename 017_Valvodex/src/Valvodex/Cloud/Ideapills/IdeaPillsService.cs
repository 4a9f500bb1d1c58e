#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace Valvodex.Cloud.Ideapills {
  /// <summary>Device registration, push subscription, note ids, stats, storage tokens and note order of the notes service</summary>
  public static partial class IdeaPills
  {
    /// <summary>
    /// Every call is routed by the path "/" + this name + "/" + method name, so changing this
    /// string or any method name string below stops calls from matching servers built from the same
    /// service definition.
    /// </summary>
    static readonly string __ServiceName = "ideapills.IdeaPills";

    /// <summary>
    /// Requests and responses go over the wire in protobuf binary form and are read back with the
    /// message's generated parser. A payload that does not parse makes the call fail.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.RegisterDeviceRequest> __Marshaller_RegisterDeviceRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.RegisterDeviceRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.RegisterDeviceResponse> __Marshaller_RegisterDeviceResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.RegisterDeviceResponse.Parser.ParseFrom);
    /// <summary>
    /// This single marshaller serves both directions of deregisterDevice, the request side of
    /// getProtocolTime and the request side of subscribe.
    /// </summary>
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_Empty = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Google.Protobuf.WellKnownTypes.Empty.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.ProtocolTimeResponse> __Marshaller_ProtocolTimeResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.ProtocolTimeResponse.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.NotifyEvent> __Marshaller_NotifyEvent = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.NotifyEvent.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.IdRequest> __Marshaller_IdRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.IdRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.IdResponse> __Marshaller_IdResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.IdResponse.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetStatsRequest> __Marshaller_GetStatsRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.GetStatsRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetStatsResponse> __Marshaller_GetStatsResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.GetStatsResponse.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.TokenRequest> __Marshaller_TokenRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.TokenRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.StsToken> __Marshaller_StsToken = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.StsToken.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetSortsRequest> __Marshaller_GetSortsRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.GetSortsRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetSortsResponse> __Marshaller_GetSortsResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.GetSortsResponse.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.UpdateSortsRequest> __Marshaller_UpdateSortsRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.UpdateSortsRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.UpdateSortsResponse> __Marshaller_UpdateSortsResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.UpdateSortsResponse.Parser.ParseFrom);

    /// <summary>
    /// Unary: exactly one request and one response per call.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.RegisterDeviceRequest, global::Valvodex.Cloud.Ideapills.RegisterDeviceResponse> __Method_registerDevice = new grpc::Method<global::Valvodex.Cloud.Ideapills.RegisterDeviceRequest, global::Valvodex.Cloud.Ideapills.RegisterDeviceResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "registerDevice",
        __Marshaller_RegisterDeviceRequest,
        __Marshaller_RegisterDeviceResponse);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_deregisterDevice = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "deregisterDevice",
        __Marshaller_Empty,
        __Marshaller_Empty);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Valvodex.Cloud.Ideapills.ProtocolTimeResponse> __Method_getProtocolTime = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Valvodex.Cloud.Ideapills.ProtocolTimeResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "getProtocolTime",
        __Marshaller_Empty,
        __Marshaller_ProtocolTimeResponse);

    /// <summary>
    /// Server streaming: the client sends a single Empty and the server may write any number of
    /// NotifyEvent messages before it ends the call.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Valvodex.Cloud.Ideapills.NotifyEvent> __Method_subscribe = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Valvodex.Cloud.Ideapills.NotifyEvent>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "subscribe",
        __Marshaller_Empty,
        __Marshaller_NotifyEvent);

    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.IdRequest, global::Valvodex.Cloud.Ideapills.IdResponse> __Method_nextIds = new grpc::Method<global::Valvodex.Cloud.Ideapills.IdRequest, global::Valvodex.Cloud.Ideapills.IdResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "nextIds",
        __Marshaller_IdRequest,
        __Marshaller_IdResponse);

    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.GetStatsRequest, global::Valvodex.Cloud.Ideapills.GetStatsResponse> __Method_getStats = new grpc::Method<global::Valvodex.Cloud.Ideapills.GetStatsRequest, global::Valvodex.Cloud.Ideapills.GetStatsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "getStats",
        __Marshaller_GetStatsRequest,
        __Marshaller_GetStatsResponse);

    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.TokenRequest, global::Valvodex.Cloud.Ideapills.StsToken> __Method_generateStsToken = new grpc::Method<global::Valvodex.Cloud.Ideapills.TokenRequest, global::Valvodex.Cloud.Ideapills.StsToken>(
        grpc::MethodType.Unary,
        __ServiceName,
        "generateStsToken",
        __Marshaller_TokenRequest,
        __Marshaller_StsToken);

    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.GetSortsRequest, global::Valvodex.Cloud.Ideapills.GetSortsResponse> __Method_getSorts = new grpc::Method<global::Valvodex.Cloud.Ideapills.GetSortsRequest, global::Valvodex.Cloud.Ideapills.GetSortsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "getSorts",
        __Marshaller_GetSortsRequest,
        __Marshaller_GetSortsResponse);

    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.UpdateSortsRequest, global::Valvodex.Cloud.Ideapills.UpdateSortsResponse> __Method_updateSorts = new grpc::Method<global::Valvodex.Cloud.Ideapills.UpdateSortsRequest, global::Valvodex.Cloud.Ideapills.UpdateSortsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "updateSorts",
        __Marshaller_UpdateSortsRequest,
        __Marshaller_UpdateSortsResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Index 0 holds only while this service is the first one declared in its reflection file
      // descriptor; declaring another service ahead of it would make this return that other
      // service's descriptor.
      get { return global::Valvodex.Cloud.Ideapills.IdeaPillsReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of IdeaPills</summary>
    public abstract partial class IdeaPillsBase
    {
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.RegisterDeviceResponse> registerDevice(global::Valvodex.Cloud.Ideapills.RegisterDeviceRequest request, grpc::ServerCallContext context)
      {
        // A method left without an override answers the client with status Unimplemented and an
        // empty detail string. It does not fail when the service is bound.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> deregisterDevice(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.ProtocolTimeResponse> getProtocolTime(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The returned task spans the whole stream, and the call ends when it completes. Every event
      /// has to be written to responseStream before then, and only one write may be pending at a
      /// time.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task subscribe(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::IServerStreamWriter<global::Valvodex.Cloud.Ideapills.NotifyEvent> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.IdResponse> nextIds(global::Valvodex.Cloud.Ideapills.IdRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.GetStatsResponse> getStats(global::Valvodex.Cloud.Ideapills.GetStatsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.StsToken> generateStsToken(global::Valvodex.Cloud.Ideapills.TokenRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.GetSortsResponse> getSorts(global::Valvodex.Cloud.Ideapills.GetSortsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.UpdateSortsResponse> updateSorts(global::Valvodex.Cloud.Ideapills.UpdateSortsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for IdeaPills</summary>
    public partial class IdeaPillsClient : grpc::ClientBase<IdeaPillsClient>
    {
      public IdeaPillsClient(grpc::Channel channel) : base(channel)
      {
      }
      public IdeaPillsClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// Lets a test double derive from the client without a channel and override the virtual call
      /// methods.
      /// </summary>
      protected IdeaPillsClient() : base()
      {
      }
      protected IdeaPillsClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Headers, deadline and cancellation token are packed into CallOptions for this call only. A
      /// null deadline means none is set, so the call waits until the server answers or the token
      /// is cancelled. The deadline is expected in UTC.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.RegisterDeviceResponse> registerDeviceAsync(global::Valvodex.Cloud.Ideapills.RegisterDeviceRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // The second argument is the host, and null keeps the channel's own target.
        return CallInvoker.AsyncUnaryCall(__Method_registerDevice, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> deregisterDeviceAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncUnaryCall(__Method_deregisterDevice, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.ProtocolTimeResponse> getProtocolTimeAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncUnaryCall(__Method_getProtocolTime, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      /// <summary>
      /// Unlike the unary calls this one has no Async suffix and returns at once. Events are read
      /// from the call's ResponseStream, and disposing the call cancels the stream.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Valvodex.Cloud.Ideapills.NotifyEvent> subscribe(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_subscribe, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.IdResponse> nextIdsAsync(global::Valvodex.Cloud.Ideapills.IdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncUnaryCall(__Method_nextIds, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetStatsResponse> getStatsAsync(global::Valvodex.Cloud.Ideapills.GetStatsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncUnaryCall(__Method_getStats, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.StsToken> generateStsTokenAsync(global::Valvodex.Cloud.Ideapills.TokenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncUnaryCall(__Method_generateStsToken, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetSortsResponse> getSortsAsync(global::Valvodex.Cloud.Ideapills.GetSortsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncUnaryCall(__Method_getSorts, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.UpdateSortsResponse> updateSortsAsync(global::Valvodex.Cloud.Ideapills.UpdateSortsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncUnaryCall(__Method_updateSorts, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      /// <summary>
      /// ClientBase calls this when it builds a copy of the client with a changed configuration. It
      /// has to return this client type so the copy keeps the typed call methods.
      /// </summary>
      protected override IdeaPillsClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IdeaPillsClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    public static grpc::ServerServiceDefinition BindService(IdeaPillsBase serviceImpl)
    {
      // Each descriptor is paired with the handler of the same request and response types. Taking
      // the method groups from serviceImpl binds its overrides through virtual dispatch, and a
      // null serviceImpl fails here rather than on the first call.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_registerDevice, serviceImpl.registerDevice)
          .AddMethod(__Method_deregisterDevice, serviceImpl.deregisterDevice)
          .AddMethod(__Method_getProtocolTime, serviceImpl.getProtocolTime)
          .AddMethod(__Method_subscribe, serviceImpl.subscribe)
          .AddMethod(__Method_nextIds, serviceImpl.nextIds)
          .AddMethod(__Method_getStats, serviceImpl.getStats)
          .AddMethod(__Method_generateStsToken, serviceImpl.generateStsToken)
          .AddMethod(__Method_getSorts, serviceImpl.getSorts)
          .AddMethod(__Method_updateSorts, serviceImpl.updateSorts).Build();
    }
  }
}
#endregion
