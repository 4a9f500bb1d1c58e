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
  public sealed class SSPGetDirFilesRequest : pb::GeneratedMessage<SSPGetDirFilesRequest, SSPGetDirFilesRequest.Builder> {
    /// <summary>
    /// The constructor is private, so instances come only from DefaultInstance, the parser or a
    /// Builder, and every field starts unset.
    /// </summary>
    private SSPGetDirFilesRequest() { }
    /// <summary>
    /// This shared default has no field set. Builders start from it, and MergeFrom returns early
    /// when handed this exact instance.
    /// </summary>
    private static readonly SSPGetDirFilesRequest defaultInstance = new SSPGetDirFilesRequest().MakeReadOnly();
    /// <summary>
    /// The names stay in ordinal sort order because MergeFrom finds them with Array.BinarySearch. A
    /// name added out of order breaks that lookup.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "dir", "maxdepth", "type" };
    /// <summary>
    /// Each tag sits at the same index as its name and is the field number shifted left three bits
    /// plus the wire type: dir is 2&lt;&lt;3|2 = 18, maxdepth 3&lt;&lt;3|0 = 24, type 1&lt;&lt;3|0
    /// = 8.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 18, 24, 8 };
    public static SSPGetDirFilesRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPGetDirFilesRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPGetDirFilesRequest ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetDirFilesRequest__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPGetDirFilesRequest, SSPGetDirFilesRequest.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetDirFilesRequest__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// The default is this message's own request kind, so Type reads GET_DIR_FILES_REQUEST even
    /// when HasType is false. It is still written only when set.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_DIR_FILES_REQUEST;
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public const int DirFieldNumber = 2;
    private bool hasDir;
    private global::ixdezo.SSPFile dir_;
    public bool HasDir {
      get { return hasDir; }
    }
    public global::ixdezo.SSPFile Dir {
      // This never returns null. An unset or cleared dir reads as SSPFile.DefaultInstance, so
      // check HasDir to tell an absent dir from an empty one.
      get { return dir_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }
    
    public const int MaxdepthFieldNumber = 3;
    private bool hasMaxdepth;
    private uint maxdepth_;
    /// <summary>
    /// HasMaxdepth tells an unset depth from an explicit 0.
    /// </summary>
    public bool HasMaxdepth {
      get { return hasMaxdepth; }
    }
    [global::System.CLSCompliant(false)]
    public uint Maxdepth {
      get { return maxdepth_; }
    }
    
    /// <summary>
    /// This is always true. No field is required and the nested dir is not checked, so parsing
    /// never fails for a missing field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // This fills memoizedSerializedSize before writing, so a later SerializedSize read does not
      // recount.
      CalculateSize();
      string[] field_names = _fieldNames;
      if (hasType) {
        // field_names is in sorted order, so "type" is at index 2 rather than at its field number.
        // Fields are still written in field-number order 1, 2, 3, followed by unknown fields.
        output.WriteEnum(1, field_names[2], (int) Type, Type);
      }
      if (hasDir) {
        output.WriteMessage(2, field_names[0], Dir);
      }
      if (hasMaxdepth) {
        output.WriteUInt32(3, field_names[1], Maxdepth);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means the size is not yet computed, and a real size is never negative. The cache relies
    /// on a built message not changing, since builders write only to their own copy.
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
      if (hasType) {
        // An enum value below 128 costs 2 bytes: the tag byte 8 and one varint byte.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasDir) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Dir);
      }
      if (hasMaxdepth) {
        // For example, a depth of 300 costs 3 bytes: the tag byte 24 and a two-byte varint.
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Maxdepth);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPGetDirFilesRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPGetDirFilesRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPGetDirFilesRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPGetDirFilesRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPGetDirFilesRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPGetDirFilesRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// This reads a varint length prefix first, so several messages can follow one another in one
    /// stream.
    /// </summary>
    public static SSPGetDirFilesRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPGetDirFilesRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPGetDirFilesRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPGetDirFilesRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// This returns the same instance and freezes nothing. Built messages stay unchanged only
    /// because builders copy before they write.
    /// </summary>
    private SSPGetDirFilesRequest MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPGetDirFilesRequest prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPGetDirFilesRequest, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPGetDirFilesRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPGetDirFilesRequest result;
      
      /// <summary>
      /// This is copy-on-write. While result may be shared with callers or with the default, a
      /// fresh instance filled from it replaces it before any field is written.
      /// </summary>
      private SSPGetDirFilesRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPGetDirFilesRequest original = result;
          result = new SSPGetDirFilesRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPGetDirFilesRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        // A shared result can be handed on as is. A private one is copied so the two builders
        // never write into the same message.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPGetDirFilesRequest.Descriptor; }
      }
      
      public override SSPGetDirFilesRequest DefaultInstanceForType {
        get { return global::ixdezo.SSPGetDirFilesRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// This marks result as shared again, so the next setter copies it instead of changing the
      /// message just returned.
      /// </summary>
      public override SSPGetDirFilesRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPGetDirFilesRequest) {
          return MergeFrom((SSPGetDirFilesRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPGetDirFilesRequest other) {
        // This is an identity check only. A distinct message with no fields set still takes the
        // full path.
        if (other == global::ixdezo.SSPGetDirFilesRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasDir) {
          // Dir merges field by field into any dir already present, while Type and Maxdepth are
          // overwritten.
          MergeDir(other.Dir);
        }
        if (other.HasMaxdepth) {
          Maxdepth = other.Maxdepth;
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
          // A zero tag that comes with a name is from input that carries field names. The name is
          // mapped to its binary tag, and an unknown name goes to the unknown-field set.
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
              // A zero tag without a name is not a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group, so pending unknown
              // fields are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created only when first needed, and it starts from
              // the fields already held.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // A number outside SSPRequestType leaves Type and HasType as they were. It is kept
              // as an unknown varint under field 1, so re-serializing keeps it.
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
            case 18: {
              global::ixdezo.SSPFile.Builder subBuilder = global::ixdezo.SSPFile.CreateBuilder();
              // A repeated dir field merges into the one read earlier instead of replacing it.
              if (result.hasDir) {
                subBuilder.MergeFrom(Dir);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial is used, so the nested message is not checked for completeness here.
              Dir = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              // A repeated maxdepth overwrites the earlier one, so the last value read wins.
              result.hasMaxdepth = input.ReadUInt32(ref result.maxdepth_);
              break;
            }
          }
        }
        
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
        result.type_ = global::ixdezo.SSPRequestType.GET_DIR_FILES_REQUEST;
        return this;
      }
      
      public bool HasDir {
        get { return result.hasDir; }
      }
      public global::ixdezo.SSPFile Dir {
        get { return result.Dir; }
        set { SetDir(value); }
      }
      public Builder SetDir(global::ixdezo.SSPFile value) {
        // Null is rejected here. Use ClearDir to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDir = true;
        result.dir_ = value;
        return this;
      }
      public Builder SetDir(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDir = true;
        // This uses Build, not BuildPartial, so an incomplete nested message throws here.
        result.dir_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDir(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The existing dir is merged into only when it is set and is not the shared default.
        // Otherwise value is stored as the same object.
        if (result.hasDir &&
            result.dir_ != global::ixdezo.SSPFile.DefaultInstance) {
            result.dir_ = global::ixdezo.SSPFile.CreateBuilder(result.dir_).MergeFrom(value).BuildPartial();
        } else {
          result.dir_ = value;
        }
        result.hasDir = true;
        return this;
      }
      public Builder ClearDir() {
        PrepareBuilder();
        result.hasDir = false;
        // A null here is allowed because the Dir getter reads it back as SSPFile.DefaultInstance.
        result.dir_ = null;
        return this;
      }
      
      public bool HasMaxdepth {
        get { return result.hasMaxdepth; }
      }
      [global::System.CLSCompliant(false)]
      public uint Maxdepth {
        get { return result.Maxdepth; }
        set { SetMaxdepth(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxdepth(uint value) {
        PrepareBuilder();
        result.hasMaxdepth = true;
        result.maxdepth_ = value;
        return this;
      }
      public Builder ClearMaxdepth() {
        PrepareBuilder();
        result.hasMaxdepth = false;
        result.maxdepth_ = 0U;
        return this;
      }
      
    }
    /// <summary>
    /// Touching IxdeZoProtocol.Descriptor runs that class's static setup, which Descriptor and
    /// InternalFieldAccessors read from.
    /// </summary>
    static SSPGetDirFilesRequest() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
