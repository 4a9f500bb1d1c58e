#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace Valvodex.Cloud.Ideapills {
  /// <summary>
  /// 灵感药丸分享相关服务
  /// </summary>
  public static class ShareService
  {
    /// <summary>
    /// This string is the wire identity of the service. Each call goes to
    /// "/valvodex.cloud.ideapills.ShareService/&lt;method&gt;", so it must match the package and
    /// service name the server registers. Changing it makes every call fail with Unimplemented.
    /// </summary>
    static readonly string __ServiceName = "valvodex.cloud.ideapills.ShareService";

    /// <summary>
    /// Serializes any protobuf message to its binary wire form. One shared function acts as the
    /// serializer half of every marshaller below, because writing needs only the IMessage
    /// interface, while reading needs each message class's own Parser.
    /// </summary>
    static byte[] __Helper_SerializeMessage(global::Google.Protobuf.IMessage message)
    {
      // ToByteArray sizes a new array from the message's computed length and writes every set
      // field into it. A message holding only default values therefore gives a zero-length array,
      // which the parser on the other side still accepts as a valid message.
      return global::Google.Protobuf.MessageExtensions.ToByteArray(message);
    }

    /// <summary>
    /// Each marshaller pairs the shared serializer with the message class's static
    /// Parser.ParseFrom, so incoming bytes become the right message type. Bytes that are not a
    /// valid encoding make ParseFrom throw InvalidProtocolBufferException, and the call fails
    /// rather than yield a partial object. These fields must stay above the Method fields, because
    /// C# runs static initializers in textual order, and a Method built before its marshaller would
    /// capture null.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.StartInviteRequest> __Marshaller_StartInviteRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.StartInviteRequest.Parser.ParseFrom);
    /// <summary>
    /// ShareInviteProto is the response type of both startInvite and setRemark, so this one
    /// marshaller is shared by two Method descriptors. Any change to that message changes what both
    /// calls return.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.ShareInviteProto> __Marshaller_ShareInviteProto = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.ShareInviteProto.Parser.ParseFrom);
    /// <summary>
    /// Only listInvites uses this pair. On the client, the request marshaller writes outgoing
    /// ListInvitesRequest messages and the response marshaller reads ListInvitesResponse bytes. On
    /// the server the two roles swap, so the same fields serve both sides.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.ListInvitesRequest> __Marshaller_ListInvitesRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.ListInvitesRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.ListInvitesResponse> __Marshaller_ListInvitesResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.ListInvitesResponse.Parser.ParseFrom);
    /// <summary>
    /// Request and response types for handleInvite, used by no other call. Replacing either class
    /// means changing this marshaller, the Method field, the base override and the client wrappers
    /// together, because each of them names the type explicitly.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.HandleInviteRequest> __Marshaller_HandleInviteRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.HandleInviteRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.HandleInviteResponse> __Marshaller_HandleInviteResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.HandleInviteResponse.Parser.ParseFrom);
    /// <summary>
    /// SetRemarkRequest has no response marshaller of its own. setRemark answers with
    /// ShareInviteProto, through the shared marshaller declared above.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.SetRemarkRequest> __Marshaller_SetRemarkRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.SetRemarkRequest.Parser.ParseFrom);
    /// <summary>
    /// Pair for cancelInvite. Its reply is a dedicated CancelInviteResponse, unlike startInvite and
    /// setRemark, which return the invite record type itself.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.CancelInviteRequest> __Marshaller_CancelInviteRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.CancelInviteRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.CancelInviteResponse> __Marshaller_CancelInviteResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.CancelInviteResponse.Parser.ParseFrom);
    /// <summary>
    /// Types for getInviteCancelStatus. They are kept apart from the cancelInvite pair, so the
    /// status query and the cancel call each have their own encoding and can change independently.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusRequest> __Marshaller_GetInviteCancelStatusRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusResponse> __Marshaller_GetInviteCancelStatusResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusResponse.Parser.ParseFrom);
    /// <summary>
    /// setInviteSwitch writes the switch and getInviteSwitch, whose pair follows, reads it. Each
    /// has its own request and response classes, so the read shape and the write shape need not
    /// match.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.SetInviteSwitchRequest> __Marshaller_SetInviteSwitchRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.SetInviteSwitchRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.SetInviteSwitchResponse> __Marshaller_SetInviteSwitchResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.SetInviteSwitchResponse.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetInviteSwitchRequest> __Marshaller_GetInviteSwitchRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.GetInviteSwitchRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetInviteSwitchResponse> __Marshaller_GetInviteSwitchResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.GetInviteSwitchResponse.Parser.ParseFrom);
    /// <summary>
    /// addParticipants, removeParticipants and listParticipants each get a distinct request and
    /// response pair. A change to one participant message therefore leaves the encoding of the
    /// other two calls untouched.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.AddParticipantsRequest> __Marshaller_AddParticipantsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.AddParticipantsRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.AddParticipantsResponse> __Marshaller_AddParticipantsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.AddParticipantsResponse.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.RemoveParticipantsRequest> __Marshaller_RemoveParticipantsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.RemoveParticipantsRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.RemoveParticipantsResponse> __Marshaller_RemoveParticipantsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.RemoveParticipantsResponse.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.ListParticipantsRequest> __Marshaller_ListParticipantsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.ListParticipantsRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.ListParticipantsResponse> __Marshaller_ListParticipantsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.ListParticipantsResponse.Parser.ParseFrom);
    /// <summary>
    /// GetPillsRequest and GetPillsResponse serve the call named getSharedPills. Marshaller names
    /// follow the message types, not the call name, so searching for the call name will not find
    /// this pair.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetPillsRequest> __Marshaller_GetPillsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.GetPillsRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetPillsResponse> __Marshaller_GetPillsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.GetPillsResponse.Parser.ParseFrom);
    /// <summary>
    /// The message types are singular (GetSharedAttachmentRequest and GetSharedAttachmentResponse),
    /// while the call they serve is the plural getSharedAttachments.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetSharedAttachmentRequest> __Marshaller_GetSharedAttachmentRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.GetSharedAttachmentRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetSharedAttachmentResponse> __Marshaller_GetSharedAttachmentResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.GetSharedAttachmentResponse.Parser.ParseFrom);
    /// <summary>
    /// StsToken is the bare response type of getDownloadStsToken, while getUploadStsToken returns
    /// its own wrapper type. The two token calls therefore share no response marshaller.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest> __Marshaller_GetDownloadStsTokenRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.StsToken> __Marshaller_StsToken = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.StsToken.Parser.ParseFrom);
    /// <summary>
    /// Pair for updateSharedPill. The protobuf parser keeps fields it does not recognise instead of
    /// rejecting them, so a reply carrying fields this code does not know still parses.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.UpdateSharedPillRequest> __Marshaller_UpdateSharedPillRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.UpdateSharedPillRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.UpdateSharedPillResponse> __Marshaller_UpdateSharedPillResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.UpdateSharedPillResponse.Parser.ParseFrom);
    /// <summary>
    /// Pair for the upload token call. Its response is GetUploadStsTokenResponse rather than
    /// StsToken, so code that handles both token calls must read the upload token from a different
    /// message type.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetUploadStsTokenRequest> __Marshaller_GetUploadStsTokenRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.GetUploadStsTokenRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.GetUploadStsTokenResponse> __Marshaller_GetUploadStsTokenResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.GetUploadStsTokenResponse.Parser.ParseFrom);
    /// <summary>
    /// Last pair, for updateSharedAttachment. All 33 marshallers above are built once, when the
    /// class is first used, and are then reused by every call on every channel and server.
    /// </summary>
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentRequest> __Marshaller_UpdateSharedAttachmentRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentResponse> __Marshaller_UpdateSharedAttachmentResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentResponse.Parser.ParseFrom);

    /// <summary>
    /// Binds the call type, service name, method name and both marshallers into one object. The
    /// client hands it to CallInvoker, and BindService registers it on the server under the same
    /// path, so both sides agree as long as they share this field. MethodType.Unary means exactly
    /// one request and one response per call. The method name is matched case-sensitively, so its
    /// lower-camel spelling is part of the wire contract.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.StartInviteRequest, global::Valvodex.Cloud.Ideapills.ShareInviteProto> __Method_startInvite = new grpc::Method<global::Valvodex.Cloud.Ideapills.StartInviteRequest, global::Valvodex.Cloud.Ideapills.ShareInviteProto>(
        grpc::MethodType.Unary,
        __ServiceName,
        "startInvite",
        __Marshaller_StartInviteRequest,
        __Marshaller_ShareInviteProto);

    /// <summary>
    /// listInvites pairs ListInvitesRequest with ListInvitesResponse. Every invite the server
    /// returns arrives inside that single response message, because a unary call cannot stream.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.ListInvitesRequest, global::Valvodex.Cloud.Ideapills.ListInvitesResponse> __Method_listInvites = new grpc::Method<global::Valvodex.Cloud.Ideapills.ListInvitesRequest, global::Valvodex.Cloud.Ideapills.ListInvitesResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "listInvites",
        __Marshaller_ListInvitesRequest,
        __Marshaller_ListInvitesResponse);

    /// <summary>
    /// handleInvite is unary like every descriptor here. It uses the marshallers declared for its
    /// own request and response types, and no other call reuses them.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.HandleInviteRequest, global::Valvodex.Cloud.Ideapills.HandleInviteResponse> __Method_handleInvite = new grpc::Method<global::Valvodex.Cloud.Ideapills.HandleInviteRequest, global::Valvodex.Cloud.Ideapills.HandleInviteResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "handleInvite",
        __Marshaller_HandleInviteRequest,
        __Marshaller_HandleInviteResponse);

    /// <summary>
    /// setRemark returns ShareInviteProto, the same type startInvite produces. Callers get an
    /// invite record back from both calls and can handle the two results with the same code.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.SetRemarkRequest, global::Valvodex.Cloud.Ideapills.ShareInviteProto> __Method_setRemark = new grpc::Method<global::Valvodex.Cloud.Ideapills.SetRemarkRequest, global::Valvodex.Cloud.Ideapills.ShareInviteProto>(
        grpc::MethodType.Unary,
        __ServiceName,
        "setRemark",
        __Marshaller_SetRemarkRequest,
        __Marshaller_ShareInviteProto);

    /// <summary>
    /// cancelInvite has its own path segment, request type and response type. A server that does
    /// not override it answers with Unimplemented, like any other call left untouched in the base
    /// class.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.CancelInviteRequest, global::Valvodex.Cloud.Ideapills.CancelInviteResponse> __Method_cancelInvite = new grpc::Method<global::Valvodex.Cloud.Ideapills.CancelInviteRequest, global::Valvodex.Cloud.Ideapills.CancelInviteResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "cancelInvite",
        __Marshaller_CancelInviteRequest,
        __Marshaller_CancelInviteResponse);

    /// <summary>
    /// getInviteCancelStatus is a separate descriptor from cancelInvite. The status query travels
    /// on its own path with its own types, so a client can ask for the status without sending a
    /// cancel request.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusRequest, global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusResponse> __Method_getInviteCancelStatus = new grpc::Method<global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusRequest, global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "getInviteCancelStatus",
        __Marshaller_GetInviteCancelStatusRequest,
        __Marshaller_GetInviteCancelStatusResponse);

    /// <summary>
    /// setInviteSwitch is the write half of the switch pair. Its response is
    /// SetInviteSwitchResponse, not the value that getInviteSwitch returns.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.SetInviteSwitchRequest, global::Valvodex.Cloud.Ideapills.SetInviteSwitchResponse> __Method_setInviteSwitch = new grpc::Method<global::Valvodex.Cloud.Ideapills.SetInviteSwitchRequest, global::Valvodex.Cloud.Ideapills.SetInviteSwitchResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "setInviteSwitch",
        __Marshaller_SetInviteSwitchRequest,
        __Marshaller_SetInviteSwitchResponse);

    /// <summary>
    /// getInviteSwitch is the read half of the switch pair. It uses its own request and response
    /// marshallers, so its path and types are independent of setInviteSwitch.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.GetInviteSwitchRequest, global::Valvodex.Cloud.Ideapills.GetInviteSwitchResponse> __Method_getInviteSwitch = new grpc::Method<global::Valvodex.Cloud.Ideapills.GetInviteSwitchRequest, global::Valvodex.Cloud.Ideapills.GetInviteSwitchResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "getInviteSwitch",
        __Marshaller_GetInviteSwitchRequest,
        __Marshaller_GetInviteSwitchResponse);

    /// <summary>
    /// addParticipants sends one AddParticipantsRequest and receives one AddParticipantsResponse.
    /// If the request carries several participants, they all travel in that single message.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.AddParticipantsRequest, global::Valvodex.Cloud.Ideapills.AddParticipantsResponse> __Method_addParticipants = new grpc::Method<global::Valvodex.Cloud.Ideapills.AddParticipantsRequest, global::Valvodex.Cloud.Ideapills.AddParticipantsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "addParticipants",
        __Marshaller_AddParticipantsRequest,
        __Marshaller_AddParticipantsResponse);

    /// <summary>
    /// removeParticipants mirrors addParticipants with its own pair of types. Both are unary, so a
    /// caller learns the outcome only when the single response or an error status arrives.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.RemoveParticipantsRequest, global::Valvodex.Cloud.Ideapills.RemoveParticipantsResponse> __Method_removeParticipants = new grpc::Method<global::Valvodex.Cloud.Ideapills.RemoveParticipantsRequest, global::Valvodex.Cloud.Ideapills.RemoveParticipantsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "removeParticipants",
        __Marshaller_RemoveParticipantsRequest,
        __Marshaller_RemoveParticipantsResponse);

    /// <summary>
    /// listParticipants returns all results in one ListParticipantsResponse, because unary calls
    /// have no streaming side.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.ListParticipantsRequest, global::Valvodex.Cloud.Ideapills.ListParticipantsResponse> __Method_listParticipants = new grpc::Method<global::Valvodex.Cloud.Ideapills.ListParticipantsRequest, global::Valvodex.Cloud.Ideapills.ListParticipantsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "listParticipants",
        __Marshaller_ListParticipantsRequest,
        __Marshaller_ListParticipantsResponse);

    /// <summary>
    /// The descriptor field, the base override and the client wrappers are all named
    /// getSharedPills, and the wire path uses that name. The message types, however, are named
    /// GetPillsRequest and GetPillsResponse.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.GetPillsRequest, global::Valvodex.Cloud.Ideapills.GetPillsResponse> __Method_getSharedPills = new grpc::Method<global::Valvodex.Cloud.Ideapills.GetPillsRequest, global::Valvodex.Cloud.Ideapills.GetPillsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "getSharedPills",
        __Marshaller_GetPillsRequest,
        __Marshaller_GetPillsResponse);

    /// <summary>
    /// getSharedAttachments is the wire name, in the plural. It is bound to the singular
    /// GetSharedAttachment message types.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.GetSharedAttachmentRequest, global::Valvodex.Cloud.Ideapills.GetSharedAttachmentResponse> __Method_getSharedAttachments = new grpc::Method<global::Valvodex.Cloud.Ideapills.GetSharedAttachmentRequest, global::Valvodex.Cloud.Ideapills.GetSharedAttachmentResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "getSharedAttachments",
        __Marshaller_GetSharedAttachmentRequest,
        __Marshaller_GetSharedAttachmentResponse);

    /// <summary>
    /// getDownloadStsToken answers directly with a StsToken message, with no response wrapper. It
    /// is the only call whose response type does not end in Response or Proto.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest, global::Valvodex.Cloud.Ideapills.StsToken> __Method_getDownloadStsToken = new grpc::Method<global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest, global::Valvodex.Cloud.Ideapills.StsToken>(
        grpc::MethodType.Unary,
        __ServiceName,
        "getDownloadStsToken",
        __Marshaller_GetDownloadStsTokenRequest,
        __Marshaller_StsToken);

    /// <summary>
    /// updateSharedPill is bound to UpdateSharedPillRequest and UpdateSharedPillResponse, and the
    /// same name appears in BindService and in the client wrappers.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.UpdateSharedPillRequest, global::Valvodex.Cloud.Ideapills.UpdateSharedPillResponse> __Method_updateSharedPill = new grpc::Method<global::Valvodex.Cloud.Ideapills.UpdateSharedPillRequest, global::Valvodex.Cloud.Ideapills.UpdateSharedPillResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "updateSharedPill",
        __Marshaller_UpdateSharedPillRequest,
        __Marshaller_UpdateSharedPillResponse);

    /// <summary>
    /// getUploadStsToken returns GetUploadStsTokenResponse. Unlike the download call, the token
    /// arrives wrapped inside a response message.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.GetUploadStsTokenRequest, global::Valvodex.Cloud.Ideapills.GetUploadStsTokenResponse> __Method_getUploadStsToken = new grpc::Method<global::Valvodex.Cloud.Ideapills.GetUploadStsTokenRequest, global::Valvodex.Cloud.Ideapills.GetUploadStsTokenResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "getUploadStsToken",
        __Marshaller_GetUploadStsTokenRequest,
        __Marshaller_GetUploadStsTokenResponse);

    /// <summary>
    /// updateSharedAttachment is the last of the 17 descriptors, and BindService registers it last.
    /// Its name must match the server's entry exactly, like every other descriptor's.
    /// </summary>
    static readonly grpc::Method<global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentRequest, global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentResponse> __Method_updateSharedAttachment = new grpc::Method<global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentRequest, global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "updateSharedAttachment",
        __Marshaller_UpdateSharedAttachmentRequest,
        __Marshaller_UpdateSharedAttachmentResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Looks the descriptor up by position. Services[0] is the first service in the file
      // descriptor that ShareReflection exposes, so this property returns ShareService only while
      // it stays first in that file. It describes the same calls in reflective form and is
      // separate from the Method fields used to send them.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of ShareService</summary>
    public abstract class ShareServiceBase
    {
      /// <summary>
      /// Every override point throws an RpcException with StatusCode.Unimplemented and empty
      /// detail, so a subclass overrides only the calls it supports. A client calling any other
      /// method receives that status instead of a response. The ServerCallContext carries the
      /// caller's request headers, deadline and cancellation token.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.ShareInviteProto> startInvite(global::Valvodex.Cloud.Ideapills.StartInviteRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve listInvites. The returned task's result becomes the single response
      /// message, and a thrown RpcException ends the call with its own status and detail.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.ListInvitesResponse> listInvites(global::Valvodex.Cloud.Ideapills.ListInvitesRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve handleInvite. A handler that throws an exception other than RpcException
      /// makes the client see a generic Unknown status rather than a specific one.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.HandleInviteResponse> handleInvite(global::Valvodex.Cloud.Ideapills.HandleInviteRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve setRemark. Because the return type is ShareInviteProto, the handler
      /// replies with an invite record, just as startInvite does.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.ShareInviteProto> setRemark(global::Valvodex.Cloud.Ideapills.SetRemarkRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve cancelInvite. A handler that awaits slow work can watch
      /// context.CancellationToken, so that it stops if the client's deadline passes or the client
      /// cancels.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.CancelInviteResponse> cancelInvite(global::Valvodex.Cloud.Ideapills.CancelInviteRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve getInviteCancelStatus. It is independent of cancelInvite, so an
      /// implementation may override one and leave the other answering Unimplemented.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusResponse> getInviteCancelStatus(global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve setInviteSwitch. The task's result is sent back as
      /// SetInviteSwitchResponse.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.SetInviteSwitchResponse> setInviteSwitch(global::Valvodex.Cloud.Ideapills.SetInviteSwitchRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve getInviteSwitch. It reads through a different request type than
      /// setInviteSwitch, so the two overrides do not share a signature.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.GetInviteSwitchResponse> getInviteSwitch(global::Valvodex.Cloud.Ideapills.GetInviteSwitchRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve addParticipants. Returning a faulted task has the same effect as
      /// throwing: the call ends with an error status and no response message.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.AddParticipantsResponse> addParticipants(global::Valvodex.Cloud.Ideapills.AddParticipantsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve removeParticipants. Its base version throws the same Unimplemented error
      /// as every other method here.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.RemoveParticipantsResponse> removeParticipants(global::Valvodex.Cloud.Ideapills.RemoveParticipantsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve listParticipants. The handler must build the whole list into a single
      /// ListParticipantsResponse, because the method signature offers no response stream.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.ListParticipantsResponse> listParticipants(global::Valvodex.Cloud.Ideapills.ListParticipantsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve getSharedPills. The request arrives as GetPillsRequest, which the
      /// server-side marshaller has already parsed.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.GetPillsResponse> getSharedPills(global::Valvodex.Cloud.Ideapills.GetPillsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve getSharedAttachments, using the singular GetSharedAttachment message
      /// types.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.GetSharedAttachmentResponse> getSharedAttachments(global::Valvodex.Cloud.Ideapills.GetSharedAttachmentRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve getDownloadStsToken. The result is a bare StsToken, not a response
      /// wrapper.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.StsToken> getDownloadStsToken(global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve updateSharedPill. Until it is overridden, clients calling
      /// updateSharedPill receive Unimplemented.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.UpdateSharedPillResponse> updateSharedPill(global::Valvodex.Cloud.Ideapills.UpdateSharedPillRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve getUploadStsToken. It replies with GetUploadStsTokenResponse, unlike the
      /// download call, which replies with StsToken.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.GetUploadStsTokenResponse> getUploadStsToken(global::Valvodex.Cloud.Ideapills.GetUploadStsTokenRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve updateSharedAttachment, the last handler, which BindService registers
      /// last.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentResponse> updateSharedAttachment(global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for ShareService</summary>
    public class ShareServiceClient : grpc::ClientBase<ShareServiceClient>
    {
      /// <summary>Creates a new client for ShareService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public ShareServiceClient(grpc::Channel channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for ShareService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public ShareServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected ShareServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected ShareServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Folds the optional headers, deadline and cancellation token into a CallOptions and
      /// forwards to the overload below, so both overloads share one invocation path. A null
      /// deadline leaves the call without a time limit, and the default token never cancels it.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.ShareInviteProto startInvite(global::Valvodex.Cloud.Ideapills.StartInviteRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return startInvite(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Blocks the calling thread until the server replies. A non-OK status surfaces here as a
      /// thrown RpcException, never as a null result. The null argument is the host override, which
      /// keeps the channel's own target.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.ShareInviteProto startInvite(global::Valvodex.Cloud.Ideapills.StartInviteRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_startInvite, null, options, request);
      }
      /// <summary>
      /// Asynchronous form, built the same way. It returns at once with an AsyncUnaryCall whose
      /// ResponseAsync task yields the ShareInviteProto or faults with an RpcException.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.ShareInviteProto> startInviteAsync(global::Valvodex.Cloud.Ideapills.StartInviteRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return startInviteAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Disposing the returned AsyncUnaryCall before it completes cancels the call. Awaiting the
      /// call object directly gives the same response as awaiting ResponseAsync.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.ShareInviteProto> startInviteAsync(global::Valvodex.Cloud.Ideapills.StartInviteRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_startInvite, null, options, request);
      }
      /// <summary>
      /// Blocking listInvites wrapper. Headers passed here travel as request metadata, for example
      /// an authorization entry that the server reads through its ServerCallContext.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.ListInvitesResponse listInvites(global::Valvodex.Cloud.Ideapills.ListInvitesRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return listInvites(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.ListInvitesResponse listInvites(global::Valvodex.Cloud.Ideapills.ListInvitesRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_listInvites, null, options, request);
      }
      /// <summary>
      /// Asynchronous listInvites. The response headers can be awaited separately through
      /// ResponseHeadersAsync before the body arrives.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.ListInvitesResponse> listInvitesAsync(global::Valvodex.Cloud.Ideapills.ListInvitesRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return listInvitesAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.ListInvitesResponse> listInvitesAsync(global::Valvodex.Cloud.Ideapills.ListInvitesRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_listInvites, null, options, request);
      }
      /// <summary>
      /// Blocking handleInvite wrapper. Passing a deadline makes the call fail with
      /// DeadlineExceeded if the server has not replied by then.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.HandleInviteResponse handleInvite(global::Valvodex.Cloud.Ideapills.HandleInviteRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return handleInvite(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.HandleInviteResponse handleInvite(global::Valvodex.Cloud.Ideapills.HandleInviteRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_handleInvite, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.HandleInviteResponse> handleInviteAsync(global::Valvodex.Cloud.Ideapills.HandleInviteRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return handleInviteAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.HandleInviteResponse> handleInviteAsync(global::Valvodex.Cloud.Ideapills.HandleInviteRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_handleInvite, null, options, request);
      }
      /// <summary>
      /// Blocking setRemark wrapper. It returns the invite record, the same type that startInvite
      /// returns.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.ShareInviteProto setRemark(global::Valvodex.Cloud.Ideapills.SetRemarkRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return setRemark(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.ShareInviteProto setRemark(global::Valvodex.Cloud.Ideapills.SetRemarkRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_setRemark, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.ShareInviteProto> setRemarkAsync(global::Valvodex.Cloud.Ideapills.SetRemarkRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return setRemarkAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.ShareInviteProto> setRemarkAsync(global::Valvodex.Cloud.Ideapills.SetRemarkRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_setRemark, null, options, request);
      }
      /// <summary>
      /// Blocking cancelInvite wrapper. Cancelling the token passed here aborts the wait and throws
      /// an RpcException with status Cancelled.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.CancelInviteResponse cancelInvite(global::Valvodex.Cloud.Ideapills.CancelInviteRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return cancelInvite(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.CancelInviteResponse cancelInvite(global::Valvodex.Cloud.Ideapills.CancelInviteRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_cancelInvite, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.CancelInviteResponse> cancelInviteAsync(global::Valvodex.Cloud.Ideapills.CancelInviteRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return cancelInviteAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.CancelInviteResponse> cancelInviteAsync(global::Valvodex.Cloud.Ideapills.CancelInviteRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_cancelInvite, null, options, request);
      }
      /// <summary>
      /// Blocking getInviteCancelStatus wrapper, a separate request from cancelInvite.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusResponse getInviteCancelStatus(global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getInviteCancelStatus(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusResponse getInviteCancelStatus(global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_getInviteCancelStatus, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusResponse> getInviteCancelStatusAsync(global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getInviteCancelStatusAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusResponse> getInviteCancelStatusAsync(global::Valvodex.Cloud.Ideapills.GetInviteCancelStatusRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_getInviteCancelStatus, null, options, request);
      }
      /// <summary>
      /// Blocking setInviteSwitch wrapper. All four overloads of each call are virtual, so a test
      /// double built with the protected constructor can replace any one of them.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.SetInviteSwitchResponse setInviteSwitch(global::Valvodex.Cloud.Ideapills.SetInviteSwitchRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return setInviteSwitch(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.SetInviteSwitchResponse setInviteSwitch(global::Valvodex.Cloud.Ideapills.SetInviteSwitchRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_setInviteSwitch, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.SetInviteSwitchResponse> setInviteSwitchAsync(global::Valvodex.Cloud.Ideapills.SetInviteSwitchRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return setInviteSwitchAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.SetInviteSwitchResponse> setInviteSwitchAsync(global::Valvodex.Cloud.Ideapills.SetInviteSwitchRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_setInviteSwitch, null, options, request);
      }
      /// <summary>
      /// Blocking getInviteSwitch wrapper. It reads the switch through its own request type.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.GetInviteSwitchResponse getInviteSwitch(global::Valvodex.Cloud.Ideapills.GetInviteSwitchRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getInviteSwitch(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.GetInviteSwitchResponse getInviteSwitch(global::Valvodex.Cloud.Ideapills.GetInviteSwitchRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_getInviteSwitch, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetInviteSwitchResponse> getInviteSwitchAsync(global::Valvodex.Cloud.Ideapills.GetInviteSwitchRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getInviteSwitchAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetInviteSwitchResponse> getInviteSwitchAsync(global::Valvodex.Cloud.Ideapills.GetInviteSwitchRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_getInviteSwitch, null, options, request);
      }
      /// <summary>
      /// Blocking addParticipants wrapper. All participants travel in one request message.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.AddParticipantsResponse addParticipants(global::Valvodex.Cloud.Ideapills.AddParticipantsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return addParticipants(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.AddParticipantsResponse addParticipants(global::Valvodex.Cloud.Ideapills.AddParticipantsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_addParticipants, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.AddParticipantsResponse> addParticipantsAsync(global::Valvodex.Cloud.Ideapills.AddParticipantsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return addParticipantsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.AddParticipantsResponse> addParticipantsAsync(global::Valvodex.Cloud.Ideapills.AddParticipantsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_addParticipants, null, options, request);
      }
      /// <summary>
      /// Blocking removeParticipants wrapper. The thread waits for the single response or an error
      /// status.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.RemoveParticipantsResponse removeParticipants(global::Valvodex.Cloud.Ideapills.RemoveParticipantsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return removeParticipants(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.RemoveParticipantsResponse removeParticipants(global::Valvodex.Cloud.Ideapills.RemoveParticipantsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_removeParticipants, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.RemoveParticipantsResponse> removeParticipantsAsync(global::Valvodex.Cloud.Ideapills.RemoveParticipantsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return removeParticipantsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.RemoveParticipantsResponse> removeParticipantsAsync(global::Valvodex.Cloud.Ideapills.RemoveParticipantsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_removeParticipants, null, options, request);
      }
      /// <summary>
      /// Blocking listParticipants wrapper. The complete list arrives in one response message.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.ListParticipantsResponse listParticipants(global::Valvodex.Cloud.Ideapills.ListParticipantsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return listParticipants(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.ListParticipantsResponse listParticipants(global::Valvodex.Cloud.Ideapills.ListParticipantsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_listParticipants, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.ListParticipantsResponse> listParticipantsAsync(global::Valvodex.Cloud.Ideapills.ListParticipantsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return listParticipantsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.ListParticipantsResponse> listParticipantsAsync(global::Valvodex.Cloud.Ideapills.ListParticipantsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_listParticipants, null, options, request);
      }
      /// <summary>
      /// Blocking getSharedPills wrapper. It takes GetPillsRequest and returns GetPillsResponse,
      /// despite the method name.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.GetPillsResponse getSharedPills(global::Valvodex.Cloud.Ideapills.GetPillsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getSharedPills(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.GetPillsResponse getSharedPills(global::Valvodex.Cloud.Ideapills.GetPillsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_getSharedPills, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetPillsResponse> getSharedPillsAsync(global::Valvodex.Cloud.Ideapills.GetPillsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getSharedPillsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetPillsResponse> getSharedPillsAsync(global::Valvodex.Cloud.Ideapills.GetPillsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_getSharedPills, null, options, request);
      }
      /// <summary>
      /// Blocking getSharedAttachments wrapper, using the singular message types.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.GetSharedAttachmentResponse getSharedAttachments(global::Valvodex.Cloud.Ideapills.GetSharedAttachmentRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getSharedAttachments(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.GetSharedAttachmentResponse getSharedAttachments(global::Valvodex.Cloud.Ideapills.GetSharedAttachmentRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_getSharedAttachments, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetSharedAttachmentResponse> getSharedAttachmentsAsync(global::Valvodex.Cloud.Ideapills.GetSharedAttachmentRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getSharedAttachmentsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetSharedAttachmentResponse> getSharedAttachmentsAsync(global::Valvodex.Cloud.Ideapills.GetSharedAttachmentRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_getSharedAttachments, null, options, request);
      }
      /// <summary>
      /// Blocking getDownloadStsToken wrapper. It returns the StsToken message directly.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.StsToken getDownloadStsToken(global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getDownloadStsToken(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.StsToken getDownloadStsToken(global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_getDownloadStsToken, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.StsToken> getDownloadStsTokenAsync(global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getDownloadStsTokenAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.StsToken> getDownloadStsTokenAsync(global::Valvodex.Cloud.Ideapills.GetDownloadStsTokenRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_getDownloadStsToken, null, options, request);
      }
      /// <summary>
      /// Blocking updateSharedPill wrapper. Like every wrapper here, it sends only through the
      /// client's CallInvoker and keeps no state of its own.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.UpdateSharedPillResponse updateSharedPill(global::Valvodex.Cloud.Ideapills.UpdateSharedPillRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return updateSharedPill(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.UpdateSharedPillResponse updateSharedPill(global::Valvodex.Cloud.Ideapills.UpdateSharedPillRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_updateSharedPill, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.UpdateSharedPillResponse> updateSharedPillAsync(global::Valvodex.Cloud.Ideapills.UpdateSharedPillRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return updateSharedPillAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.UpdateSharedPillResponse> updateSharedPillAsync(global::Valvodex.Cloud.Ideapills.UpdateSharedPillRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_updateSharedPill, null, options, request);
      }
      /// <summary>
      /// Blocking getUploadStsToken wrapper. The token sits inside GetUploadStsTokenResponse rather
      /// than arriving as a bare StsToken.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.GetUploadStsTokenResponse getUploadStsToken(global::Valvodex.Cloud.Ideapills.GetUploadStsTokenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getUploadStsToken(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.GetUploadStsTokenResponse getUploadStsToken(global::Valvodex.Cloud.Ideapills.GetUploadStsTokenRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_getUploadStsToken, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetUploadStsTokenResponse> getUploadStsTokenAsync(global::Valvodex.Cloud.Ideapills.GetUploadStsTokenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return getUploadStsTokenAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.GetUploadStsTokenResponse> getUploadStsTokenAsync(global::Valvodex.Cloud.Ideapills.GetUploadStsTokenRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_getUploadStsToken, null, options, request);
      }
      /// <summary>
      /// Blocking updateSharedAttachment wrapper, the last call. Its async pair below follows the
      /// same CallOptions path.
      /// </summary>
      public virtual global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentResponse updateSharedAttachment(global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return updateSharedAttachment(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentResponse updateSharedAttachment(global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_updateSharedAttachment, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentResponse> updateSharedAttachmentAsync(global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return updateSharedAttachmentAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentResponse> updateSharedAttachmentAsync(global::Valvodex.Cloud.Ideapills.UpdateSharedAttachmentRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_updateSharedAttachment, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override ShareServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // ClientBase calls this when it needs a copy with new configuration, such as when WithHost
        // is used, so the copy keeps the ShareServiceClient type. A subclass that adds its own
        // fields should override this as well, or those copies will come back without that state.
        return new ShareServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(ShareServiceBase serviceImpl)
    {
      // Links each Method descriptor to the implementation's delegate, so the server listens on
      // the same paths the client builds from those descriptors. Calls that the implementation
      // does not override are still registered and answer Unimplemented through the base class.
      // Build() finishes the definition, which is then added to a server's Services collection. A
      // new call needs a Method field, a base virtual, client wrappers and a line here, or the
      // server will not route that path.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_startInvite, serviceImpl.startInvite)
          .AddMethod(__Method_listInvites, serviceImpl.listInvites)
          .AddMethod(__Method_handleInvite, serviceImpl.handleInvite)
          .AddMethod(__Method_setRemark, serviceImpl.setRemark)
          .AddMethod(__Method_cancelInvite, serviceImpl.cancelInvite)
          .AddMethod(__Method_getInviteCancelStatus, serviceImpl.getInviteCancelStatus)
          .AddMethod(__Method_setInviteSwitch, serviceImpl.setInviteSwitch)
          .AddMethod(__Method_getInviteSwitch, serviceImpl.getInviteSwitch)
          .AddMethod(__Method_addParticipants, serviceImpl.addParticipants)
          .AddMethod(__Method_removeParticipants, serviceImpl.removeParticipants)
          .AddMethod(__Method_listParticipants, serviceImpl.listParticipants)
          .AddMethod(__Method_getSharedPills, serviceImpl.getSharedPills)
          .AddMethod(__Method_getSharedAttachments, serviceImpl.getSharedAttachments)
          .AddMethod(__Method_getDownloadStsToken, serviceImpl.getDownloadStsToken)
          .AddMethod(__Method_updateSharedPill, serviceImpl.updateSharedPill)
          .AddMethod(__Method_getUploadStsToken, serviceImpl.getUploadStsToken)
          .AddMethod(__Method_updateSharedAttachment, serviceImpl.updateSharedAttachment).Build();
    }

  }
}
#endregion
