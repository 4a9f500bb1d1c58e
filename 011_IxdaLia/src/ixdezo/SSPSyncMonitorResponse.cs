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
  public sealed class SSPSyncMonitorResponse : pb::GeneratedMessage<SSPSyncMonitorResponse, SSPSyncMonitorResponse.Builder> {
    /// <summary>
    /// Only the Builder and the static default instance create messages.
    /// </summary>
    private SSPSyncMonitorResponse() { }
    /// <summary>
    /// Shared by every new Builder; builders copy it before changing anything.
    /// </summary>
    private static readonly SSPSyncMonitorResponse defaultInstance = new SSPSyncMonitorResponse().MakeReadOnly();
    /// <summary>
    /// Single entry: "type" maps to wire tag 8 (field 1 &lt;&lt; 3, varint). Add new names in
    /// ordinal order, keeping _fieldTags parallel, since MergeFrom binary-searches this array.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "type" };
    private static readonly uint[] _fieldTags = new uint[] { 8 };
    public static SSPSyncMonitorResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPSyncMonitorResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPSyncMonitorResponse ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPSyncMonitorResponse__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPSyncMonitorResponse, SSPSyncMonitorResponse.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPSyncMonitorResponse__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// Type reads SYNC_MONITOR_REQUEST while unset. Only hasType decides whether it is written.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.SYNC_MONITOR_REQUEST;
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    /// <summary>
    /// No field is required, so building and parsing never fail on an absent field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes type, then unknown fields, in the same order CalculateSize adds them.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalculateSize();
      string[] field_names = _fieldNames;
      if (hasType) {
        // Index 0 is "type", the only entry in _fieldNames.
        output.WriteEnum(1, field_names[0], (int) Type, Type);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks an uncomputed size. The value is kept for good because a built message is not
    /// changed again.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalculateSize();
      }
    }
    
    /// <summary>
    /// Example: type set to a value below 128 costs 2 bytes, one for the tag and one for the value.
    /// An unset type costs 0, and unknown fields add their own size.
    /// </summary>
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPSyncMonitorResponse ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPSyncMonitorResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPSyncMonitorResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPSyncMonitorResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPSyncMonitorResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPSyncMonitorResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPSyncMonitorResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPSyncMonitorResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPSyncMonitorResponse ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPSyncMonitorResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Nothing repeated to freeze; returns this so the default instance can be built in one
    /// expression.
    /// </summary>
    private SSPSyncMonitorResponse MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPSyncMonitorResponse prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPSyncMonitorResponse, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPSyncMonitorResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPSyncMonitorResponse result;
      
      /// <summary>
      /// The flag is cleared before MergeFrom because MergeFrom calls back into PrepareBuilder;
      /// otherwise it would recurse.
      /// </summary>
      private SSPSyncMonitorResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPSyncMonitorResponse original = result;
          result = new SSPSyncMonitorResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPSyncMonitorResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result may be shared; a mutable one must be copied so the two builders stay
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
        get { return global::ixdezo.SSPSyncMonitorResponse.Descriptor; }
      }
      
      public override SSPSyncMonitorResponse DefaultInstanceForType {
        get { return global::ixdezo.SSPSyncMonitorResponse.DefaultInstance; }
      }
      
      /// <summary>
      /// After this the builder copies before editing, so the returned message never changes.
      /// </summary>
      public override SSPSyncMonitorResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPSyncMonitorResponse) {
          return MergeFrom((SSPSyncMonitorResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPSyncMonitorResponse other) {
        // The default instance adds nothing, so no copy is made.
        if (other == global::ixdezo.SSPSyncMonitorResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        // Unknown fields from other are added to those already held.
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
          // Input naming fields instead of numbering them is mapped through the sorted tables.
          // Unknown names are kept as unknown fields.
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
              // Ends this message when it sits inside an enclosing group, storing unknown fields
              // first.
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
              // An undefined enum number leaves type unchanged and is kept as unknown field 1, so
              // it is written back out.
              if(input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
          }
        }
        
        // Replaces the unknown fields only when any were read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasType {
        get { return result.hasType; }
      }
      public global::ixdezo.SSPRequestType Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        // Restores the declared default so Type reads as it did before being set.
        result.type_ = global::ixdezo.SSPRequestType.SYNC_MONITOR_REQUEST;
        return this;
      }
      
    }
    /// <summary>
    /// Forces IxdeZoProtocol's static setup, which fills the descriptor fields read above.
    /// </summary>
    static SSPSyncMonitorResponse() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
