/*
 * Holds a two-field protocol buffer message, an SSPRequestType value under field number 1 and a
 * boolean Succeed under field number 2, each with its own presence flag, and converts it to and
 * from the wire format. Messages are filled in through the nested Builder, which shares a
 * read-only message until the first change and then works on a private copy, so the shared default
 * and already built messages are not altered by later builder calls. Parsing runs ParseFrom, then
 * CreateBuilder, then Builder.MergeFrom over the input, then BuildParsed. Writing runs WriteTo,
 * which emits only fields whose flag is set, followed by any unknown fields kept from parsing.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace ixdezo {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPPostClipboardResponse : pb::GeneratedMessage<SSPPostClipboardResponse, SSPPostClipboardResponse.Builder> {
    /// <summary>
    /// Private, so within this class instances come only from defaultInstance and from
    /// PrepareBuilder.
    /// </summary>
    private SSPPostClipboardResponse() { }
    /// <summary>
    /// Shared empty message with both presence flags false; new builders and Clear start from it,
    /// and MergeFrom treats a reference to it as having nothing to merge.
    /// </summary>
    private static readonly SSPPostClipboardResponse defaultInstance = new SSPPostClipboardResponse().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally ("succeed" before "type") because MergeFrom binary-searches this array;
    /// entry i pairs with entry i of the tags array, so a new field must keep both arrays sorted by
    /// name and aligned.
    /// </summary>
    private static readonly string[] _ixdeZoProtocolFieldNames = new string[] { "succeed", "type" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, with wire type 0 (varint) in the low
    /// bits: field 1 gives 1&lt;&lt;3 = 8 and field 2 gives 2&lt;&lt;3 = 16, matching the case
    /// labels in Builder.MergeFrom.
    /// </summary>
    private static readonly uint[] _ixdeZoProtocolFieldTags = new uint[] { 16, 8 };
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPPostClipboardResponse DefaultInstance {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override SSPPostClipboardResponse DefaultInstanceForType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DefaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    protected override SSPPostClipboardResponse ThisMessage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return this; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbd::MessageDescriptor Descriptor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPPostClipboardResponse__Descriptor; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    protected override pb::FieldAccess.FieldAccessorTable<SSPPostClipboardResponse, SSPPostClipboardResponse.Builder> InternalFieldAccessors {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPPostClipboardResponse__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// When hasType is false, Type still returns this default, so only HasType tells an absent
    /// field from one explicitly set to POST_CLIPBOARD_REQUEST.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.POST_CLIPBOARD_REQUEST;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasType; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::ixdezo.SSPRequestType Type {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return type_; }
    }
    
    public const int SucceedFieldNumber = 2;
    private bool hasSucceed;
    /// <summary>
    /// Reads as false when absent; HasSucceed separates "absent" from "sent as false".
    /// </summary>
    private bool succeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasSucceed {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasSucceed; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Succeed {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return succeed_; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool IsInitialized {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        // No field is required, so any combination of set fields, including none, counts as
        // complete.
        return true;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _ixdeZoProtocolFieldNames;
      // Fields are written in field-number order, and only when their presence flag is set.
      if (hasType) {
        // field_names[1] is "type" because the index follows the name-sorted array, not the field
        // number.
        output.WriteEnum(1, field_names[1], (int) Type, Type);
      }
      if (hasSucceed) {
        output.WriteBool(2, field_names[0], Succeed);
      }
      // Unknown fields come last, so values kept during parsing, such as unrecognised enum
      // numbers, are written back out.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks "not yet computed"; CalculateSize stores the first result here and later reads
    /// return it.
    /// </summary>
    private int memoizedSerializedSize = -1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalculateSize();
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      // Repeats the cache check so a direct call also avoids recomputing.
      if (size != -1) return size;
      
      // Example with no unknown fields: only Succeed set gives 1 tag byte (16) plus 1 value byte =
      // 2; adding a Type whose number is below 128 adds 1 tag byte and 1 varint byte, for 4.
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasSucceed) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, Succeed);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public static SSPPostClipboardResponse ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload starts a fresh builder, merges the input, and casts the result
      // back to Builder to reach BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public static SSPPostClipboardResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public static SSPPostClipboardResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public static SSPPostClipboardResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public static SSPPostClipboardResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public static SSPPostClipboardResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public static SSPPostClipboardResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix and then only that many bytes, so several messages written in
      // sequence can be read one after another from the same stream.
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public static SSPPostClipboardResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public static SSPPostClipboardResponse ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public static SSPPostClipboardResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private SSPPostClipboardResponse MakeReadOnly() {
      // Returns the same instance; read-only state is tracked by the builder's resultIsReadOnly
      // flag, not by the message.
      return this;
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static Builder CreateBuilder(SSPPostClipboardResponse prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPPostClipboardResponse, Builder> {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      protected override Builder ThisBuilder {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return this; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder() {
        // Starts on the shared default, marked read-only so the first setter copies instead of
        // changing it.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Builder(SSPPostClipboardResponse cloneFrom) {
        // Shares the prototype without copying; PrepareBuilder copies it only if a change follows.
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPPostClipboardResponse result;
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private SSPPostClipboardResponse PrepareBuilder() {
        // First change after sharing: move the shared message aside, allocate a new one, clear the
        // flag, then merge the old values in.
        if (resultIsReadOnly) {
          SSPPostClipboardResponse original = result;
          result = new SSPPostClipboardResponse();
          resultIsReadOnly = false;
          // The flag is already false here, so the nested PrepareBuilder call inside MergeFrom
          // returns at once instead of recursing; merging the default instance returns early and
          // leaves the new message empty.
          MergeFrom(original);
        }
        return result;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool IsInitialized {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsInitialized; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      protected override SSPPostClipboardResponse MessageBeingBuilt {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder(); }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clear() {
        // Only repoints result; the previous copy, if already built, is left as it was.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clone() {
        // A shared message can be shared again; a private copy is duplicated by merging into a
        // fresh builder, so the two builders never write to the same message.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override pbd::MessageDescriptor DescriptorForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPPostClipboardResponse.Descriptor; }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override SSPPostClipboardResponse DefaultInstanceForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPPostClipboardResponse.DefaultInstance; }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override SSPPostClipboardResponse BuildPartial() {
        // Already read-only means nothing was changed since the last build or since sharing, so
        // the same instance is handed out.
        if (resultIsReadOnly) {
          return result;
        }
        // Setting the flag before returning makes the next setter copy again, so the returned
        // message keeps its values.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::IMessage other) {
        // Same concrete type takes the typed field-by-field merge; any other message is passed to
        // the base class.
        if (other is SSPPostClipboardResponse) {
          return MergeFrom((SSPPostClipboardResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(SSPPostClipboardResponse other) {
        // Reference comparison: the default holds no fields, so returning early also avoids
        // copying a shared result.
        if (other == global::ixdezo.SSPPostClipboardResponse.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite; example: this builder has Succeed = true and
        // other has only Type set, so the result keeps Succeed = true and takes other's Type.
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasSucceed) {
          Succeed = other.Succeed;
        }
        // Unknown fields from both sides are combined rather than replaced.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Uses the empty registry, so no extensions are recognised.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Done before the loop because the cases below write result's fields directly.
        PrepareBuilder();
        // Created only when an unknown field appears, seeded with the existing unknown fields so
        // earlier ones are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, which ends the loop.
        while (input.ReadTag(out tag, out field_name)) {
          // Input keyed by field name arrives with tag 0 and a name; the binary search maps
          // "succeed" to 16 and "type" to 8 so the switch below handles both forms alike.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_ixdeZoProtocolFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _ixdeZoProtocolFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognised name is stored as an unknown field, and continue skips the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name cannot be a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; unknown fields
              // gathered so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as unknown; example: field 1 with wire type 1 gives tag 9,
              // not 8, so it lands here instead of being read as Type.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // A recognised enum value is stored and flagged; a repeated tag 8 overwrites the
              // earlier value.
              if(input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // An unrecognised number leaves Type and HasType unchanged but is kept as varint
                // field 1 among the unknown fields, so WriteTo emits it again.
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16: {
              // The flag takes ReadBool's return value, replacing any earlier setting; a repeated
              // tag 16 keeps the last value read.
              result.hasSucceed = input.ReadBool(ref result.succeed_);
              break;
            }
          }
        }
        
        // Stored only if an unknown field was seen, so a clean parse leaves UnknownFields as it
        // was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool HasType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasType; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::ixdezo.SSPRequestType Type {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Type; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetType(value); }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        PrepareBuilder();
        // The flag is set even when value equals the default, so WriteTo still emits it.
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        // Resets to the same default the message field starts with and drops presence, so WriteTo
        // omits the field.
        result.type_ = global::ixdezo.SSPRequestType.POST_CLIPBOARD_REQUEST;
        return this;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool HasSucceed {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasSucceed; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Succeed {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Succeed; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetSucceed(value); }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetSucceed(bool value) {
        PrepareBuilder();
        // Setting false still marks the field present, so tag 16 is written with value 0.
        result.hasSucceed = true;
        result.succeed_ = value;
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearSucceed() {
        PrepareBuilder();
        // Afterwards Succeed reads false and HasSucceed is false, matching a message that never
        // carried the field.
        result.hasSucceed = false;
        result.succeed_ = false;
        return this;
      }
    }
    static SSPPostClipboardResponse() {
      // The comparison result is discarded; reading IxdeZoProtocol.Descriptor forces that type's
      // static setup to run before this message's Descriptor and accessor table are read.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
  #endregion
  
}
