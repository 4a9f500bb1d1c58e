/*
 * Describes the remote category service for gRPC: a service name, two unary calls (getCategories
 * and updateCategories), and marshallers that turn each request and response into bytes and back.
 * Servers subclass CategoryServiceBase, override the calls and register the instance through
 * BindService. Clients create CategoryServiceClient on a channel or call invoker. Each call
 * overload passes call options and the matching method descriptor to the invoker, in blocking or
 * asynchronous form. Both sides use the same static method descriptors, so the service and method
 * names must match the peer's.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using gcc = global::Grpc.Core;
using scg = global::System.Collections.Generic;
namespace Valvodex.Cloud.Ideapills {
  public static class CategoryService
  {
    /// <summary>
    /// This name is combined with each method name to form the call path, such as
    /// "/Category.CategoryService/getCategories", and a server answers only calls whose path
    /// matches.
    /// </summary>
    static readonly string __ServiceName = "Category.CategoryService";

    /// <summary>
    /// Each message is serialized with its own binary encoding and parsed with its type's static
    /// parser, and all four marshallers follow this pattern.
    /// </summary>
    static readonly gcc::Marshaller<global::Valvodex.Cloud.Ideapills.GetCategoriesRequest> __Marshaller_GetCategoriesRequest = gcc::Marshallers.Create((global::Valvodex.Cloud.Ideapills.GetCategoriesRequest arg) => pb::MessageExtensions.ToByteArray(arg), GetCategoriesRequest.Parser.ParseFrom);
    static readonly gcc::Marshaller<global::Valvodex.Cloud.Ideapills.GetCategoriesResponse> __Marshaller_GetCategoriesResponse = gcc::Marshallers.Create((global::Valvodex.Cloud.Ideapills.GetCategoriesResponse arg) => pb::MessageExtensions.ToByteArray(arg), GetCategoriesResponse.Parser.ParseFrom);
    static readonly gcc::Marshaller<global::Valvodex.Cloud.Ideapills.UpdateCategoriesRequest> __Marshaller_UpdateCategoriesRequest = gcc::Marshallers.Create((global::Valvodex.Cloud.Ideapills.UpdateCategoriesRequest arg) => pb::MessageExtensions.ToByteArray(arg), UpdateCategoriesRequest.Parser.ParseFrom);
    static readonly gcc::Marshaller<global::Valvodex.Cloud.Ideapills.UpdateCategoriesResponse> __Marshaller_UpdateCategoriesResponse = gcc::Marshallers.Create((global::Valvodex.Cloud.Ideapills.UpdateCategoriesResponse arg) => pb::MessageExtensions.ToByteArray(arg), UpdateCategoriesResponse.Parser.ParseFrom);

    /// <summary>
    /// Unary means one request message yields one response message. The same descriptor is used
    /// when binding the server handler and when the client places the call.
    /// </summary>
    static readonly gcc::Method<global::Valvodex.Cloud.Ideapills.GetCategoriesRequest, global::Valvodex.Cloud.Ideapills.GetCategoriesResponse> __Method_getCategories = new gcc::Method<global::Valvodex.Cloud.Ideapills.GetCategoriesRequest, global::Valvodex.Cloud.Ideapills.GetCategoriesResponse>(
        gcc::MethodType.Unary,
        __ServiceName,
        "getCategories",
        __Marshaller_GetCategoriesRequest,
        __Marshaller_GetCategoriesResponse);

    /// <summary>
    /// This has the same shape as getCategories, with the update request and response types.
    /// </summary>
    static readonly gcc::Method<global::Valvodex.Cloud.Ideapills.UpdateCategoriesRequest, global::Valvodex.Cloud.Ideapills.UpdateCategoriesResponse> __Method_updateCategories = new gcc::Method<global::Valvodex.Cloud.Ideapills.UpdateCategoriesRequest, global::Valvodex.Cloud.Ideapills.UpdateCategoriesResponse>(
        gcc::MethodType.Unary,
        __ServiceName,
        "updateCategories",
        __Marshaller_UpdateCategoriesRequest,
        __Marshaller_UpdateCategoriesResponse);

    /// <summary>Service descriptor</summary>
    public static pbr::ServiceDescriptor Descriptor
    {
      // This is the first service declared in the category file descriptor, so the index must
      // follow that descriptor's service order.
      get { return global::Valvodex.Cloud.Ideapills.CategoryReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of CategoryService</summary>
    public abstract class CategoryServiceBase
    {
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.GetCategoriesResponse> getCategories(global::Valvodex.Cloud.Ideapills.GetCategoriesRequest request, gcc::ServerCallContext context)
      {
        // A call a subclass does not override answers with status Unimplemented, so a server bound
        // with a partial implementation still replies to it.
        throw new gcc::RpcException(new gcc::Status(gcc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.UpdateCategoriesResponse> updateCategories(global::Valvodex.Cloud.Ideapills.UpdateCategoriesRequest request, gcc::ServerCallContext context)
      {
        throw new gcc::RpcException(new gcc::Status(gcc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    public static gcc::ServerServiceDefinition BindService(CategoryServiceBase serviceImpl)
    {
      // Each method descriptor is tied to the matching handler on the given instance. The handlers
      // are virtual, so the overrides in serviceImpl are what get registered.
      return gcc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_getCategories, serviceImpl.getCategories)
          .AddMethod(__Method_updateCategories, serviceImpl.updateCategories).Build();
    }

    /// <summary>Client for CategoryService</summary>
    public class CategoryServiceClient : gcc::ClientBase<CategoryServiceClient>
    {
      /// <summary>Creates a new client for CategoryService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public CategoryServiceClient(gcc::Channel channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for CategoryService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public CategoryServiceClient(gcc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected CategoryServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected CategoryServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// The optional headers, deadline and cancellation token are wrapped into call options and
      /// passed to the overload below. A null deadline leaves the call without one.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.GetCategoriesResponse getCategories(global::Valvodex.Cloud.Ideapills.GetCategoriesRequest request, gcc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getCategories(request, new gcc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.GetCategoriesResponse getCategories(global::Valvodex.Cloud.Ideapills.GetCategoriesRequest request, gcc::CallOptions options)
      {
        // This blocks the calling thread until the response arrives, and a failed call surfaces as
        // an RpcException. The null host lets the invoker use its channel's default target.
        return CallInvoker.BlockingUnaryCall(__Method_getCategories, null, options, request);
      }
      public virtual gcc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetCategoriesResponse> getCategoriesAsync(global::Valvodex.Cloud.Ideapills.GetCategoriesRequest request, gcc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getCategoriesAsync(request, new gcc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual gcc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetCategoriesResponse> getCategoriesAsync(global::Valvodex.Cloud.Ideapills.GetCategoriesRequest request, gcc::CallOptions options)
      {
        // This returns at once. The response comes from awaiting the returned call, which also
        // exposes the response headers and final status.
        return CallInvoker.AsyncUnaryCall(__Method_getCategories, null, options, request);
      }
      public virtual global::Valvodex.Cloud.Ideapills.UpdateCategoriesResponse updateCategories(global::Valvodex.Cloud.Ideapills.UpdateCategoriesRequest request, gcc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return updateCategories(request, new gcc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.UpdateCategoriesResponse updateCategories(global::Valvodex.Cloud.Ideapills.UpdateCategoriesRequest request, gcc::CallOptions options)
      {
        // This follows the same blocking path as getCategories, under the updateCategories
        // descriptor.
        return CallInvoker.BlockingUnaryCall(__Method_updateCategories, null, options, request);
      }
      public virtual gcc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.UpdateCategoriesResponse> updateCategoriesAsync(global::Valvodex.Cloud.Ideapills.UpdateCategoriesRequest request, gcc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return updateCategoriesAsync(request, new gcc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual gcc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.UpdateCategoriesResponse> updateCategoriesAsync(global::Valvodex.Cloud.Ideapills.UpdateCategoriesRequest request, gcc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_updateCategories, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override CategoryServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // The client base calls this when it derives a reconfigured client, such as one aimed at a
        // different host, so the copy keeps this concrete client type.
        return new CategoryServiceClient(configuration);
      }
    }

  }
}
#endregion
