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
  public sealed class SSPFileChangeItem : pb::GeneratedMessage<SSPFileChangeItem, SSPFileChangeItem.Builder> {
    private SSPFileChangeItem() { }
    private static readonly SSPFileChangeItem defaultInstance = new SSPFileChangeItem().MakeReadOnly();
    /// <summary>
    /// Both arrays are read by index together. _fieldNames must stay in ordinal order ("file"
    /// before "status") for the BinarySearch in MergeFrom. The tags match by position: 10 is field
    /// 1 with wire type 2 (length-delimited), and 16 is field 2 with wire type 0 (varint).
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "file", "status" };
    private static readonly uint[] _fieldTags = new uint[] { 10, 16 };
    public static SSPFileChangeItem DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPFileChangeItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPFileChangeItem ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPFileChangeItem__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPFileChangeItem, SSPFileChangeItem.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPFileChangeItem__FieldAccessorTable; }
    }
    
    public const int FileFieldNumber = 1;
    private bool hasFile;
    private global::ixdezo.SSPFile file_;
    public bool HasFile {
      get { return hasFile; }
    }
    /// <summary>
    /// Never returns null. With no file set, or after ClearFile, it gives the shared default while
    /// HasFile stays false.
    /// </summary>
    public global::ixdezo.SSPFile File {
      get { return file_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }
    
    public const int StatusFieldNumber = 2;
    private bool hasStatus;
    /// <summary>
    /// Status still returns None while HasStatus is false. An explicitly set None is written out,
    /// but the default one is not.
    /// </summary>
    private global::ixdezo.SSPFileChangeStatus status_ = global::ixdezo.SSPFileChangeStatus.None;
    public bool HasStatus {
      get { return hasStatus; }
    }
    public global::ixdezo.SSPFileChangeStatus Status {
      get { return status_; }
    }
    
    /// <summary>
    /// No field is required and the nested file is not checked, so this is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache, and through ComputeMessageSize the nested file's cache, before
      // writing starts.
      CalculateSize();
      string[] field_names = _fieldNames;
      if (hasFile) {
        output.WriteMessage(1, field_names[0], File);
      }
      if (hasStatus) {
        output.WriteEnum(2, field_names[1], (int) Status, Status);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed, and the cache holds because a built item never changes. For
    /// example, a 20-byte file costs 22 (1 tag byte, 1 length byte, 20), and a status below 128
    /// adds 2, for 24.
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
      if (hasFile) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, File);
      }
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Status);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPFileChangeItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPFileChangeItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPFileChangeItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPFileChangeItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPFileChangeItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPFileChangeItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPFileChangeItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPFileChangeItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPFileChangeItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPFileChangeItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There are no repeated fields, so nothing needs freezing. A built item stays unchanged
    /// because BuildPartial sets resultIsReadOnly and every setter copies first.
    /// </summary>
    private SSPFileChangeItem MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPFileChangeItem prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPFileChangeItem, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPFileChangeItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPFileChangeItem result;
      
      /// <summary>
      /// The builder may share a read-only message, so the first change makes a new instance and
      /// copies the old fields into it. Earlier built messages and the default stay as they were.
      /// </summary>
      private SSPFileChangeItem PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPFileChangeItem original = result;
          result = new SSPFileChangeItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPFileChangeItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Goes back to the shared default, and the next change copies it again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result may be shared. One still being built is copied, so the clone and this
      /// builder never edit the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPFileChangeItem.Descriptor; }
      }
      
      public override SSPFileChangeItem DefaultInstanceForType {
        get { return global::ixdezo.SSPFileChangeItem.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result read-only before returning it. Later setter calls then copy first and
      /// leave the returned item alone.
      /// </summary>
      public override SSPFileChangeItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPFileChangeItem) {
          return MergeFrom((SSPFileChangeItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPFileChangeItem other) {
        // This is a reference check only. Merging the shared default is a no-op and skips the copy
        // in PrepareBuilder.
        if (other == global::ixdezo.SSPFileChangeItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFile) {
          MergeFile(other.File);
        }
        // Status from other overwrites this one, while File is merged field by field through
        // MergeFile.
        if (other.HasStatus) {
          Status = other.Status;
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
          // A zero tag with a name comes from a reader that supplies field names. The name is
          // mapped to its tag, and an unknown name is kept as an unknown field.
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
            // A zero tag without a name is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group. It returns early and
              // leaves the remaining input to the caller.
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
            // A second occurrence of field 1 is merged into the file already read rather than
            // replacing it. The earlier contents seed subBuilder before the new bytes are read
            // over them.
            case 10: {
              global::ixdezo.SSPFile.Builder subBuilder = global::ixdezo.SSPFile.CreateBuilder();
              if (result.hasFile) {
                subBuilder.MergeFrom(File);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              File = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              object unknown;
              // A status number that SSPFileChangeStatus does not define leaves hasStatus false.
              // It is kept as a raw varint under field 2 and written out after the known fields. A
              // negative number is sign-extended, so -1 is stored as 18446744073709551615.
              if(input.ReadEnum(ref result.status_, out unknown)) {
                result.hasStatus = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
        // A missing file, or one that is the shared default by reference, is simply replaced.
        // Otherwise a new merged file is built, so the stored file is never changed in place.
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
        // Stores null rather than the default, so the File getter falls back to
        // SSPFile.DefaultInstance.
        result.file_ = null;
        return this;
      }
      
      public bool HasStatus {
        get { return result.hasStatus; }
      }
      public global::ixdezo.SSPFileChangeStatus Status {
        get { return result.Status; }
        set { SetStatus(value); }
      }
      public Builder SetStatus(global::ixdezo.SSPFileChangeStatus value) {
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }
      public Builder ClearStatus() {
        PrepareBuilder();
        result.hasStatus = false;
        result.status_ = global::ixdezo.SSPFileChangeStatus.None;
        return this;
      }
      
    }
    /// <summary>
    /// Reads IxdeZoProtocol.Descriptor only to run that class's static initialization before
    /// Descriptor or InternalFieldAccessors are used. The comparison result is discarded.
    /// </summary>
    static SSPFileChangeItem() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
