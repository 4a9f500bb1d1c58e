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
  public sealed class SSPCreateFolderRequest : pb::GeneratedMessage<SSPCreateFolderRequest, SSPCreateFolderRequest.Builder> {
    private SSPCreateFolderRequest() { }
    /// <summary>
    /// The shared empty message. Builders start from it and copy it before their first change, so
    /// it is never altered.
    /// </summary>
    private static readonly SSPCreateFolderRequest defaultInstance = new SSPCreateFolderRequest().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order so MergeFrom can binary-search a field name. Reordering breaks that
    /// lookup and the index-based writes in WriteTo.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "file", "type" };
    /// <summary>
    /// Parallel to _fieldNames. 18 is field 2 with wire type 2 ((2 &lt;&lt; 3) | 2) for the nested
    /// file, and 8 is field 1 as a varint ((1 &lt;&lt; 3) | 0).
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 18, 8 };
    public static SSPCreateFolderRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPCreateFolderRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPCreateFolderRequest ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPCreateFolderRequest__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPCreateFolderRequest, SSPCreateFolderRequest.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPCreateFolderRequest__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// Read back when the field is absent. HasType tells that case apart from an explicit value
    /// equal to it.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_CREATE_FOLDER_REQUEST;
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public const int FileFieldNumber = 2;
    private bool hasFile;
    private global::ixdezo.SSPFile file_;
    public bool HasFile {
      get { return hasFile; }
    }
    public global::ixdezo.SSPFile File {
      // Never returns null: an unset file reads as the empty SSPFile, so check HasFile for
      // presence.
      get { return file_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }
    
    /// <summary>
    /// No field is required, so every instance counts as complete and BuildParsed never rejects one
    /// for missing values.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any field is written.
      CalculateSize();
      string[] field_names = _fieldNames;
      if (hasType) {
        // Index 1 is "type" because the names are sorted.
        output.WriteEnum(1, field_names[1], (int) Type, Type);
      }
      if (hasFile) {
        // Index 0 is "file" because the names are sorted.
        output.WriteMessage(2, field_names[0], File);
      }
      // Fields unknown to this type are written back after the known ones, so they survive a parse
      // and re-send.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not computed, since real sizes are never negative. The cache holds because a built
    /// message is not changed again: the builder copies it before its next change.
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
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasFile) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, File);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPCreateFolderRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPCreateFolderRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPCreateFolderRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPCreateFolderRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPCreateFolderRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPCreateFolderRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPCreateFolderRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPCreateFolderRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPCreateFolderRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPCreateFolderRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Makes nothing immutable itself. Read-only state is tracked by the builder's resultIsReadOnly
    /// flag.
    /// </summary>
    private SSPCreateFolderRequest MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPCreateFolderRequest prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPCreateFolderRequest, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPCreateFolderRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPCreateFolderRequest result;
      
      /// <summary>
      /// Copy on write: the first change after construction, Clear or BuildPartial moves the fields
      /// into a new instance, so the default or an already built message is never modified.
      /// </summary>
      private SSPCreateFolderRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPCreateFolderRequest original = result;
          result = new SSPCreateFolderRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPCreateFolderRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result may be shared. A mutable one is copied, or both builders would change
      /// the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPCreateFolderRequest.Descriptor; }
      }
      
      public override SSPCreateFolderRequest DefaultInstanceForType {
        get { return global::ixdezo.SSPCreateFolderRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Sets the flag rather than copying, so a later change to this builder copies first and the
      /// returned message stays as it is.
      /// </summary>
      public override SSPCreateFolderRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPCreateFolderRequest) {
          return MergeFrom((SSPCreateFolderRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPCreateFolderRequest other) {
        // Reference check: merging the empty default changes nothing and skips the copy.
        if (other == global::ixdezo.SSPCreateFolderRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        // Type is overwritten, but the nested file is merged field by field into any file already
        // here.
        if (other.HasFile) {
          MergeFile(other.File);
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
          // A zero tag with a name comes from readers that identify fields by name. The name is
          // mapped to its tag, and unknown names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_fieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fieldTags[field_ordinal];
            else {
              // Built lazily from the existing unknown fields, so those read earlier are kept.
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
              object unknown;
              // A number outside SSPRequestType leaves hasType and type_ untouched. It is kept as
              // unknown varint field 1, so it is written back rather than lost.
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
              // A repeated occurrence of field 2 merges into the file read earlier instead of
              // replacing it.
              if (result.hasFile) {
                subBuilder.MergeFrom(File);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial, so the nested file is not checked for completeness here.
              File = subBuilder.BuildPartial();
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
        result.type_ = global::ixdezo.SSPRequestType.GET_CREATE_FOLDER_REQUEST;
        return this;
      }
      
      public bool HasFile {
        get { return result.hasFile; }
      }
      public global::ixdezo.SSPFile File {
        get { return result.File; }
        set { SetFile(value); }
      }
      public Builder SetFile(global::ixdezo.SSPFile value) {
        // Null is rejected; ClearFile is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFile = true;
        result.file_ = value;
        return this;
      }
      public Builder SetFile(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFile = true;
        result.file_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // With no file, or only the empty default, the given one is taken as is instead of merged.
        if (result.hasFile &&
            result.file_ != global::ixdezo.SSPFile.DefaultInstance) {
            result.file_ = global::ixdezo.SSPFile.CreateBuilder(result.file_).MergeFrom(value).BuildPartial();
        } else {
          result.file_ = value;
        }
        result.hasFile = true;
        return this;
      }
      public Builder ClearFile() {
        PrepareBuilder();
        result.hasFile = false;
        // With null stored, File reads as the empty default again.
        result.file_ = null;
        return this;
      }
      
    }
    /// <summary>
    /// Touching IxdeZoProtocol.Descriptor runs that class's static setup, whose fields Descriptor
    /// and InternalFieldAccessors read. The comparison result is unused.
    /// </summary>
    static SSPCreateFolderRequest() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
