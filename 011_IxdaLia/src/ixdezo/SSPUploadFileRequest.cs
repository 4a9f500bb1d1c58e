/*
 * Represents one upload-file request as a Protocol Buffers message with five optional fields: a
 * request type enum, a nested SSPFile, the data_md5 string, and the gzip and is_sync flags. Each
 * field is paired with a presence flag. Instances are read-only in use and are made through the
 * nested Builder, which parses from bytes, streams or coded input and merges other messages field
 * by field. The Builder shares its current message until the first change and then copies it, so a
 * message returned by BuildPartial keeps its values after later edits. Serialization writes only
 * fields whose presence flag is set, then any unknown fields kept from parsing.
 */
#pragma warning disable 1591, 0414
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPUploadFileRequest : pb::GeneratedMessage<SSPUploadFileRequest, SSPUploadFileRequest.Builder> {
    /// <summary>
    /// Starts from the enum value GET_UPLOAD_FILE_REQUEST_HEADER and an empty string, so the
    /// getters return those when the fields are absent; every presence flag starts false.
    /// </summary>
    private SSPUploadFileRequest() { type_ = global::ixdezo.SSPRequestType.GET_UPLOAD_FILE_REQUEST_HEADER; dataMd5_ = ""; }
    /// <summary>
    /// Shared empty instance that new builders start from and that MergeFrom skips by reference
    /// comparison.
    /// </summary>
    private static readonly SSPUploadFileRequest defaultInstance = new SSPUploadFileRequest().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal sort order because MergeFrom looks them up with Array.BinarySearch;
    /// _fieldTags is parallel, so "data_md5" at index 0 maps to tag 26.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "data_md5", "file", "gzip", "is_sync", "type" };
    /// <summary>
    /// Each tag is the field number shifted left by three, plus the wire type: type is 1&lt;&lt;3|0
    /// = 8, file is 2&lt;&lt;3|2 = 18, data_md5 is 3&lt;&lt;3|2 = 26, gzip is 4&lt;&lt;3|0 = 32 and
    /// is_sync is 5&lt;&lt;3|0 = 40.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 26, 18, 32, 40, 8 };
    public static SSPUploadFileRequest DefaultInstance {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return defaultInstance; }
    }

    public override SSPUploadFileRequest DefaultInstanceForType {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return DefaultInstance; }
    }

    protected override SSPUploadFileRequest ThisMessage {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return this; }
    }

    /// <summary>
    /// Each field below pairs a value with a has-flag, so an explicit value equal to the default,
    /// such as gzip set to false, is still told apart from an absent field and is still serialized.
    /// </summary>
    public const int TypeFieldNumber = 1;
    private bool hasType;
    private global::ixdezo.SSPRequestType type_;

    public const int FileFieldNumber = 2;
    private bool hasFile_;
    private global::ixdezo.SSPFile file_;

    public const int DataMd5FieldNumber = 3;
    private bool hasDataMd5;
    private string dataMd5_;

    public const int GzipFieldNumber = 4;
    private bool hasGzip;
    private bool gzip_;

    public const int IsSyncFieldNumber = 5;
    private bool hasIsSync;
    private bool isSync_;

    public static pbd::MessageDescriptor Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPUploadFileRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SSPUploadFileRequest, SSPUploadFileRequest.Builder> InternalFieldAccessors {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPUploadFileRequest__FieldAccessorTable; }
    }

    public bool HasType {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return type_; }
    }

    public bool HasFile {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasFile_; }
    }
    /// <summary>
    /// Returns the shared empty SSPFile instead of null when nothing is stored, so callers can read
    /// nested values without a null check; HasFile tells the two cases apart.
    /// </summary>
    public global::ixdezo.SSPFile File {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return file_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }

    public bool HasDataMd5 {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasDataMd5; }
    }
    public string DataMd5 {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return dataMd5_; }
    }

    public bool HasGzip {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasGzip; }
    }
    public bool Gzip {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return gzip_; }
    }

    public bool HasIsSync {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasIsSync; }
    }
    public bool IsSync {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return isSync_; }
    }

    /// <summary>
    /// No field is required, so every instance, the default one included, counts as complete.
    /// </summary>
    public override bool IsInitialized {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes present fields in field-number order. Because _fieldNames is alphabetical, the name
    /// index differs from the number: field 1 uses field_names[4], "type". The enum is passed both
    /// as its integer and as the boxed value.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _fieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[4], (int) Type, Type);
      }
      if (hasFile_) {
        output.WriteMessage(2, field_names[1], File);
      }
      if (hasDataMd5) {
        output.WriteString(3, field_names[0], DataMd5);
      }
      if (hasGzip) {
        output.WriteBool(4, field_names[2], Gzip);
      }
      if (hasIsSync) {
        output.WriteBool(5, field_names[3], IsSync);
      }
      // Unknown fields kept from parsing go last, so data this type does not recognise survives a
      // parse and write round trip.
      UnknownFields.WriteTo(output);
    }
    /// <summary>
    /// -1 means not yet computed. The cached value is not reset by later field changes, so the size
    /// is worked out once per instance.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalculateSize();
      }
    }
    /// <summary>
    /// Sums the encoded size of each present field, tag included, plus the unknown fields. For
    /// example, with only gzip set the total is one tag byte plus one value byte, 2 bytes.
    /// </summary>
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasFile_) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, File);
      }
      if (hasDataMd5) {
        size += pb::CodedOutputStream.ComputeStringSize(3, DataMd5);
      }
      if (hasGzip) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, Gzip);
      }
      if (hasIsSync) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, IsSync);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload creates a fresh Builder, merges the input into it and returns
    /// BuildParsed; the registry overloads pass the registry on for extension lookup.
    /// </summary>
    public static SSPUploadFileRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPUploadFileRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPUploadFileRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPUploadFileRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPUploadFileRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPUploadFileRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can be read one after
    /// another from one stream.
    /// </summary>
    public static SSPUploadFileRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SSPUploadFileRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPUploadFileRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPUploadFileRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; BuildPartial calls it at the point where the builder hands its
    /// result out.
    /// </summary>
    private SSPUploadFileRequest MakeReadOnly() {
      return this;
    }
    
    /// <summary>
    /// ToBuilder and CreateBuilder(prototype) start from the existing message without copying it;
    /// the copy happens on the builder's first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPUploadFileRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPUploadFileRequest, Builder> {
      /// <summary>
      /// True while result may be shared with callers or with the default instance; any change must
      /// first pass through PrepareBuilder.
      /// </summary>
      private bool built;
      private SSPUploadFileRequest result;

      protected override Builder ThisBuilder {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get { return this; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder() {
        result = global::ixdezo.SSPUploadFileRequest.DefaultInstance;
        built = true;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal Builder(SSPUploadFileRequest cloneFrom) {
        result = cloneFrom;
        built = true;
      }
      /// <summary>
      /// Copy-on-write step. If result is shared, it is replaced with a new instance, built is
      /// cleared and the old values are merged in. Every setter, clear and merge calls this before
      /// touching result. The nested MergeFrom(prev) calls PrepareBuilder again, but built is
      /// already false, so that call returns at once.
      /// </summary>
      private SSPUploadFileRequest PrepareBuilder() {
        if (built) {
          var prev = result;
          result = new SSPUploadFileRequest();
          built = false;
          MergeFrom(prev);
        }
        return result;
      }
      public override bool IsInitialized {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return result.IsInitialized;
        }
      }
      
      protected override SSPUploadFileRequest MessageBeingBuilt {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get { return PrepareBuilder(); }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder Clear() {
        // Points back at the shared default instead of resetting fields in place, so a message
        // already returned is left untouched.
        result = global::ixdezo.SSPUploadFileRequest.DefaultInstance;
        built = true;
        return this;
      }
      
      /// <summary>
      /// A built builder can share its result with the clone, because each copies before changing
      /// it; an unbuilt one must copy, because its result is still being changed.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder Clone() {
        if (built) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get { return global::ixdezo.SSPUploadFileRequest.Descriptor; }
      }
      
      public override SSPUploadFileRequest DefaultInstanceForType {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get { return global::ixdezo.SSPUploadFileRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks result as shared and hands it out. A later setter copies it first, so the returned
      /// message keeps its values. Two calls with no change in between return the same instance.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override SSPUploadFileRequest BuildPartial() {
        if (built) {
          return result;
        } else {
          built = true;
          return result.MakeReadOnly();
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPUploadFileRequest) {
          return MergeFrom((SSPUploadFileRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(SSPUploadFileRequest other) {
        // Merging the shared default would change nothing, so it returns before PrepareBuilder and
        // avoids a needless copy.
        if (other == global::ixdezo.SSPUploadFileRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        // The file field merges into any SSPFile already stored, while present scalar fields in
        // other simply overwrite the ones here.
        if (other.HasFile) {
          MergeFile(other.File);
        }
        if (other.HasDataMd5) {
          DataMd5 = other.DataMd5;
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
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // When the input names a field and reports tag 0, the name is looked up in _fieldNames
          // and replaced with its tag; names that do not match are kept as unknown fields.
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
            // Tag 0 is not a valid field tag, so it is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group; the unknown fields
              // gathered so far are saved before returning.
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
            // If the number read is not a defined SSPRequestType, hasType is left as it was and
            // the raw number is kept as unknown field 1, so it is written back out on
            // serialization.
            case 8: {
              object unknown;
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
            // A repeated occurrence of field 2 merges into the SSPFile already read rather than
            // replacing it.
            case 18: {
              global::ixdezo.SSPFile.Builder subBuilder = global::ixdezo.SSPFile.CreateBuilder();
              if (result.hasFile_) {
                subBuilder.MergeFrom(File);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              File = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // The has-flag takes ReadString's return value, so it records whether the read
              // succeeded.
              result.hasDataMd5 = input.ReadString(ref result.dataMd5_);
              break;
            }
            case 32: {
              result.hasGzip = input.ReadBool(ref result.gzip_);
              break;
            }
            case 40: {
              result.hasIsSync = input.ReadBool(ref result.isSync_);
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
      /// <summary>
      /// Setting also marks the field present, even when the value equals the default.
      /// </summary>
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      /// <summary>
      /// Clearing restores the enum default as well as the flag, so the getter matches a fresh
      /// message.
      /// </summary>
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.GET_UPLOAD_FILE_REQUEST_HEADER;
        return this;
      }
      
      public bool HasFile {
        get { return result.hasFile_; }
      }
      public global::ixdezo.SSPFile File {
        get { return result.File; }
        set { SetFile(value); }
      }
      /// <summary>
      /// Null is rejected; ClearFile is the way to remove the field.
      /// </summary>
      public Builder SetFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFile_ = true;
        result.file_ = value;
        return this;
      }
      public Builder SetFile(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFile_ = true;
        result.file_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a non-default file is already stored, a new SSPFile is built by merging value over it;
      /// otherwise value is stored as is. An existing file with one field set, merged with a value
      /// carrying another, ends up with both.
      /// </summary>
      public Builder MergeFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFile_ &&
            result.file_ != global::ixdezo.SSPFile.DefaultInstance) {
            result.file_ = global::ixdezo.SSPFile.CreateBuilder(result.file_).MergeFrom(value).BuildPartial();
        } else {
          result.file_ = value;
        }
        result.hasFile_ = true;
        return this;
      }
      /// <summary>
      /// Stores null; the File getter then falls back to the default instance.
      /// </summary>
      public Builder ClearFile() {
        PrepareBuilder();
        result.hasFile_ = false;
        result.file_ = null;
        return this;
      }
      
      public bool HasDataMd5 {
        get { return result.hasDataMd5; }
      }
      public string DataMd5 {
        get { return result.DataMd5; }
        set { SetDataMd5(value); }
      }
      /// <summary>
      /// Null is rejected; ClearDataMd5 removes the field and restores the empty string.
      /// </summary>
      public Builder SetDataMd5(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDataMd5 = true;
        result.dataMd5_ = value;
        return this;
      }
      public Builder ClearDataMd5() {
        PrepareBuilder();
        result.hasDataMd5 = false;
        result.dataMd5_ = "";
        return this;
      }
      
      public bool HasGzip {
        get { return result.hasGzip; }
      }
      public bool Gzip {
        get { return result.Gzip; }
        set { SetGzip(value); }
      }
      public Builder SetGzip(bool value) {
        PrepareBuilder();
        result.hasGzip = true;
        result.gzip_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value to false, matching a fresh message.
      /// </summary>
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
    /// Reading IxdeZoProtocol.Descriptor forces that class's static initialization, so the
    /// descriptor and accessor table returned by Descriptor and InternalFieldAccessors exist before
    /// this type is used.
    /// </summary>
    static SSPUploadFileRequest() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  #endregion
  
}

#endregion Designer generated code
