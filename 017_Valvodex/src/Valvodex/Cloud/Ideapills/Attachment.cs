/*
 * Defines two Protocol Buffers messages for an attachment update exchange: a request holding a
 * client version and a list of AttachmentProto entries, and a response holding a max version, a
 * storage usage figure and a list of UpdateResponseItem entries. Each class writes itself through
 * WriteTo and CalculateSize, which leave out scalar fields equal to zero and write lists through a
 * static codec whose tag matches the field number. Parsing goes through the static Parser, which
 * creates an empty instance and fills it with MergeFrom(CodedInputStream). Copying, equality and
 * hashing all cover the scalar values and the lists element by element.
 */
using System;
using System.Diagnostics;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Valvodex.Cloud.Ideapills {
  public sealed class UpdateAttachmentsRequest : pb::IMessage<UpdateAttachmentsRequest> {
    /// <summary>
    /// The factory yields an empty message; the parser then fills it through MergeFrom, so a field
    /// absent from the input keeps its default of zero or an empty list.
    /// </summary>
    private static readonly pb::MessageParser<UpdateAttachmentsRequest> _parser = new pb::MessageParser<UpdateAttachmentsRequest>(() => new UpdateAttachmentsRequest());
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<UpdateAttachmentsRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Finds the descriptor by position 2 in the reflection descriptor's message list, so this
      // index must stay in step with that list's order.
      get { return global::Valvodex.Cloud.Ideapills.AttachmentReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public UpdateAttachmentsRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public UpdateAttachmentsRequest(UpdateAttachmentsRequest other) : this() {
      clientVersion_ = other.clientVersion_;
      // Cloning the list also clones each AttachmentProto, so the copy's list and items can be
      // changed without touching the source.
      attachments_ = other.attachments_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public UpdateAttachmentsRequest Clone() {
      return new UpdateAttachmentsRequest(this);
    }

    /// <summary>Field number for the "client_version" field.</summary>
    public const int ClientVersionFieldNumber = 1;
    private long clientVersion_;

    /// <summary>Field number for the "attachments" field.</summary>
    public const int AttachmentsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 shifted left by three bits, ORed with wire type 2 (length-delimited): (2
    /// &lt;&lt; 3) | 2 = 18.
    /// </summary>
    private static readonly pb::FieldCodec<global::Valvodex.Cloud.Ideapills.AttachmentProto> _repeated_attachments_codec = pb::FieldCodec.ForMessage(18, global::Valvodex.Cloud.Ideapills.AttachmentProto.Parser);
    private readonly pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.AttachmentProto> attachments_ = new pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.AttachmentProto>();

    /// <summary>
    ///clinet's max update_version
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public long ClientVersion {
      get { return clientVersion_; }
      set {
        clientVersion_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.AttachmentProto> Attachments {
      get { return attachments_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as UpdateAttachmentsRequest);
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(UpdateAttachmentsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ClientVersion != other.ClientVersion) return false;
      // List equality compares count and each element in order, so the same attachments in a
      // different order are not equal.
      if(!attachments_.Equals(other.attachments_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // A zero version is left out of the hash, matching WriteTo, which also omits zero.
      if (ClientVersion != 0L) hash ^= ClientVersion.GetHashCode();
      hash ^= attachments_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ClientVersion != 0L) {
        // Tag 8 is (1 << 3) | 0, field 1 as a varint; a zero version writes nothing, so on parse
        // it reads back as the default zero.
        output.WriteRawTag(8);
        output.WriteInt64(ClientVersion);
      }
      attachments_.WriteTo(output, _repeated_attachments_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (ClientVersion != 0L) {
        // One tag byte plus the varint length; for example, a version of 300 needs two varint
        // bytes, 3 in all, while a negative long always takes ten varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClientVersion);
      }
      size += attachments_.CalculateSize(_repeated_attachments_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(UpdateAttachmentsRequest other) {
      if (other == null) {
        return;
      }
      // A zero in the other message counts as unset, so merging cannot reset a nonzero version
      // back to zero.
      if (other.ClientVersion != 0L) {
        ClientVersion = other.ClientVersion;
      }
      // Attachments are appended, not replaced, so merging the same message twice yields duplicate
      // entries.
      attachments_.Add(other.attachments_);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns zero at the end of the input or of the current length limit, which ends
      // the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not stored, so they are lost if the message is written
            // out again.
            input.SkipLastField();
            break;
          case 8: {
            ClientVersion = input.ReadInt64();
            break;
          }
          case 18: {
            // Each tag-18 record holds one length-delimited AttachmentProto, which is parsed and
            // appended; repeated records build up the list in input order.
            attachments_.AddEntriesFrom(input, _repeated_attachments_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// The reply to the request above, carrying the server's max version, a storage usage count and
  /// per-item results. It is encoded and merged by the same rules.
  /// </summary>
  public sealed class UpdateAttachmentsResponse : pb::IMessage<UpdateAttachmentsResponse> {
    private static readonly pb::MessageParser<UpdateAttachmentsResponse> _parser = new pb::MessageParser<UpdateAttachmentsResponse>(() => new UpdateAttachmentsResponse());
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<UpdateAttachmentsResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Position 3 in the same message list; it must track that list's order just as the request's
      // index 2 does.
      get { return global::Valvodex.Cloud.Ideapills.AttachmentReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public UpdateAttachmentsResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public UpdateAttachmentsResponse(UpdateAttachmentsResponse other) : this() {
      maxVersion_ = other.maxVersion_;
      storageUsage_ = other.storageUsage_;
      // Deep-copies the items list, while the two longs are copied by value.
      items_ = other.items_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public UpdateAttachmentsResponse Clone() {
      return new UpdateAttachmentsResponse(this);
    }

    /// <summary>Field number for the "max_version" field.</summary>
    public const int MaxVersionFieldNumber = 1;
    private long maxVersion_;

    /// <summary>Field number for the "storage_usage" field.</summary>
    public const int StorageUsageFieldNumber = 2;
    private long storageUsage_;

    /// <summary>Field number for the "items" field.</summary>
    public const int ItemsFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2, field 3 as a length-delimited message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Valvodex.Cloud.Ideapills.UpdateResponseItem> _repeated_items_codec = pb::FieldCodec.ForMessage(26, global::Valvodex.Cloud.Ideapills.UpdateResponseItem.Parser);
    private readonly pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.UpdateResponseItem> items_ = new pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.UpdateResponseItem>();

    [global::System.Diagnostics.DebuggerNonUserCode]
    public long MaxVersion {
      get { return maxVersion_; }
      set {
        maxVersion_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    public long StorageUsage {
      get { return storageUsage_; }
      set {
        storageUsage_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pbc::RepeatedField<global::Valvodex.Cloud.Ideapills.UpdateResponseItem> Items {
      get { return items_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as UpdateAttachmentsResponse);
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(UpdateAttachmentsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MaxVersion != other.MaxVersion) return false;
      if (StorageUsage != other.StorageUsage) return false;
      // Items are compared in order, element by element, after the two scalars match.
      if(!items_.Equals(other.items_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      if (MaxVersion != 0L) hash ^= MaxVersion.GetHashCode();
      // Zero values add nothing to the hash, which keeps it consistent with Equals for messages
      // whose fields are at their defaults.
      if (StorageUsage != 0L) hash ^= StorageUsage.GetHashCode();
      hash ^= items_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (MaxVersion != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(MaxVersion);
      }
      if (StorageUsage != 0L) {
        // Tag 16 is (2 << 3) | 0, field 2 as a varint.
        output.WriteRawTag(16);
        output.WriteInt64(StorageUsage);
      }
      items_.WriteTo(output, _repeated_items_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (MaxVersion != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MaxVersion);
      }
      if (StorageUsage != 0L) {
        // The tag costs one byte because field numbers up to 15 fit in a single tag byte.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StorageUsage);
      }
      size += items_.CalculateSize(_repeated_items_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(UpdateAttachmentsResponse other) {
      if (other == null) {
        return;
      }
      // As in the request merge, a zero from the other message is treated as unset and leaves the
      // current value as it is.
      if (other.MaxVersion != 0L) {
        MaxVersion = other.MaxVersion;
      }
      if (other.StorageUsage != 0L) {
        StorageUsage = other.StorageUsage;
      }
      // Items are appended after the existing ones, not merged by key.
      items_.Add(other.items_);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            MaxVersion = input.ReadInt64();
            break;
          }
          case 16: {
            // A later tag-16 record in the same input overwrites an earlier one, so the last value
            // read is kept.
            StorageUsage = input.ReadInt64();
            break;
          }
          case 26: {
            items_.AddEntriesFrom(input, _repeated_items_codec);
            break;
          }
        }
      }
    }
  }
}
