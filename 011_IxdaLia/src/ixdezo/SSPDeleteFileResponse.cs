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
  public sealed class SSPDeleteFileResponse : pb::GeneratedMessage<SSPDeleteFileResponse, SSPDeleteFileResponse.Builder> {
    private SSPDeleteFileResponse() { }
    private static readonly SSPDeleteFileResponse defaultInstance = new SSPDeleteFileResponse().MakeReadOnly();
    /// <summary>
    /// Ordinal order for Array.BinarySearch: error_code, file, succeed, type. Adding a name means
    /// re-sorting and moving its tag in _fieldTags to match.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "error_code", "file", "succeed", "type" };
    /// <summary>
    /// Parallel to _fieldNames. 24 is field 3 as a varint (3 &lt;&lt; 3 | 0), 34 is field 4
    /// length-delimited (4 &lt;&lt; 3 | 2), 16 is field 2 and 8 is field 1.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 24, 34, 16, 8 };
    public static SSPDeleteFileResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPDeleteFileResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPDeleteFileResponse ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPDeleteFileResponse__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPDeleteFileResponse, SSPDeleteFileResponse.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPDeleteFileResponse__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// This default differs from the clipboard messages, and it is what Type returns while HasType
    /// is false.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_DELETE_FILE_REQUEST;
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public const int SucceedFieldNumber = 2;
    private bool hasSucceed;
    private bool succeed_;
    public bool HasSucceed {
      get { return hasSucceed; }
    }
    public bool Succeed {
      get { return succeed_; }
    }
    
    public const int ErrorCodeFieldNumber = 3;
    private bool hasErrorCode;
    /// <summary>
    /// Read while HasErrorCode is false, and restored by ClearErrorCode.
    /// </summary>
    private global::ixdezo.SSPFileIOError errorCode_ = global::ixdezo.SSPFileIOError.FILE_IO_UNKNOW_ERROR;
    public bool HasErrorCode {
      get { return hasErrorCode; }
    }
    public global::ixdezo.SSPFileIOError ErrorCode {
      get { return errorCode_; }
    }
    
    public const int FileFieldNumber = 4;
    private pbc::PopsicleList<global::ixdezo.SSPFile> file_ = new pbc::PopsicleList<global::ixdezo.SSPFile>();
    public scg::IList<global::ixdezo.SSPFile> FileList {
      get { return file_; }
    }
    public int FileCount {
      get { return file_.Count; }
    }
    public global::ixdezo.SSPFile GetFile(int index) {
      return file_[index];
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalculateSize();
      string[] field_names = _fieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[3], (int) Type, Type);
      }
      if (hasSucceed) {
        output.WriteBool(2, field_names[2], Succeed);
      }
      if (hasErrorCode) {
        output.WriteEnum(3, field_names[0], (int) ErrorCode, ErrorCode);
      }
      // An empty list writes nothing. Each element is written as its own field-4 record, one after
      // another.
      if (file_.Count > 0) {
        output.WriteMessageArray(4, field_names[1], file_);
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
    
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasSucceed) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, Succeed);
      }
      if (hasErrorCode) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) ErrorCode);
      }
      // Each file costs a tag byte, a length prefix and its body. Two files of 20 and 30 bytes add
      // (1 + 1 + 20) + (1 + 1 + 30) = 54.
      foreach (global::ixdezo.SSPFile element in FileList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPDeleteFileResponse ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPDeleteFileResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPDeleteFileResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPDeleteFileResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPDeleteFileResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPDeleteFileResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPDeleteFileResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPDeleteFileResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPDeleteFileResponse ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPDeleteFileResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private SSPDeleteFileResponse MakeReadOnly() {
      // Freezes the list, so the built message's FileList rejects changes, and a builder that
      // starts from this message has to copy before editing.
      file_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPDeleteFileResponse prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPDeleteFileResponse, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPDeleteFileResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPDeleteFileResponse result;
      
      /// <summary>
      /// Copy-on-write. A shared or built result is replaced by a fresh instance holding the same
      /// fields, including a new file list, before the first change.
      /// </summary>
      private SSPDeleteFileResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPDeleteFileResponse original = result;
          result = new SSPDeleteFileResponse();
          // Cleared before the merge, because MergeFrom calls PrepareBuilder again and would
          // otherwise copy without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPDeleteFileResponse MessageBeingBuilt {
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
        get { return global::ixdezo.SSPDeleteFileResponse.Descriptor; }
      }
      
      public override SSPDeleteFileResponse DefaultInstanceForType {
        get { return global::ixdezo.SSPDeleteFileResponse.DefaultInstance; }
      }
      
      public override SSPDeleteFileResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPDeleteFileResponse) {
          return MergeFrom((SSPDeleteFileResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPDeleteFileResponse other) {
        // Reference check on the shared empty instance, which has nothing to merge.
        if (other == global::ixdezo.SSPDeleteFileResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasSucceed) {
          Succeed = other.Succeed;
        }
        if (other.HasErrorCode) {
          ErrorCode = other.ErrorCode;
        }
        // Appends other's files after the existing ones. Nothing is deduplicated.
        if (other.file_.Count != 0) {
          result.file_.Add(other.file_);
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
          // Readers that work by field name report tag 0 with a name. The name is mapped to its
          // tag, or kept as an unknown field.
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
              // An end-group tag ends this message inside an enclosing group, so return without
              // reading further.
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
              // An unknown request type is kept as an unknown varint under field 1 instead of
              // being dropped.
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
            case 16: {
              // hasSucceed takes ReadBool's return value, so a false value read still counts as
              // present.
              result.hasSucceed = input.ReadBool(ref result.succeed_);
              break;
            }
            case 24: {
              object unknown;
              // An error code that SSPFileIOError does not define is kept as an unknown varint
              // under field 3. ErrorCode and HasErrorCode stay unchanged.
              if(input.ReadEnum(ref result.errorCode_, out unknown)) {
                result.hasErrorCode = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
              }
              break;
            }
            case 34: {
              // Every field-4 record appends one file, so repeated records and repeated merges
              // keep growing the list.
              input.ReadMessageArray(tag, field_name, result.file_, global::ixdezo.SSPFile.DefaultInstance, extensionRegistry);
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
        result.type_ = global::ixdezo.SSPRequestType.GET_DELETE_FILE_REQUEST;
        return this;
      }
      
      public bool HasSucceed {
        get { return result.hasSucceed; }
      }
      public bool Succeed {
        get { return result.Succeed; }
        set { SetSucceed(value); }
      }
      public Builder SetSucceed(bool value) {
        PrepareBuilder();
        result.hasSucceed = true;
        result.succeed_ = value;
        return this;
      }
      public Builder ClearSucceed() {
        PrepareBuilder();
        result.hasSucceed = false;
        result.succeed_ = false;
        return this;
      }
      
      public bool HasErrorCode {
        get { return result.hasErrorCode; }
      }
      public global::ixdezo.SSPFileIOError ErrorCode {
        get { return result.ErrorCode; }
        set { SetErrorCode(value); }
      }
      public Builder SetErrorCode(global::ixdezo.SSPFileIOError value) {
        PrepareBuilder();
        result.hasErrorCode = true;
        result.errorCode_ = value;
        return this;
      }
      public Builder ClearErrorCode() {
        PrepareBuilder();
        result.hasErrorCode = false;
        result.errorCode_ = global::ixdezo.SSPFileIOError.FILE_IO_UNKNOW_ERROR;
        return this;
      }
      
      public pbc::IPopsicleList<global::ixdezo.SSPFile> FileList {
        // PrepareBuilder runs first, so the caller gets the builder's own copy and not the frozen
        // list of a built message. Edits made through it change the builder directly.
        get { return PrepareBuilder().file_; }
      }
      public int FileCount {
        get { return result.FileCount; }
      }
      public global::ixdezo.SSPFile GetFile(int index) {
        return result.GetFile(index);
      }
      public Builder SetFile(int index, global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // index must already exist. This replaces a file and never grows the list.
        result.file_[index] = value;
        return this;
      }
      public Builder SetFile(int index, global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.file_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.file_.Add(value);
        return this;
      }
      public Builder AddFile(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.file_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeFile(scg::IEnumerable<global::ixdezo.SSPFile> values) {
        PrepareBuilder();
        // Appends every value in order, after any files already present.
        result.file_.Add(values);
        return this;
      }
      public Builder ClearFile() {
        PrepareBuilder();
        // Empties only this builder's copy. A message built earlier keeps its files.
        result.file_.Clear();
        return this;
      }
      
    }
    static SSPDeleteFileResponse() {
      // Touching IxdeZoProtocol.Descriptor runs its static setup before the descriptor and
      // accessor tables here are read.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
