/*
 * Defines an immutable protocol buffer message that holds two optional fields, a request-type enum
 * (field 1) and a success flag (field 2), together with a Builder that creates and edits it.
 * Parsing always goes through a new Builder: ParseFrom merges the input into it and then calls
 * BuildParsed. Serialization writes only the fields whose has-flag is set, followed by any
 * preserved unknown fields. The Builder works copy-on-write. It shares the default or a prototype
 * message until the first change, copies it at that point, and stops mutating that copy once it
 * has been built.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPClearClipboardResponse : pb::GeneratedMessage<SSPClearClipboardResponse, SSPClearClipboardResponse.Builder> {
    /// <summary>
    /// Shared empty message, with both has-flags false and the enum at its field default. Builders
    /// start from it and Clear returns to it, so it must never be mutated. PrepareBuilder copies it
    /// before any write.
    /// </summary>
    private static readonly SSPClearClipboardResponse defaultInstance = new SSPClearClipboardResponse().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order ("Succeed" before "Type") because the parser runs Array.BinarySearch
    /// on it with an ordinal comparer. WriteTo also indexes it by this sorted position, not by
    /// field number.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "Succeed", "Type" };
    /// <summary>
    /// Wire tags aligned by index with _fieldNames: field 2 with varint type gives 2&lt;&lt;3|0 =
    /// 16 for Succeed, and field 1 gives 1&lt;&lt;3|0 = 8 for Type.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 16, 8 };

    private SSPClearClipboardResponse() { }

    public static SSPClearClipboardResponse DefaultInstance {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return defaultInstance; }
    }

    public override SSPClearClipboardResponse DefaultInstanceForType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DefaultInstance; }
    }

    protected override SSPClearClipboardResponse ThisMessage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return this; }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static SSPClearClipboardResponse() {
      // Touching the file descriptor forces IxdeZoProtocol's static setup to run. The
      // Descriptor and accessor table below read fields that this setup fills in.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
    
    public static pbd::MessageDescriptor Descriptor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPClearClipboardResponse__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPClearClipboardResponse, SSPClearClipboardResponse.Builder> InternalFieldAccessors {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPClearClipboardResponse__FieldAccessorTable; }
    }

    #region 属性
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// Holds this field default even when hasType is false. HasType, not this value, decides
    /// whether the field is written or merged.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.CLEAR_CLIPBOARD_REQUEST;
    public bool HasType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return type_; }
    }

    public const int SucceedFieldNumber = 2;
    private bool hasSucceed;
    /// <summary>
    /// Stays false when unset. Only hasSucceed tells an explicit false apart from an absent field.
    /// </summary>
    private bool succeed_;
    public bool HasSucceed {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasSucceed; }
    }
    public bool Succeed {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return succeed_; }
    }
    #endregion
    #region 序列化
    public override bool IsInitialized {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        // Neither field is required, so every instance, including a partially set one, counts as
        // initialized.
        return true;
      }
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here computes the size and caches it in memoizedSerializedSize
      // before any bytes are written.
      int size = SerializedSize;
      string[] field_names = _fieldNames;
      if (hasType) {
        // The name comes from sorted index 1 ("Type"). The enum is passed both as its int wire
        // value and as the enum itself.
        output.WriteEnum(1, field_names[1], (int) Type, Type);
      }
      if (hasSucceed) {
        output.WriteBool(2, field_names[0], Succeed);
      }
      // Unknown fields collected while parsing are written back after the known ones, so data this
      // type does not model survives a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. Any other value is the cached byte
    /// count from CalculateSize.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalculateSize();
      }
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private int CalculateSize() {
      // The cache is checked again because CalculateSize can be reached on its own path as well as
      // through SerializedSize.
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        // Example: with an enum value below 128, this adds 1 tag byte plus 1 varint byte, which is
        // 2. Adding the bool's 2 bytes gives 4 in total before unknown fields.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasSucceed) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, Succeed);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    #endregion
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPClearClipboardResponse ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload follows the same path: a fresh Builder merges the input, then
      // BuildParsed returns the finished message.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPClearClipboardResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPClearClipboardResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPClearClipboardResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPClearClipboardResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPClearClipboardResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPClearClipboardResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first and then only that many bytes, so several messages can be read
      // one after another from the same stream.
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPClearClipboardResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPClearClipboardResponse ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPClearClipboardResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPClearClipboardResponse MakeReadOnly() {
      return this;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder(SSPClearClipboardResponse prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPClearClipboardResponse, Builder> {
      /// <summary>
      /// When true, result may be shared (the default, a prototype, or an already built message)
      /// and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPClearClipboardResponse result;

      protected override Builder ThisBuilder {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return this; }
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder() {
        // Starting from the shared default costs no allocation. A new instance is created only
        // when a field is first set or merged.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Builder(SSPClearClipboardResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private SSPClearClipboardResponse PrepareBuilder() {
        // Copy-on-write: a fresh instance replaces the shared one, and the flag is cleared before
        // MergeFrom(original). As a result, MergeFrom's own PrepareBuilder call sees a writable
        // result and does not copy a second time.
        if (resultIsReadOnly) {
          SSPClearClipboardResponse original = result;
          result = new SSPClearClipboardResponse();
          resultIsReadOnly = false;
          // Copies only the fields set on the original plus its unknown fields. If the original is
          // the default instance, MergeFrom returns at once and the fresh instance stays empty.
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsInitialized; }
      }
      
      protected override SSPClearClipboardResponse MessageBeingBuilt {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder(); }
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clear() {
        // Points back at the shared default rather than clearing fields in place, because result
        // may be a message already handed out by BuildPartial.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clone() {
        if (resultIsReadOnly) {
          // A read-only result is immutable, so both builders can share it. Each will copy it
          // separately on its first write.
          return new Builder(result);
        } else {
          // A writable result is copied into a new Builder so the two builders never mutate the
          // same instance.
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPClearClipboardResponse.Descriptor; }
      }
      
      public override SSPClearClipboardResponse DefaultInstanceForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPClearClipboardResponse.DefaultInstance; }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override SSPClearClipboardResponse BuildPartial() {
        // Calling this again without changes returns the same instance. Result is already
        // read-only, so no further copy is made.
        if (resultIsReadOnly) {
          return result;
        }
        // Setting the flag before returning makes any later setter on this Builder copy first, so
        // the returned message stays unchanged.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPClearClipboardResponse) {
          // Same-type messages take the typed path below. Any other IMessage goes through the base
          // class's general merge.
          return MergeFrom((SSPClearClipboardResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(SSPClearClipboardResponse other) {
        // Merging the empty default would change nothing, so the method returns before
        // PrepareBuilder can trigger a copy.
        if (other == global::ixdezo.SSPClearClipboardResponse.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set on other overwrite this builder's values. Unset fields leave current
        // values in place, so merging never clears anything.
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasSucceed) {
          Succeed = other.Succeed;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily, seeded from the existing unknown fields. Input that contains only known
        // fields therefore allocates nothing here.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from a name-keyed input format. The name is mapped
          // to its wire tag through the sorted _fieldNames, so that input is handled by the same
          // switch cases as binary input.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_fieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognized name is kept in the unknown-field set rather than dropped, and the
              // loop moves on to the next tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name cannot be mapped to any field and is rejected as malformed
              // input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message's data while it is nested as a group. Unknown
              // fields gathered so far are saved before the early return.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // When the number read matches a defined enum member, it is stored and hasType is
              // set. Otherwise type_ and hasType are left as they were.
              if(input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // An enum number this build does not know is kept as a raw varint under field 1,
                // so re-serializing the message still emits it.
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16: {
              // The has-flag takes the read result, so a read that does not succeed leaves
              // hasSucceed false.
              result.hasSucceed = input.ReadBool(ref result.succeed_);
              break;
            }
          }
        }
        
        // The unknown-field set is built once at the end of input instead of after every unknown
        // field.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      #region 属性
      public bool HasType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasType; }
      }
      public global::ixdezo.SSPRequestType Type {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Type; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetType(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        // Must run before the writes below so that a shared or already built message is never
        // changed.
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearType() {
        PrepareBuilder();
        // The flag is cleared and the value reset to the same default used at construction.
        // WriteTo then omits the field, and the builder reads back exactly as a fresh one would.
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.CLEAR_CLIPBOARD_REQUEST;
        return this;
      }

      public bool HasSucceed {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasSucceed; }
      }
      public bool Succeed {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Succeed; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetSucceed(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetSucceed(bool value) {
        // Copies the shared message first if needed, then marks the field present. This way an
        // explicit false is serialized and merged, not treated as absent.
        PrepareBuilder();
        result.hasSucceed = true;
        result.succeed_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearSucceed() {
        PrepareBuilder();
        // Resets both the flag and the value, so the field is left out of serialization and
        // MergeFrom into another builder does not copy it.
        result.hasSucceed = false;
        result.succeed_ = false;
        return this;
      }
      #endregion
    }
  }
  #endregion
}

#endregion Designer generated code
