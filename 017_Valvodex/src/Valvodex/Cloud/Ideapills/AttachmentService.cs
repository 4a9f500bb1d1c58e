#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace Valvodex.Cloud.Ideapills {
  /// <summary>Pulls and pushes attachment records of the notes</summary>
  public static partial class AttachmentService
  {
    /// <summary>
    /// Together with each method name below, this forms the call path, e.g.
    /// "/ideapills.AttachmentService/getAttachments". Client and server must agree on both strings
    /// exactly, case included.
    /// </summary>
    static readonly string __ServiceName = "ideapills.AttachmentService";

    /// <summary>
    /// Each marshaller pairs ToByteArray with the type's static Parser. Every Method below must use
    /// the marshallers of its own request and response types, or payloads fail to parse.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetAttachmentsRequest> __Marshaller_GetAttachmentsRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.GetAttachmentsRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetAttachmentsResponse> __Marshaller_GetAttachmentsResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.GetAttachmentsResponse.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.UpdateAttachmentsRequest> __Marshaller_UpdateAttachmentsRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.UpdateAttachmentsRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.UpdateAttachmentsResponse> __Marshaller_UpdateAttachmentsResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.UpdateAttachmentsResponse.Parser.ParseFrom);

    /// <summary>
    /// Unary means exactly one request and one response per call.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.GetAttachmentsRequest, global::Valvodex.Cloud.Ideapills.GetAttachmentsResponse> __Method_getAttachments = new grpc::Method<global::Valvodex.Cloud.Ideapills.GetAttachmentsRequest, global::Valvodex.Cloud.Ideapills.GetAttachmentsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "getAttachments",
        __Marshaller_GetAttachmentsRequest,
        __Marshaller_GetAttachmentsResponse);

    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.UpdateAttachmentsRequest, global::Valvodex.Cloud.Ideapills.UpdateAttachmentsResponse> __Method_updateAttachments = new grpc::Method<global::Valvodex.Cloud.Ideapills.UpdateAttachmentsRequest, global::Valvodex.Cloud.Ideapills.UpdateAttachmentsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "updateAttachments",
        __Marshaller_UpdateAttachmentsRequest,
        __Marshaller_UpdateAttachmentsResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Index 0 assumes this is the first service declared in the file held by
      // AttachmentReflection. Declaring another service ahead of it would shift the index.
      get { return global::Valvodex.Cloud.Ideapills.AttachmentReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of AttachmentService</summary>
    public abstract partial class AttachmentServiceBase
    {
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.GetAttachmentsResponse> getAttachments(global::Valvodex.Cloud.Ideapills.GetAttachmentsRequest request, grpc::ServerCallContext context)
      {
        // Any method a subclass does not override answers with status Unimplemented and an empty
        // detail string.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.UpdateAttachmentsResponse> updateAttachments(global::Valvodex.Cloud.Ideapills.UpdateAttachmentsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for AttachmentService</summary>
    public partial class AttachmentServiceClient : grpc::ClientBase<AttachmentServiceClient>
    {
      public AttachmentServiceClient(grpc::Channel channel) : base(channel)
      {
      }
      public AttachmentServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// The protected parameterless constructor allows test doubles. The configuration constructor
      /// below serves NewInstance.
      /// </summary>
      protected AttachmentServiceClient() : base()
      {
      }
      protected AttachmentServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetAttachmentsResponse> getAttachmentsAsync(global::Valvodex.Cloud.Ideapills.GetAttachmentsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Host is null, so the channel's own target is used. A null deadline lets the call wait
        // without limit unless the token cancels it.
        return CallInvoker.AsyncUnaryCall(__Method_getAttachments, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.UpdateAttachmentsResponse> updateAttachmentsAsync(global::Valvodex.Cloud.Ideapills.UpdateAttachmentsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncUnaryCall(__Method_updateAttachments, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      /// <summary>
      /// ClientBase calls this when deriving a client with changed configuration, such as through
      /// WithHost. It must return this same client type.
      /// </summary>
      protected override AttachmentServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new AttachmentServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    public static grpc::ServerServiceDefinition BindService(AttachmentServiceBase serviceImpl)
    {
      // Both methods of serviceImpl are always bound. One it does not override still registers and
      // answers Unimplemented rather than being reported as an unknown method.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_getAttachments, serviceImpl.getAttachments)
          .AddMethod(__Method_updateAttachments, serviceImpl.updateAttachments).Build();
    }
  }
}
#endregion
