#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  /// <summary>
  /// Written from its callers: the schema that IxdeZoProtocol embeds does not parse, so it
  /// could not give the fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPDataRange : pb::GeneratedMessage<SSPDataRange, SSPDataRange.Builder> {
    private SSPDataRange() { }
    private static readonly SSPDataRange defaultInstance = new SSPDataRange().MakeReadOnly();
    /// <summary>
    /// Ordinal order ("length" before "offset") for the binary search in MergeFrom. WriteTo indexes
    /// into it by position.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "length", "offset" };
    /// <summary>
    /// Parallel to _fieldNames. 16 is field 2 as a varint ((2 &lt;&lt; 3) | 0), and 8 is field 1
    /// ((1 &lt;&lt; 3) | 0).
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 16, 8 };
    public static SSPDataRange DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPDataRange DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPDataRange ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPDataRange__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPDataRange, SSPDataRange.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPDataRange__FieldAccessorTable; }
    }
    
    public const int OffsetFieldNumber = 1;
    private bool hasOffset;
    /// <summary>
    /// Zero when absent. HasOffset tells an absent offset apart from a sent zero.
    /// </summary>
    private ulong offset_;
    public bool HasOffset {
      get { return hasOffset; }
    }
    /// <summary>
    /// ulong is not a CLS type, hence the attribute on every ulong member.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public ulong Offset {
      get { return offset_; }
    }
    
    public const int LengthFieldNumber = 2;
    private bool hasLength;
    private ulong length_;
    public bool HasLength {
      get { return hasLength; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Length {
      get { return length_; }
    }
    
    /// <summary>
    /// Both fields are optional, so any instance is complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalculateSize();
      string[] field_names = _fieldNames;
      if (hasOffset) {
        // Varint encoding: an offset of 300 takes one tag byte and two value bytes (0xAC 0x02).
        // Values of 2^63 and up take ten.
        output.WriteUInt64(1, field_names[1], Offset);
      }
      if (hasLength) {
        output.WriteUInt64(2, field_names[0], Length);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks not computed. The cache stays valid because built messages are not changed; the
    /// builder copies them before its next change.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalculateSize();
      }
    }
    
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasOffset) {
        // Each field is tag plus varint bytes. Offset 300 and length 5 give (1 + 2) + (1 + 1) = 5
        // bytes.
        size += pb::CodedOutputStream.ComputeUInt64Size(1, Offset);
      }
      if (hasLength) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, Length);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPDataRange ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPDataRange ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPDataRange ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPDataRange ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPDataRange ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPDataRange ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPDataRange ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPDataRange ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPDataRange ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPDataRange ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns itself unchanged. The builder flag tracks read-only state.
    /// </summary>
    private SSPDataRange MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPDataRange prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPDataRange, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPDataRange cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPDataRange result;
      
      /// <summary>
      /// Copy on write: the default instance and built messages are never modified. The first
      /// change after construction, Clear or BuildPartial moves the fields into a new instance.
      /// </summary>
      private SSPDataRange PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPDataRange original = result;
          result = new SSPDataRange();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPDataRange MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result may be shared. A mutable one is copied so the two builders stay
      /// independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPDataRange.Descriptor; }
      }
      
      public override SSPDataRange DefaultInstanceForType {
        get { return global::ixdezo.SSPDataRange.DefaultInstance; }
      }
      
      /// <summary>
      /// Sets the flag instead of copying, so the next change copies and the returned message stays
      /// fixed.
      /// </summary>
      public override SSPDataRange BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPDataRange) {
          return MergeFrom((SSPDataRange) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPDataRange other) {
        // Reference check: merging the empty default changes nothing and skips the copy.
        if (other == global::ixdezo.SSPDataRange.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite. Unset ones keep this builder's values.
        if (other.HasOffset) {
          Offset = other.Offset;
        }
        if (other.HasLength) {
          Length = other.Length;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name is mapped to its tag by name. Unknown names go to the unknown
          // fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_fieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name is not a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group.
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
              // The read result becomes the presence flag. A later occurrence of field 1
              // overwrites an earlier one.
              result.hasOffset = input.ReadUInt64(ref result.offset_);
              break;
            }
            case 16: {
              result.hasLength = input.ReadUInt64(ref result.length_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasOffset {
        get { return result.hasOffset; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Offset {
        get { return result.Offset; }
        set { SetOffset(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetOffset(ulong value) {
        PrepareBuilder();
        result.hasOffset = true;
        result.offset_ = value;
        return this;
      }
      public Builder ClearOffset() {
        PrepareBuilder();
        result.hasOffset = false;
        // Back to the absent state: zero, with HasOffset false.
        result.offset_ = 0UL;
        return this;
      }
      
      public bool HasLength {
        get { return result.hasLength; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Length {
        get { return result.Length; }
        set { SetLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLength(ulong value) {
        PrepareBuilder();
        result.hasLength = true;
        result.length_ = value;
        return this;
      }
      public Builder ClearLength() {
        PrepareBuilder();
        result.hasLength = false;
        result.length_ = 0UL;
        return this;
      }
      
    }
    /// <summary>
    /// Touching IxdeZoProtocol.Descriptor runs that class's static setup, whose fields Descriptor
    /// and InternalFieldAccessors read. The comparison result is unused.
    /// </summary>
    static SSPDataRange() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
