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
  public sealed class SSPUpdateFileRequest : pb::GeneratedMessage<SSPUpdateFileRequest, SSPUpdateFileRequest.Builder> {
    /// <summary>
    /// Only the Builder and the static default instance create messages.
    /// </summary>
    private SSPUpdateFileRequest() { }
    private static readonly SSPUpdateFileRequest defaultInstance = new SSPUpdateFileRequest().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the binary search in MergeFrom, with _fieldTags parallel. "files" maps
    /// to 18 (field 2 &lt;&lt; 3 | 2, length-delimited), "is_sync" to 24 (3 &lt;&lt; 3, varint) and
    /// "type" to 8 (1 &lt;&lt; 3, varint).
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "files", "is_sync", "type" };
    private static readonly uint[] _fieldTags = new uint[] { 18, 24, 8 };
    public static SSPUpdateFileRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPUpdateFileRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPUpdateFileRequest ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPUpdateFileRequest__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPUpdateFileRequest, SSPUpdateFileRequest.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPUpdateFileRequest__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// Type reads UPDATE_FILE_INFO while HasType is false.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.UPDATE_FILE_INFO;
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public const int FilesFieldNumber = 2;
    /// <summary>
    /// MakeReadOnly freezes this list, so FilesList of a built message rejects changes.
    /// </summary>
    private pbc::PopsicleList<global::ixdezo.SSPFile> files_ = new pbc::PopsicleList<global::ixdezo.SSPFile>();
    public scg::IList<global::ixdezo.SSPFile> FilesList {
      get { return files_; }
    }
    public int FilesCount {
      get { return files_.Count; }
    }
    /// <summary>
    /// index must lie below FilesCount.
    /// </summary>
    public global::ixdezo.SSPFile GetFiles(int index) {
      return files_[index];
    }
    
    public const int IsSyncFieldNumber = 3;
    private bool hasIsSync;
    private bool isSync_;
    public bool HasIsSync {
      get { return hasIsSync; }
    }
    public bool IsSync {
      get { return isSync_; }
    }
    
    /// <summary>
    /// No field is required, so building and parsing never fail on an absent field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Filling the cache here also asks each SSPFile for its size before the length prefixes are
      // written.
      CalculateSize();
      string[] field_names = _fieldNames;
      if (hasType) {
        // Index 2 is "type" in the sorted _fieldNames.
        output.WriteEnum(1, field_names[2], (int) Type, Type);
      }
      // An empty list writes nothing, so an empty list and an absent field look the same on the
      // wire.
      if (files_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], files_);
      }
      if (hasIsSync) {
        output.WriteBool(3, field_names[1], IsSync);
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
    /// Example: type set below 128 costs 2 bytes. Two files with 5-byte bodies each cost 1 tag + 1
    /// length + 5 = 7 bytes, so 14 in total. is_sync costs 2 bytes. The sum is 18 bytes plus
    /// unknown fields.
    /// </summary>
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      foreach (global::ixdezo.SSPFile element in FilesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      if (hasIsSync) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, IsSync);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPUpdateFileRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPUpdateFileRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPUpdateFileRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPUpdateFileRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPUpdateFileRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPUpdateFileRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPUpdateFileRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPUpdateFileRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPUpdateFileRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPUpdateFileRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezing files_ keeps the cached size true, because the list of a built message cannot
    /// change.
    /// </summary>
    private SSPUpdateFileRequest MakeReadOnly() {
      files_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPUpdateFileRequest prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPUpdateFileRequest, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPUpdateFileRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// When true, result is shared and any edit must copy it first.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPUpdateFileRequest result;
      
      /// <summary>
      /// The copy made through MergeFrom gives the new result its own list instead of the frozen
      /// one.
      /// </summary>
      private SSPUpdateFileRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPUpdateFileRequest original = result;
          result = new SSPUpdateFileRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPUpdateFileRequest MessageBeingBuilt {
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
        get { return global::ixdezo.SSPUpdateFileRequest.Descriptor; }
      }
      
      public override SSPUpdateFileRequest DefaultInstanceForType {
        get { return global::ixdezo.SSPUpdateFileRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes files_, so a list fetched from FilesList before this call rejects later changes.
      /// </summary>
      public override SSPUpdateFileRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPUpdateFileRequest) {
          return MergeFrom((SSPUpdateFileRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPUpdateFileRequest other) {
        // Skips the copy, since the default instance adds nothing.
        if (other == global::ixdezo.SSPUpdateFileRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        // Files are appended after the existing entries, never replaced.
        if (other.files_.Count != 0) {
          result.files_.Add(other.files_);
        }
        if (other.HasIsSync) {
          IsSync = other.IsSync;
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
          // Named fields map through the sorted tables; unknown names are kept as unknown fields.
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
              // Ends this message inside an enclosing group, storing unknown fields before
              // returning.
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
              // it survives a rewrite.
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
              // Each occurrence of field 2 appends, so files spread through the input accumulate
              // in input order.
              input.ReadMessageArray(tag, field_name, result.files_, global::ixdezo.SSPFile.DefaultInstance, extensionRegistry);
              break;
            }
            case 24: {
              result.hasIsSync = input.ReadBool(ref result.isSync_);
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
        result.type_ = global::ixdezo.SSPRequestType.UPDATE_FILE_INFO;
        return this;
      }
      
      /// <summary>
      /// Goes through PrepareBuilder, so the list returned belongs to this builder's own copy.
      /// Fetch it again after Build, which freezes it.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPFile> FilesList {
        get { return PrepareBuilder().files_; }
      }
      public int FilesCount {
        get { return result.FilesCount; }
      }
      public global::ixdezo.SSPFile GetFiles(int index) {
        return result.GetFiles(index);
      }
      /// <summary>
      /// Replaces an existing entry; it never extends the list.
      /// </summary>
      public Builder SetFiles(int index, global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.files_[index] = value;
        return this;
      }
      /// <summary>
      /// The builder is built at call time, so later changes to builderForValue do not reach this
      /// list.
      /// </summary>
      public Builder SetFiles(int index, global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.files_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddFiles(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.files_.Add(value);
        return this;
      }
      public Builder AddFiles(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.files_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends in enumeration order after any existing files.
      /// </summary>
      public Builder AddRangeFiles(scg::IEnumerable<global::ixdezo.SSPFile> values) {
        PrepareBuilder();
        result.files_.Add(values);
        return this;
      }
      public Builder ClearFiles() {
        PrepareBuilder();
        result.files_.Clear();
        return this;
      }
      
      public bool HasIsSync {
        get { return result.hasIsSync; }
      }
      public bool IsSync {
        get { return result.IsSync; }
        set { SetIsSync(value); }
      }
      public Builder SetIsSync(bool value) {
        PrepareBuilder();
        result.hasIsSync = true;
        result.isSync_ = value;
        return this;
      }
      public Builder ClearIsSync() {
        PrepareBuilder();
        result.hasIsSync = false;
        result.isSync_ = false;
        return this;
      }
      
    }
    /// <summary>
    /// Forces IxdeZoProtocol's static setup, which fills the descriptor and accessor-table fields
    /// read above.
    /// </summary>
    static SSPUpdateFileRequest() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
