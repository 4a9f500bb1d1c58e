#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace Valvodex.Cloud.Ideapills {
  /// <summary>Serves the default notes new users start with, their attachments and download tokens</summary>
  public static partial class DefaultService
  {
    /// <summary>
    /// Full proto name, package plus service. gRPC builds each call path from it and the method
    /// name, e.g. "/ideapills.DefaultService/getDefaultPills", so client and server must agree on
    /// it exactly.
    /// </summary>
    static readonly string __ServiceName = "ideapills.DefaultService";

    /// <summary>
    /// Each marshaller serialises with ToByteArray and parses with the message type's static
    /// Parser. Every request and reply type of the three methods needs one.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.DefaultPillsListRequest> __Marshaller_DefaultPillsListRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.DefaultPillsListRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.DefaultPillsResponse> __Marshaller_DefaultPillsResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.DefaultPillsResponse.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentRequest> __Marshaller_GetDefaultAttachmentRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentResponse> __Marshaller_GetDefaultAttachmentResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentResponse.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest> __Marshaller_GetDownloadStsTokenRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.StsToken> __Marshaller_StsToken = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Valvodex.Cloud.Ideapills.StsToken.Parser.ParseFrom);

    /// <summary>
    /// All three methods are unary: one request in, one reply out. The method strings are wire
    /// names and must keep their exact spelling and casing, even where C# style would differ.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.DefaultPillsListRequest, global::Valvodex.Cloud.Ideapills.DefaultPillsResponse> __Method_getDefaultPills = new grpc::Method<global::Valvodex.Cloud.Ideapills.DefaultPillsListRequest, global::Valvodex.Cloud.Ideapills.DefaultPillsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "getDefaultPills",
        __Marshaller_DefaultPillsListRequest,
        __Marshaller_DefaultPillsResponse);

    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentRequest, global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentResponse> __Method_getDefaultAttachments = new grpc::Method<global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentRequest, global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "getDefaultAttachments",
        __Marshaller_GetDefaultAttachmentRequest,
        __Marshaller_GetDefaultAttachmentResponse);

    /// <summary>
    /// The reply is a StsToken message itself, not a wrapper response like the other two methods
    /// use.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest, global::Valvodex.Cloud.Ideapills.StsToken> __Method_getDownloadStsToken = new grpc::Method<global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest, global::Valvodex.Cloud.Ideapills.StsToken>(
        grpc::MethodType.Unary,
        __ServiceName,
        "getDownloadStsToken",
        __Marshaller_GetDownloadStsTokenRequest,
        __Marshaller_StsToken);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Index 0 holds only while DefaultService is the first service declared in default.proto.
      get { return global::Valvodex.Cloud.Ideapills.DefaultReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of DefaultService</summary>
    public abstract partial class DefaultServiceBase
    {
      /// <summary>
      /// Every default throws Unimplemented. A subclass overrides only the methods it serves, and a
      /// client calling any other gets status Unimplemented with an empty detail.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.DefaultPillsResponse> getDefaultPills(global::Valvodex.Cloud.Ideapills.DefaultPillsListRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentResponse> getDefaultAttachments(global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.StsToken> getDownloadStsToken(global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for DefaultService</summary>
    public partial class DefaultServiceClient : grpc::ClientBase<DefaultServiceClient>
    {
      /// <summary>
      /// Calls go out over the given channel. The client keeps no other state, so one channel can
      /// back many clients.
      /// </summary>
      public DefaultServiceClient(grpc::Channel channel) : base(channel)
      {
      }
      public DefaultServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// Protected constructors serve subclasses and NewInstance. They do not take a channel
      /// directly.
      /// </summary>
      protected DefaultServiceClient() : base()
      {
      }
      protected DefaultServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// headers and deadline may be left null, meaning no extra metadata and no deadline. The call
      /// starts at once and its reply is read by awaiting the returned call.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.DefaultPillsResponse> getDefaultPillsAsync(global::Valvodex.Cloud.Ideapills.DefaultPillsListRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncUnaryCall(__Method_getDefaultPills, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentResponse> getDefaultAttachmentsAsync(global::Valvodex.Cloud.Ideapills.GetDefaultAttachmentRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncUnaryCall(__Method_getDefaultAttachments, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      /// <summary>
      /// Same call pattern as the other two methods. Only the method descriptor and the types
      /// differ.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.StsToken> getDownloadStsTokenAsync(global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncUnaryCall(__Method_getDownloadStsToken, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      /// <summary>
      /// ClientBase calls this when deriving a client with changed configuration, e.g. through
      /// WithHost, so the derived client keeps this type.
      /// </summary>
      protected override DefaultServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new DefaultServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    public static grpc::ServerServiceDefinition BindService(DefaultServiceBase serviceImpl)
    {
      // Binds each method descriptor to the matching virtual method of serviceImpl. Any method
      // left unoverridden still answers Unimplemented.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_getDefaultPills, serviceImpl.getDefaultPills)
          .AddMethod(__Method_getDefaultAttachments, serviceImpl.getDefaultAttachments)
          .AddMethod(__Method_getDownloadStsToken, serviceImpl.getDownloadStsToken).Build();
    }
  }
}
#endregion
