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
  public sealed class SSPClipboard : pb::GeneratedMessage<SSPClipboard, SSPClipboard.Builder> {
    private SSPClipboard() { }
    private static readonly SSPClipboard defaultInstance = new SSPClipboard().MakeReadOnly();
    /// <summary>
    /// Ordinal order, which the name lookup's BinarySearch needs. Tag 10 is field 1 with wire type
    /// 2 (1 &lt;&lt; 3 | 2), length-delimited bytes. Tag 16 is field 2 with wire type 0 (2 &lt;&lt;
    /// 3 | 0), a varint.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "content", "mstimestamp" };
    private static readonly uint[] _fieldTags = new uint[] { 10, 16 };
    public static SSPClipboard DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPClipboard DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPClipboard ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPClipboard__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPClipboard, SSPClipboard.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPClipboard__FieldAccessorTable; }
    }
    
    public const int ContentFieldNumber = 1;
    private bool hasContent;
    /// <summary>
    /// Starts as ByteString.Empty, so Content is never null even while HasContent is false.
    /// </summary>
    private pb::ByteString content_ = pb::ByteString.Empty;
    public bool HasContent {
      get { return hasContent; }
    }
    public pb::ByteString Content {
      get { return content_; }
    }
    
    public const int MstimestampFieldNumber = 2;
    private bool hasMstimestamp;
    /// <summary>
    /// Written as a plain int64 varint, so a negative value takes ten bytes. Example:
    /// ComputeInt64Size(2, -1) is 1 tag byte + 10 = 11, while 1000 takes 1 + 2 = 3.
    /// </summary>
    private long mstimestamp_;
    public bool HasMstimestamp {
      get { return hasMstimestamp; }
    }
    public long Mstimestamp {
      get { return mstimestamp_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalculateSize();
      string[] field_names = _fieldNames;
      if (hasContent) {
        output.WriteBytes(1, field_names[0], Content);
      }
      if (hasMstimestamp) {
        output.WriteInt64(2, field_names[1], Mstimestamp);
      }
      UnknownFields.WriteTo(output);
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalculateSize();
      }
    }
    
    /// <summary>
    /// Computed once and cached, since -1 marks "not yet". The cache stays valid because a built
    /// message is copied before any builder change.
    /// </summary>
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasContent) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Content);
      }
      if (hasMstimestamp) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, Mstimestamp);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPClipboard ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPClipboard ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPClipboard ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPClipboard ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPClipboard ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPClipboard ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPClipboard ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPClipboard ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPClipboard ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPClipboard ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Nothing to freeze: this message holds no list, so marking it read-only only happens in the
    /// builder.
    /// </summary>
    private SSPClipboard MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPClipboard prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPClipboard, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPClipboard cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPClipboard result;
      
      /// <summary>
      /// Copy on write: resultIsReadOnly is cleared before MergeFrom, because MergeFrom calls
      /// PrepareBuilder and would otherwise copy again.
      /// </summary>
      private SSPClipboard PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPClipboard original = result;
          result = new SSPClipboard();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPClipboard MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPClipboard.Descriptor; }
      }
      
      public override SSPClipboard DefaultInstanceForType {
        get { return global::ixdezo.SSPClipboard.DefaultInstance; }
      }
      
      /// <summary>
      /// Marking the result shared makes later builder changes work on a copy, not on the returned
      /// message.
      /// </summary>
      public override SSPClipboard BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPClipboard) {
          return MergeFrom((SSPClipboard) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only fields set in other overwrite. A field unset in other keeps the builder's value, and
      /// unknown fields are added to the existing ones.
      /// </summary>
      public override Builder MergeFrom(SSPClipboard other) {
        if (other == global::ixdezo.SSPClipboard.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasContent) {
          Content = other.Content;
        }
        if (other.HasMstimestamp) {
          Mstimestamp = other.Mstimestamp;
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
          // Named input arrives with tag 0. The name is mapped to its tag, or sent to the unknown
          // fields if it matches none.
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group, leaving the rest
              // of the stream to the caller.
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
            case 10: {
              // A repeated occurrence overwrites the earlier one, so the last value read wins.
              // hasContent follows the read's result.
              result.hasContent = input.ReadBytes(ref result.content_);
              break;
            }
            case 16: {
              // Same rule as for content: the last occurrence wins.
              result.hasMstimestamp = input.ReadInt64(ref result.mstimestamp_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasContent {
        get { return result.hasContent; }
      }
      public pb::ByteString Content {
        get { return result.Content; }
        set { SetContent(value); }
      }
      public Builder SetContent(pb::ByteString value) {
        // Null is rejected before PrepareBuilder, so a failed call neither changes the builder nor
        // copies a shared result.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasContent = true;
        result.content_ = value;
        return this;
      }
      public Builder ClearContent() {
        PrepareBuilder();
        result.hasContent = false;
        // Resets to the same default as the field initialiser, so a cleared field reads like one
        // never set.
        result.content_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasMstimestamp {
        get { return result.hasMstimestamp; }
      }
      public long Mstimestamp {
        get { return result.Mstimestamp; }
        set { SetMstimestamp(value); }
      }
      public Builder SetMstimestamp(long value) {
        PrepareBuilder();
        result.hasMstimestamp = true;
        result.mstimestamp_ = value;
        return this;
      }
      public Builder ClearMstimestamp() {
        PrepareBuilder();
        result.hasMstimestamp = false;
        // 0L matches the initial value of mstimestamp_.
        result.mstimestamp_ = 0L;
        return this;
      }
      
    }
    /// <summary>
    /// Reading IxdeZoProtocol.Descriptor forces that class's static setup before this type's
    /// Descriptor or accessors are used.
    /// </summary>
    static SSPClipboard() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
