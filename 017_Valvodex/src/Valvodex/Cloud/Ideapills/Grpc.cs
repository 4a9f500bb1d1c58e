/*
 * Protocol Buffers message classes for three invite messages: setting remarks between an inviter
 * and an invitee, cancelling an invite, and the result of a cancel. Each class keeps its fields in
 * private backing fields. It writes them with WriteTo, after CalculateSize has counted the same
 * bytes, and rebuilds them with MergeFrom, which reads tag by tag. Both paths skip any field
 * holding its default (0, null or CancelStatusInit), so defaults are not put on the wire. Parser
 * and Descriptor tie each class to its entry in ShareReflection's message list, so the indexes
 * used must follow that list's order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Valvodex.Cloud.Ideapills {
  /// <summary>
  /// 设置备注协议请求
  /// </summary>
  public sealed class SetRemarkRequest : pb::IMessage<SetRemarkRequest> {
    /// <summary>
    /// Shared parser whose factory makes a fresh, empty SetRemarkRequest for each parse;
    /// MergeFrom(CodedInputStream) then fills that instance from the bytes.
    /// </summary>
    private static readonly pb::MessageParser<SetRemarkRequest> _parser = new pb::MessageParser<SetRemarkRequest>(() => new SetRemarkRequest());
    /// <summary>
    /// 邀请人Id
    /// </summary>
    public const int InviterIdFieldNumber = 1;
    private long inviterId_;
    /// <summary>
    /// 被邀请人Id
    /// </summary>
    public const int InviteeIdFieldNumber = 2;
    private long inviteeId_;
    /// <summary>
    /// 邀请人备注
    /// </summary>
    public const int InviterRemarkFieldNumber = 3;
    /// <summary>
    /// Wrapper codec for field 3. Its tag is 26 = 3 &lt;&lt; 3 | 2, field 3 with the
    /// length-delimited wire type. Unlike a plain proto3 string, null here means the remark is
    /// absent, while an empty string is a present value that still goes on the wire.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_inviterRemark_codec = pb::FieldCodec.ForClassWrapper<string>(26);
    private string inviterRemark_;


    /// <summary>
    /// 被邀请人备注
    /// </summary>
    public const int InviteeRemarkFieldNumber = 4;
    /// <summary>
    /// Same wrapper codec for field 4, tagged 4 &lt;&lt; 3 | 2 = 34, with the same
    /// null-versus-empty rule as the inviter remark.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_inviteeRemark_codec = pb::FieldCodec.ForClassWrapper<string>(34);
    private string inviteeRemark_;


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SetRemarkRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 picks this type from the file descriptor's message list. It must equal
      // SetRemarkRequest's position there, or reflection and the diagnostic JSON in ToString would
      // describe another message.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SetRemarkRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SetRemarkRequest(SetRemarkRequest other) : this() {
      // Every field is a long or an immutable string, so copying the values gives a clone that no
      // later change to the original can affect.
      inviterId_ = other.inviterId_;
      inviteeId_ = other.inviteeId_;
      InviterRemark = other.InviterRemark;
      InviteeRemark = other.InviteeRemark;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SetRemarkRequest Clone() {
      return new SetRemarkRequest(this);
    }

    /// <summary>
    /// 邀请人Id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long InviterId {
      get { return inviterId_; }
      set {
        inviterId_ = value;
      }
    }

    /// <summary>
    /// 被邀请人Id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long InviteeId {
      get { return inviteeId_; }
      set {
        inviteeId_ = value;
      }
    }

    /// <summary>
    /// 邀请人备注
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string InviterRemark {
      get { return inviterRemark_; }
      set {
        inviterRemark_ = value;
      }
    }

    /// <summary>
    /// 被邀请人备注
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string InviteeRemark {
      get { return inviteeRemark_; }
      set {
        inviteeRemark_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-SetRemarkRequest argument turns into null through as, so the typed overload returns
      // false instead of throwing.
      return Equals(other as SetRemarkRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SetRemarkRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (InviterId != other.InviterId) return false;
      if (InviteeId != other.InviteeId) return false;
      // String comparison is by value, and null differs from "", which keeps "absent" and
      // "explicitly empty" remarks distinct.
      if (InviterRemark != other.InviterRemark) return false;
      if (InviteeRemark != other.InviteeRemark) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the fields that are not at their default, so an empty message
      // hashes to 1. Two equal messages skip the same fields, so their hashes agree.
      int hash = 1;
      if (InviterId != 0L) hash ^= InviterId.GetHashCode();
      if (InviteeId != 0L) hash ^= InviteeId.GetHashCode();
      if (inviterRemark_ != null) hash ^= InviterRemark.GetHashCode();
      if (inviteeRemark_ != null) hash ^= InviteeRemark.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with the varint wire type. A zero id is not written, so the receiver
      // cannot tell 0 from unset.
      if (InviterId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(InviterId);
      }
      if (InviteeId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(InviteeId);
      }
      // A non-null remark is written even when it is "", so a remark cleared on purpose survives
      // the round trip as "" rather than null.
      if (inviterRemark_ != null) {
        _single_inviterRemark_codec.WriteTagAndValue(output, InviterRemark);
      }
      if (inviteeRemark_ != null) {
        _single_inviteeRemark_codec.WriteTagAndValue(output, InviteeRemark);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // This must count exactly what WriteTo writes, under the same conditions, because callers
      // size the output from it. Each id costs one tag byte plus its varint: InviterId 300 gives 1
      // + 2 = 3 bytes, and any negative id gives 1 + 10 = 11.
      int size = 0;
      if (InviterId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(InviterId);
      }
      if (InviteeId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(InviteeId);
      }
      if (inviterRemark_ != null) {
        // Includes the tag byte, the length prefix and the wrapped string bytes, mirroring
        // WriteTagAndValue in WriteTo.
        size += _single_inviterRemark_codec.CalculateSizeWithTag(InviterRemark);
      }
      if (inviteeRemark_ != null) {
        size += _single_inviteeRemark_codec.CalculateSizeWithTag(InviteeRemark);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SetRemarkRequest other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging an empty message leaves this one unchanged.
      if (other.InviterId != 0L) {
        InviterId = other.InviterId;
      }
      if (other.InviteeId != 0L) {
        InviteeId = other.InviteeId;
      }
      if (other.inviterRemark_ != null) {
        // An incoming empty remark replaces only a null one. For example, current "a" merged with
        // "" keeps "a", while current null merged with "" becomes "".
        if (inviterRemark_ == null || other.InviterRemark != "") {
          InviterRemark = other.InviterRemark;
        }
      }
      if (other.inviteeRemark_ != null) {
        if (inviteeRemark_ == null || other.InviteeRemark != "") {
          InviteeRemark = other.InviteeRemark;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag gives 0 at the end of the input, which ends the loop. When a tag repeats, the
      // later value overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are read past and dropped, so such fields are not kept if this message
            // is written out again.
            input.SkipLastField();
            break;
          case 8: {
            InviterId = input.ReadInt64();
            break;
          }
          case 16: {
            InviteeId = input.ReadInt64();
            break;
          }
          case 26: {
            // The codec reads the length-delimited wrapper and yields its inner string.
            string value = _single_inviterRemark_codec.Read(input);
            // Same rule as the message merge: a "" read here does not overwrite a remark set by an
            // earlier tag 26 in the same input.
            if (inviterRemark_ == null || value != "") {
              InviterRemark = value;
            }
            break;
          }
          case 34: {
            string value = _single_inviteeRemark_codec.Read(input);
            if (inviteeRemark_ == null || value != "") {
              InviteeRemark = value;
            }
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// 取消邀请请求
  /// </summary>
  public sealed class CancelInviteRequest : pb::IMessage<CancelInviteRequest> {
    /// <summary>
    /// Shared parser; each parse starts from a new CancelInviteRequest with both ids at 0.
    /// </summary>
    private static readonly pb::MessageParser<CancelInviteRequest> _parser = new pb::MessageParser<CancelInviteRequest>(() => new CancelInviteRequest());
    /// <summary>
    /// 邀请方的Id
    /// </summary>
    public const int InviterIdFieldNumber = 1;
    private long inviterId_;
    /// <summary>
    /// 邀请方取消时从手机通讯录读取的对应的被邀请方的Id,可能是嗨棒id，可能为空（取消的如果是未安装嗨棒的手机号则为空）
    /// </summary>
    public const int InviteeIdFieldNumber = 2;
    /// <summary>
    /// Zero is the only way to express the empty case the field's description mentions, and like
    /// every zero id it is never serialized.
    /// </summary>
    private long inviteeId_;


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CancelInviteRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 in the ShareReflection message list must be CancelInviteRequest's position there.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CancelInviteRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CancelInviteRequest(CancelInviteRequest other) : this() {
      // Both fields are longs, so copying them gives an independent message.
      inviterId_ = other.inviterId_;
      inviteeId_ = other.inviteeId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CancelInviteRequest Clone() {
      return new CancelInviteRequest(this);
    }

    /// <summary>
    /// 邀请方的Id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long InviterId {
      get { return inviterId_; }
      set {
        inviterId_ = value;
      }
    }

    /// <summary>
    /// 邀请方取消时从手机通讯录读取的对应的被邀请方的Id,可能是嗨棒id，可能为空（取消的如果是未安装嗨棒的手机号则为空）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long InviteeId {
      get { return inviteeId_; }
      set {
        inviteeId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-CancelInviteRequest argument becomes null through as, so the typed overload returns
      // false.
      return Equals(other as CancelInviteRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CancelInviteRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (InviterId != other.InviterId) return false;
      if (InviteeId != other.InviteeId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XOR over the non-zero ids starting from 1; a request with both ids at 0 hashes to 1.
      int hash = 1;
      if (InviterId != 0L) hash ^= InviterId.GetHashCode();
      if (InviteeId != 0L) hash ^= InviteeId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (InviterId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(InviterId);
      }
      // Skipped when InviteeId is 0, the case with no id, so the receiver then reads InviteeId as
      // 0.
      if (InviteeId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(InviteeId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // One tag byte plus the varint size of each non-zero id; this must match WriteTo byte for
      // byte.
      if (InviterId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(InviterId);
      }
      if (InviteeId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(InviteeId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CancelInviteRequest other) {
      if (other == null) {
        return;
      }
      // A zero id in other never clears an id already set here.
      if (other.InviterId != 0L) {
        InviterId = other.InviterId;
      }
      if (other.InviteeId != 0L) {
        InviteeId = other.InviteeId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Tags 8 and 16 are fields 1 and 2 as varints; other tags are skipped and lost.
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            InviterId = input.ReadInt64();
            break;
          }
          case 16: {
            InviteeId = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// 取消邀请的协议响应
  /// </summary>
  public sealed class CancelInviteResponse : pb::IMessage<CancelInviteResponse> {
    /// <summary>
    /// Shared parser; a fresh response starts with CancellationId 0 and CancelStatusInit.
    /// </summary>
    private static readonly pb::MessageParser<CancelInviteResponse> _parser = new pb::MessageParser<CancelInviteResponse>(() => new CancelInviteResponse());
    /// <summary>
    /// 本次取消邀请的新的取消唯一id
    /// </summary>
    public const int CancellationIdFieldNumber = 1;
    private long cancellationId_;
    /// <summary>
    /// 本次取消的状态
    /// </summary>
    public const int CancelStatusFieldNumber = 2;
    /// <summary>
    /// Starts at CancelStatusInit, which every method below treats as the enum's default.
    /// </summary>
    private global::Valvodex.Cloud.Ideapills.InviteCancelStatus cancelStatus_ = global::Valvodex.Cloud.Ideapills.InviteCancelStatus.CancelStatusInit;


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CancelInviteResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 must be CancelInviteResponse's position in the ShareReflection message list.
      get { return global::Valvodex.Cloud.Ideapills.ShareReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CancelInviteResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CancelInviteResponse(CancelInviteResponse other) : this() {
      // Both values are a long and an enum, so the copy shares no state with the original.
      cancellationId_ = other.cancellationId_;
      cancelStatus_ = other.cancelStatus_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CancelInviteResponse Clone() {
      return new CancelInviteResponse(this);
    }

    /// <summary>
    /// 本次取消邀请的新的取消唯一id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long CancellationId {
      get { return cancellationId_; }
      set {
        cancellationId_ = value;
      }
    }

    /// <summary>
    /// 本次取消的状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Valvodex.Cloud.Ideapills.InviteCancelStatus CancelStatus {
      get { return cancelStatus_; }
      set {
        cancelStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CancelInviteResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CancelInviteResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CancellationId != other.CancellationId) return false;
      // Enum values compare by their underlying integer.
      if (CancelStatus != other.CancelStatus) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (CancellationId != 0L) hash ^= CancellationId.GetHashCode();
      // CancelStatusInit acts as the enum's zero, so like a zero id it is left out of the hash.
      if (CancelStatus != global::Valvodex.Cloud.Ideapills.InviteCancelStatus.CancelStatusInit) hash ^= CancelStatus.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (CancellationId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(CancellationId);
      }
      // The enum is written as its integer varint under tag 16. CancelStatusInit is not written,
      // so a receiver gets it back as the default when the field is missing.
      if (CancelStatus != global::Valvodex.Cloud.Ideapills.InviteCancelStatus.CancelStatusInit) {
        output.WriteRawTag(16);
        output.WriteEnum((int) CancelStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CancellationId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CancellationId);
      }
      if (CancelStatus != global::Valvodex.Cloud.Ideapills.InviteCancelStatus.CancelStatusInit) {
        // One tag byte plus the varint length of the status's integer value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CancelStatus);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CancelInviteResponse other) {
      if (other == null) {
        return;
      }
      if (other.CancellationId != 0L) {
        CancellationId = other.CancellationId;
      }
      // A status of CancelStatusInit in other cannot replace a status already set here.
      if (other.CancelStatus != global::Valvodex.Cloud.Ideapills.InviteCancelStatus.CancelStatusInit) {
        CancelStatus = other.CancelStatus;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Tag 8 holds CancellationId and tag 16 holds the status; any other tag is skipped and
      // dropped.
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            CancellationId = input.ReadInt64();
            break;
          }
          case 16: {
            // Stores the integer straight into the backing field through a cast. A C# enum cast
            // accepts any int, so a number with no named InviteCancelStatus member is kept as is.
            cancelStatus_ = (global::Valvodex.Cloud.Ideapills.InviteCancelStatus) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

}
#endregion
