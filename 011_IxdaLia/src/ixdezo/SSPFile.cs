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
  public sealed class SSPFile : pb::GeneratedMessage<SSPFile, SSPFile.Builder> {
    private SSPFile() { }
    /// <summary>
    /// MakeReadOnly returns the instance unchanged. The default instance stays unmodified because
    /// builders copy before writing.
    /// </summary>
    private static readonly SSPFile defaultInstance = new SSPFile().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order so Array.BinarySearch in MergeFrom can look up a field by name.
    /// Adding a name out of order breaks that lookup.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "checksum", "created_timestamp", "ext_data", "file_size", "file_type", "id", "is_directory", "modified_timestamp", "path" };
    /// <summary>
    /// Runs parallel to _fieldNames: entry i is the wire tag of name i, so both arrays must be
    /// edited together. A tag is (field number &lt;&lt; 3) | wire type. For example, path is 1
    /// &lt;&lt; 3 | 2 = 10 (length-delimited) and file_size is 2 &lt;&lt; 3 | 0 = 16 (varint).
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 58, 24, 66, 16, 72, 48, 40, 32, 10 };
    public static SSPFile DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPFile DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPFile ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPFile__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPFile, SSPFile.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPFile__FieldAccessorTable; }
    }
    
    public const int PathFieldNumber = 1;
    private bool hasPath;
    /// <summary>
    /// Defaults to "" so the getter never returns null. HasPath tells an empty value that was set
    /// apart from an unset one.
    /// </summary>
    private string path_ = "";
    public bool HasPath {
      get { return hasPath; }
    }
    public string Path {
      get { return path_; }
    }
    
    public const int FileSizeFieldNumber = 2;
    private bool hasFileSize;
    private ulong fileSize_;
    public bool HasFileSize {
      get { return hasFileSize; }
    }
    /// <summary>
    /// ulong is not a CLS-compliant type, so the attribute marks every ulong member.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public ulong FileSize {
      get { return fileSize_; }
    }
    
    public const int CreatedTimestampFieldNumber = 3;
    private bool hasCreatedTimestamp;
    private ulong createdTimestamp_;
    public bool HasCreatedTimestamp {
      get { return hasCreatedTimestamp; }
    }
    [global::System.CLSCompliant(false)]
    public ulong CreatedTimestamp {
      get { return createdTimestamp_; }
    }
    
    public const int ModifiedTimestampFieldNumber = 4;
    private bool hasModifiedTimestamp;
    private ulong modifiedTimestamp_;
    public bool HasModifiedTimestamp {
      get { return hasModifiedTimestamp; }
    }
    [global::System.CLSCompliant(false)]
    public ulong ModifiedTimestamp {
      get { return modifiedTimestamp_; }
    }
    
    public const int IsDirectoryFieldNumber = 5;
    private bool hasIsDirectory;
    private bool isDirectory_;
    public bool HasIsDirectory {
      get { return hasIsDirectory; }
    }
    public bool IsDirectory {
      get { return isDirectory_; }
    }
    
    public const int IdFieldNumber = 6;
    private bool hasId;
    private ulong id_;
    public bool HasId {
      get { return hasId; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Id {
      get { return id_; }
    }
    
    public const int ChecksumFieldNumber = 7;
    private bool hasChecksum;
    private string checksum_ = "";
    public bool HasChecksum {
      get { return hasChecksum; }
    }
    public string Checksum {
      get { return checksum_; }
    }
    
    public const int ExtDataFieldNumber = 8;
    private bool hasExtData;
    private string extData_ = "";
    public bool HasExtData {
      get { return hasExtData; }
    }
    public string ExtData {
      get { return extData_; }
    }
    
    public const int FileTypeFieldNumber = 9;
    private bool hasFileType;
    /// <summary>
    /// Unset reads as NORMAL. Only HasFileType shows whether NORMAL was actually sent.
    /// </summary>
    private global::ixdezo.SSPFileType fileType_ = global::ixdezo.SSPFileType.NORMAL;
    public bool HasFileType {
      get { return hasFileType; }
    }
    public global::ixdezo.SSPFileType FileType {
      get { return fileType_; }
    }
    
    public const int SucceedFieldNumber = 10;
    private bool hasSucceed;
    private bool succeed_;
    public bool HasSucceed {
      get { return hasSucceed; }
    }
    /// <summary>
    /// Set in a delete reply for each file: whether that file was removed.
    /// </summary>
    public bool Succeed {
      get { return succeed_; }
    }
    
    /// <summary>
    /// No field is required, so any message, including an empty one, counts as initialized, and
    /// parsing fails only on malformed input.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written.
      CalculateSize();
      string[] field_names = _fieldNames;
      if (hasPath) {
        // field_names is indexed by sorted position, not by field number; path is at index 8.
        output.WriteString(1, field_names[8], Path);
      }
      if (hasFileSize) {
        output.WriteUInt64(2, field_names[3], FileSize);
      }
      if (hasCreatedTimestamp) {
        output.WriteUInt64(3, field_names[1], CreatedTimestamp);
      }
      if (hasModifiedTimestamp) {
        output.WriteUInt64(4, field_names[7], ModifiedTimestamp);
      }
      if (hasIsDirectory) {
        output.WriteBool(5, field_names[6], IsDirectory);
      }
      if (hasId) {
        output.WriteUInt64(6, field_names[5], Id);
      }
      if (hasChecksum) {
        output.WriteString(7, field_names[0], Checksum);
      }
      if (hasExtData) {
        output.WriteString(8, field_names[2], ExtData);
      }
      if (hasFileType) {
        output.WriteEnum(9, field_names[4], (int) FileType, FileType);
      }
      if (hasSucceed) {
        output.WriteBool(10, "succeed", Succeed);
      }
      // Unknown fields are written after all known fields, so unrecognized input survives a parse
      // and re-write.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed. The cached size holds because a message returned by BuildPartial
    /// is not changed again: later builder edits copy it first in PrepareBuilder.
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
      if (hasPath) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Path);
      }
      if (hasFileSize) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, FileSize);
      }
      if (hasCreatedTimestamp) {
        size += pb::CodedOutputStream.ComputeUInt64Size(3, CreatedTimestamp);
      }
      if (hasModifiedTimestamp) {
        size += pb::CodedOutputStream.ComputeUInt64Size(4, ModifiedTimestamp);
      }
      if (hasIsDirectory) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, IsDirectory);
      }
      if (hasId) {
        size += pb::CodedOutputStream.ComputeUInt64Size(6, Id);
      }
      if (hasChecksum) {
        size += pb::CodedOutputStream.ComputeStringSize(7, Checksum);
      }
      if (hasExtData) {
        size += pb::CodedOutputStream.ComputeStringSize(8, ExtData);
      }
      if (hasFileType) {
        size += pb::CodedOutputStream.ComputeEnumSize(9, (int) FileType);
      }
      if (hasSucceed) {
        size += pb::CodedOutputStream.ComputeBoolSize(10, Succeed);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPFile ParseFrom(pb::ByteString data) {
      // The cast is needed because this MergeFrom overload does not return the concrete Builder
      // type.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPFile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPFile ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPFile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPFile ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPFile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPFile ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPFile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPFile ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPFile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private SSPFile MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPFile prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPFile, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared read-only default instance. The copy is put off until the first
        // change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPFile cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPFile result;
      
      /// <summary>
      /// Copy-on-write. While result is read-only it may be the shared default instance or a built
      /// message, so it is replaced by a fresh copy before any change. resultIsReadOnly is cleared
      /// before MergeFrom(original) because MergeFrom calls PrepareBuilder again; with the flag
      /// already false, that inner call does not copy a second time.
      /// </summary>
      private SSPFile PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPFile original = result;
          result = new SSPFile();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPFile MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied so the two
      /// builders do not change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPFile.Descriptor; }
      }
      
      public override SSPFile DefaultInstanceForType {
        get { return global::ixdezo.SSPFile.DefaultInstance; }
      }
      
      /// <summary>
      /// After this call the message is read-only, so a later setter on this builder copies it
      /// first instead of altering the returned instance. Repeated calls without changes return the
      /// same instance.
      /// </summary>
      public override SSPFile BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPFile) {
          return MergeFrom((SSPFile) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPFile other) {
        // Compared by reference: merging the default instance changes nothing and skips the copy.
        // Otherwise each field that is set on other overwrites this one, and unset fields keep
        // their current values.
        if (other == global::ixdezo.SSPFile.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPath) {
          Path = other.Path;
        }
        if (other.HasFileSize) {
          FileSize = other.FileSize;
        }
        if (other.HasCreatedTimestamp) {
          CreatedTimestamp = other.CreatedTimestamp;
        }
        if (other.HasModifiedTimestamp) {
          ModifiedTimestamp = other.ModifiedTimestamp;
        }
        if (other.HasIsDirectory) {
          IsDirectory = other.IsDirectory;
        }
        if (other.HasId) {
          Id = other.Id;
        }
        if (other.HasChecksum) {
          Checksum = other.Checksum;
        }
        if (other.HasExtData) {
          ExtData = other.ExtData;
        }
        if (other.HasFileType) {
          FileType = other.FileType;
        }
        if (other.HasSucceed) {
          Succeed = other.Succeed;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Parsing merges into the current values. A field present in the input overwrites its
        // value (the last occurrence wins), and absent fields keep theirs.
        PrepareBuilder();
        // Created only when first needed, and seeded from the existing unknown fields so that
        // merging keeps them.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the stream identifies fields by name rather than by number.
          // The name is turned into its wire tag here, and a name that is not in _fieldNames is
          // kept as an unknown field.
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
            // A zero tag is never valid on the wire, so the input is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a nested group. Unknown
              // fields gathered so far must be stored before returning, or they are lost.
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
              // Each Read call reports whether a value was read, and that result becomes the
              // has-flag.
              result.hasPath = input.ReadString(ref result.path_);
              break;
            }
            case 16: {
              result.hasFileSize = input.ReadUInt64(ref result.fileSize_);
              break;
            }
            case 24: {
              result.hasCreatedTimestamp = input.ReadUInt64(ref result.createdTimestamp_);
              break;
            }
            case 32: {
              result.hasModifiedTimestamp = input.ReadUInt64(ref result.modifiedTimestamp_);
              break;
            }
            case 40: {
              result.hasIsDirectory = input.ReadBool(ref result.isDirectory_);
              break;
            }
            case 48: {
              result.hasId = input.ReadUInt64(ref result.id_);
              break;
            }
            case 58: {
              result.hasChecksum = input.ReadString(ref result.checksum_);
              break;
            }
            case 66: {
              result.hasExtData = input.ReadString(ref result.extData_);
              break;
            }
            case 72: {
              object unknown;
              // ReadEnum returns false for a number that is not a defined SSPFileType. That number
              // is then kept as unknown varint field 9, so it is written out again on
              // re-serialization, and hasFileType is left as it was.
              if(input.ReadEnum(ref result.fileType_, out unknown)) {
                result.hasFileType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(9, (ulong)(int)unknown);
              }
              break;
            }
            case 80: {
              // Tag 80 is field 10 with varint wire type: 10 << 3 | 0.
              result.hasSucceed = input.ReadBool(ref result.succeed_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasPath {
        get { return result.hasPath; }
      }
      public string Path {
        get { return result.Path; }
        set { SetPath(value); }
      }
      public Builder SetPath(string value) {
        // A null string is rejected before anything is copied or changed. To unset the field, use
        // ClearPath.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPath = true;
        result.path_ = value;
        return this;
      }
      public Builder ClearPath() {
        PrepareBuilder();
        result.hasPath = false;
        // Clearing restores the default value as well as the flag, so the getter returns "" again.
        result.path_ = "";
        return this;
      }
      
      public bool HasFileSize {
        get { return result.hasFileSize; }
      }
      [global::System.CLSCompliant(false)]
      public ulong FileSize {
        get { return result.FileSize; }
        set { SetFileSize(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFileSize(ulong value) {
        PrepareBuilder();
        result.hasFileSize = true;
        result.fileSize_ = value;
        return this;
      }
      public Builder ClearFileSize() {
        PrepareBuilder();
        result.hasFileSize = false;
        result.fileSize_ = 0UL;
        return this;
      }
      
      public bool HasCreatedTimestamp {
        get { return result.hasCreatedTimestamp; }
      }
      [global::System.CLSCompliant(false)]
      public ulong CreatedTimestamp {
        get { return result.CreatedTimestamp; }
        set { SetCreatedTimestamp(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCreatedTimestamp(ulong value) {
        PrepareBuilder();
        result.hasCreatedTimestamp = true;
        result.createdTimestamp_ = value;
        return this;
      }
      public Builder ClearCreatedTimestamp() {
        PrepareBuilder();
        result.hasCreatedTimestamp = false;
        result.createdTimestamp_ = 0UL;
        return this;
      }
      
      public bool HasModifiedTimestamp {
        get { return result.hasModifiedTimestamp; }
      }
      [global::System.CLSCompliant(false)]
      public ulong ModifiedTimestamp {
        get { return result.ModifiedTimestamp; }
        set { SetModifiedTimestamp(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetModifiedTimestamp(ulong value) {
        PrepareBuilder();
        result.hasModifiedTimestamp = true;
        result.modifiedTimestamp_ = value;
        return this;
      }
      public Builder ClearModifiedTimestamp() {
        PrepareBuilder();
        result.hasModifiedTimestamp = false;
        result.modifiedTimestamp_ = 0UL;
        return this;
      }
      
      public bool HasIsDirectory {
        get { return result.hasIsDirectory; }
      }
      public bool IsDirectory {
        get { return result.IsDirectory; }
        set { SetIsDirectory(value); }
      }
      public Builder SetIsDirectory(bool value) {
        PrepareBuilder();
        result.hasIsDirectory = true;
        result.isDirectory_ = value;
        return this;
      }
      public Builder ClearIsDirectory() {
        PrepareBuilder();
        result.hasIsDirectory = false;
        result.isDirectory_ = false;
        return this;
      }
      
      public bool HasId {
        get { return result.hasId; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Id {
        get { return result.Id; }
        set { SetId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetId(ulong value) {
        PrepareBuilder();
        result.hasId = true;
        result.id_ = value;
        return this;
      }
      public Builder ClearId() {
        PrepareBuilder();
        result.hasId = false;
        result.id_ = 0UL;
        return this;
      }
      
      public bool HasChecksum {
        get { return result.hasChecksum; }
      }
      public string Checksum {
        get { return result.Checksum; }
        set { SetChecksum(value); }
      }
      public Builder SetChecksum(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChecksum = true;
        result.checksum_ = value;
        return this;
      }
      public Builder ClearChecksum() {
        PrepareBuilder();
        result.hasChecksum = false;
        result.checksum_ = "";
        return this;
      }
      
      public bool HasExtData {
        get { return result.hasExtData; }
      }
      public string ExtData {
        get { return result.ExtData; }
        set { SetExtData(value); }
      }
      public Builder SetExtData(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtData = true;
        result.extData_ = value;
        return this;
      }
      public Builder ClearExtData() {
        PrepareBuilder();
        result.hasExtData = false;
        result.extData_ = "";
        return this;
      }
      
      public bool HasFileType {
        get { return result.hasFileType; }
      }
      public global::ixdezo.SSPFileType FileType {
        get { return result.FileType; }
        set { SetFileType(value); }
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
      public Builder SetFileType(global::ixdezo.SSPFileType value) {
        PrepareBuilder();
        result.hasFileType = true;
        result.fileType_ = value;
        return this;
      }
      public Builder ClearFileType() {
        PrepareBuilder();
        result.hasFileType = false;
        result.fileType_ = global::ixdezo.SSPFileType.NORMAL;
        return this;
      }
      
    }
    /// <summary>
    /// Reading IxdeZoProtocol.Descriptor forces that class's static setup to run, so the descriptor
    /// and accessor table exist before Descriptor or InternalFieldAccessors are read. The
    /// comparison result is discarded; only the access matters.
    /// </summary>
    static SSPFile() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
