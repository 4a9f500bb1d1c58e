/*
 * A Protocol Buffers message for a file download request, built on the Google.ProtocolBuffers C#
 * runtime, with six optional fields: a request-type enum, a nested file message, a nested
 * data-range message and three flags. Each field keeps a has-flag, and WriteTo and the size
 * calculation include only the fields whose flag is set. Field values are set through the nested
 * Builder, which shares the message it wraps until its first change; PrepareBuilder then copies
 * that message into a fresh writable instance, and BuildPartial marks it read-only again. Every
 * static ParseFrom overload creates a builder, merges the input into it and finishes with
 * BuildParsed.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPDownloadFileRequest : pb::GeneratedMessage<SSPDownloadFileRequest, SSPDownloadFileRequest.Builder> {
    private SSPDownloadFileRequest() { }
    /// <summary>
    /// Shared empty message. Builders start from it, Clear returns to it, and MergeFrom treats it
    /// as a no-op by reference comparison. MakeReadOnly only returns the instance, so nothing is
    /// frozen here.
    /// </summary>
    private static readonly SSPDownloadFileRequest defaultInstance = new SSPDownloadFileRequest().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom looks names up with Array.BinarySearch; adding
    /// a name out of order would break that lookup.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "file", "gzip", "is_sync", "need_md5", "range", "type" };
    /// <summary>
    /// Parallel to _fieldNames: each tag is field number shifted left by three, ORed with the wire
    /// type. For example, "file" is field 2 and length-delimited, giving 2*8+2 = 18; "gzip" is
    /// field 5 and a varint, giving 5*8+0 = 40.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 18, 40, 48, 32, 26, 8 };

    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPDownloadFileRequest__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPDownloadFileRequest, SSPDownloadFileRequest.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPDownloadFileRequest__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// Default enum value, returned while HasType is false; ClearType restores it.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_DOWNLOAD_FILE_REQUEST;
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public const int FileFieldNumber = 2;
    private bool hasFile;
    /// <summary>
    /// Stays null until a value is set; the File getter substitutes SSPFile.DefaultInstance, so
    /// readers never see null and must use HasFile to tell "absent" from "empty".
    /// </summary>
    private global::ixdezo.SSPFile file_ = null;
    public bool HasFile {
      get { return hasFile; }
    }
    public global::ixdezo.SSPFile File {
      get { return file_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }
    
    public const int RangeFieldNumber = 3;
    private bool hasRange;
    private global::ixdezo.SSPDataRange range_ = null;
    public bool HasRange {
      get { return hasRange; }
    }
    public global::ixdezo.SSPDataRange Range {
      get { return range_ ?? global::ixdezo.SSPDataRange.DefaultInstance; }
    }
    
    public const int NeedMd5FieldNumber = 4;
    private bool hasNeedMd5;
    private bool needMd5_ = false;
    public bool HasNeedMd5 {
      get { return hasNeedMd5; }
    }
    public bool NeedMd5 {
      get { return needMd5_; }
    }
    
    public const int GzipFieldNumber = 5;
    private bool hasGzip;
    private bool gzip_ = false;
    public bool HasGzip {
      get { return hasGzip; }
    }
    public bool Gzip {
      get { return gzip_; }
    }
    
    public const int IsSyncFieldNumber = 6;
    private bool hasIsSync;
    private bool isSync_ = false;
    public bool HasIsSync {
      get { return hasIsSync; }
    }
    public bool IsSync {
      get { return isSync_; }
    }
    
    public static SSPDownloadFileRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPDownloadFileRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPDownloadFileRequest ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Returns true unconditionally: no field here is checked as required, so building or parsing
    /// never fails on missing fields of this message.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in field-number order, but field_names is indexed by sorted position. For
    /// example, Type (field 1) uses field_names[5] = "type", and File (field 2) uses field_names[0]
    /// = "file".
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _fieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[5], (int) Type, Type);
      }
      if (hasFile) {
        output.WriteMessage(2, field_names[0], File);
      }
      if (hasRange) {
        output.WriteMessage(3, field_names[4], Range);
      }
      if (hasNeedMd5) {
        output.WriteBool(4, field_names[3], NeedMd5);
      }
      if (hasGzip) {
        output.WriteBool(5, field_names[1], Gzip);
      }
      if (hasIsSync) {
        output.WriteBool(6, field_names[2], IsSync);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks "not yet computed"; any real size is zero or more, so the sentinel cannot collide
    /// with a valid value.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CreateAndCacheSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds the encoded size of each set field, then the unknown fields, and stores the total. For
    /// example, with only NeedMd5 and Gzip set and no unknown fields: each bool takes one tag byte
    /// plus one value byte, giving 2 + 2 = 4.
    /// </summary>
    private int CreateAndCacheSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasFile) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, File);
      }
      if (hasRange) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Range);
      }
      if (hasNeedMd5) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, NeedMd5);
      }
      if (hasGzip) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, Gzip);
      }
      if (hasIsSync) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, IsSync);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// The ParseFrom overloads differ only in input type and optional extension registry; each uses
    /// a new builder, so nothing leaks between calls.
    /// </summary>
    public static SSPDownloadFileRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPDownloadFileRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPDownloadFileRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPDownloadFileRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPDownloadFileRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPDownloadFileRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix before the message body, so several messages written one after
    /// another on one stream can be read back in turn.
    /// </summary>
    public static SSPDownloadFileRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPDownloadFileRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPDownloadFileRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPDownloadFileRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private SSPDownloadFileRequest MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only on its first change, so this message
    /// is never altered.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPDownloadFileRequest prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPDownloadFileRequest, Builder> {
      /// <summary>
      /// When resultIsReadOnly is true, result may be DefaultInstance, a prototype or an already
      /// built message shared with callers, so it must not be written to until PrepareBuilder
      /// replaces it.
      /// </summary>
      private SSPDownloadFileRequest result = DefaultInstance;
      private bool resultIsReadOnly = true;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() { }
      internal Builder(SSPDownloadFileRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step called by every mutator. The flag is cleared before MergeFrom(original)
      /// runs; MergeFrom calls PrepareBuilder again, and with the flag still set that call would
      /// recurse without end. If original is DefaultInstance, the merge returns at once and the
      /// fresh empty instance is kept.
      /// </summary>
      private SSPDownloadFileRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPDownloadFileRequest original = result;
          result = new SSPDownloadFileRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPDownloadFileRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops the current result without touching it, so a message already returned by
      /// BuildPartial stays intact.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders, because each will copy before writing.
      /// A writable result is copied by merging, so the two builders never write to one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPDownloadFileRequest.Descriptor; }
      }
      
      public override SSPDownloadFileRequest DefaultInstanceForType {
        get { return global::ixdezo.SSPDownloadFileRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result read-only and returns it. Any later setter on this builder goes through
      /// PrepareBuilder and works on a copy, so the returned message does not change. A second call
      /// without changes returns the same instance.
      /// </summary>
      public override SSPDownloadFileRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of this exact type take the typed, field-by-field merge below; any other message
      /// is handed to the library base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPDownloadFileRequest) {
          return MergeFrom((SSPDownloadFileRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Set scalar fields in other overwrite ours, set nested messages are merged field by field
      /// through MergeFile and MergeRange, and unknown fields are combined. Fields not set in other
      /// are left unchanged.
      /// </summary>
      public override Builder MergeFrom(SSPDownloadFileRequest other) {
        if (other == global::ixdezo.SSPDownloadFileRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasFile) {
          MergeFile(other.File);
        }
        if (other.HasRange) {
          MergeRange(other.Range);
        }
        if (other.HasNeedMd5) {
          NeedMd5 = other.NeedMd5;
        }
        if (other.HasGzip) {
          Gzip = other.Gzip;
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
      
      /// <summary>
      /// Reads tags until ReadTag reports end of input, or until an end-group tag if this message
      /// is being read as a group.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily and seeded from the existing UnknownFields, so unknown data merged
        // earlier is kept when more is parsed.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Some input streams report a field name with tag 0 instead of a numeric tag. The name
          // is mapped to its tag through the sorted tables, and an unmatched name is stored as an
          // unknown field.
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
          // Case 0 is an invalid tag. Unrecognised tags fall to default and are kept in
          // unknownFields, so they are written back out unchanged by WriteTo.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
              // If the number read is not a known SSPRequestType member, it is stored under field
              // 1 in the unknown fields, so it survives re-serialization; HasType stays false in
              // that case.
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
              // A nested message may appear more than once on the wire; each occurrence is merged
              // into what was already read rather than replacing it.
              global::ixdezo.SSPFile.Builder subBuilder = global::ixdezo.SSPFile.CreateBuilder();
              if (result.hasFile) {
                subBuilder.MergeFrom(File);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              File = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::ixdezo.SSPDataRange.Builder subBuilder = global::ixdezo.SSPDataRange.CreateBuilder();
              if (result.hasRange) {
                subBuilder.MergeFrom(Range);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Range = subBuilder.BuildPartial();
              break;
            }
            case 32: {
              // The has-flag takes ReadBool's return value, so it is set only when a value was
              // actually read.
              result.hasNeedMd5 = input.ReadBool(ref result.needMd5_);
              break;
            }
            case 40: {
              result.hasGzip = input.ReadBool(ref result.gzip_);
              break;
            }
            case 48: {
              result.hasIsSync = input.ReadBool(ref result.isSync_);
              break;
            }
          }
        }
        
        // Commits unknown fields gathered during a normal end of input; the end-group path above
        // commits them before its early return.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Builder getters read result directly without PrepareBuilder, so reading never triggers a
      /// copy.
      /// </summary>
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
        result.type_ = global::ixdezo.SSPRequestType.GET_DOWNLOAD_FILE_REQUEST;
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
        // Null is rejected; ClearFile is how the field is unset.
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
        // Builds a snapshot now, so later changes to builderForValue do not reach this message.
        result.file_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a non-default file is already set, the two are combined field by field into a new
      /// SSPFile; otherwise value is stored as given. In both cases HasFile becomes true.
      /// </summary>
      public Builder MergeFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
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
        // Resetting to null lets the File getter fall back to SSPFile.DefaultInstance.
        result.file_ = null;
        return this;
      }
      
      public bool HasRange {
        get { return result.hasRange; }
      }
      public global::ixdezo.SSPDataRange Range {
        get { return result.Range; }
        set { SetRange(value); }
      }
      public Builder SetRange(global::ixdezo.SSPDataRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRange = true;
        result.range_ = value;
        return this;
      }
      public Builder SetRange(global::ixdezo.SSPDataRange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRange = true;
        result.range_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same rule as MergeFile: an existing non-default range is combined field by field with
      /// value; otherwise value replaces it.
      /// </summary>
      public Builder MergeRange(global::ixdezo.SSPDataRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRange &&
            result.range_ != global::ixdezo.SSPDataRange.DefaultInstance) {
            result.range_ = global::ixdezo.SSPDataRange.CreateBuilder(result.range_).MergeFrom(value).BuildPartial();
        } else {
          result.range_ = value;
        }
        result.hasRange = true;
        return this;
      }
      public Builder ClearRange() {
        PrepareBuilder();
        result.hasRange = false;
        result.range_ = null;
        return this;
      }
      
      public bool HasNeedMd5 {
        get { return result.hasNeedMd5; }
      }
      public bool NeedMd5 {
        get { return result.NeedMd5; }
        set { SetNeedMd5(value); }
      }
      /// <summary>
      /// Setting false still marks the field as present, so it is written. For example,
      /// SetNeedMd5(false) makes HasNeedMd5 true, and WriteTo then emits field 4 as two bytes.
      /// </summary>
      public Builder SetNeedMd5(bool value) {
        PrepareBuilder();
        result.hasNeedMd5 = true;
        result.needMd5_ = value;
        return this;
      }
      /// <summary>
      /// Clears both the has-flag and the value, so WriteTo omits the field and the getter reports
      /// false.
      /// </summary>
      public Builder ClearNeedMd5() {
        PrepareBuilder();
        result.hasNeedMd5 = false;
        result.needMd5_ = false;
        return this;
      }
      
      public bool HasGzip {
        get { return result.hasGzip; }
      }
      public bool Gzip {
        get { return result.Gzip; }
        set { SetGzip(value); }
      }
      /// <summary>
      /// As with NeedMd5, an explicit false is kept as present and serialized as field 5.
      /// </summary>
      public Builder SetGzip(bool value) {
        PrepareBuilder();
        result.hasGzip = true;
        result.gzip_ = value;
        return this;
      }
      public Builder ClearGzip() {
        PrepareBuilder();
        result.hasGzip = false;
        result.gzip_ = false;
        return this;
      }
      
      public bool HasIsSync {
        get { return result.hasIsSync; }
      }
      public bool IsSync {
        get { return result.IsSync; }
        set { SetIsSync(value); }
      }
      /// <summary>
      /// As with NeedMd5, an explicit false is kept as present and serialized as field 6.
      /// </summary>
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
    /// Touching IxdeZoProtocol.Descriptor makes the file descriptor load before any static
    /// member of this class uses it.
    /// </summary>
    static SSPDownloadFileRequest() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
  #endregion
  
}
