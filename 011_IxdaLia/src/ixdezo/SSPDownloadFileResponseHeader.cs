/*
 * Holds seven optional fields (a request type, a nested file, a nested data range, two bool flags,
 * an MD5 string and an I/O error code) as an immutable message, with a mutable Builder that
 * creates and changes it, on the Google.ProtocolBuffers runtime. Each field has a has-flag, and
 * only fields whose flag is set are sized, written and merged. The static ParseFrom overloads fill
 * a new Builder from bytes or a stream and then call BuildParsed. Callers who write a message set
 * fields on a Builder and build it. The Builder shares a read-only message until its first change
 * and then copies it, so later Builder calls do not alter a message that was already built.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPDownloadFileResponseHeader : pb::GeneratedMessage<SSPDownloadFileResponseHeader, SSPDownloadFileResponseHeader.Builder> {
    private SSPDownloadFileResponseHeader() { }
    private static readonly SSPDownloadFileResponseHeader defaultInstance = new SSPDownloadFileResponseHeader().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sorted order, which Array.BinarySearch in the Builder's MergeFrom
    /// requires. WriteTo picks names from this array by index, so Type is index 6 and File is index
    /// 2. Reordering it without also reordering _fieldTags and those indexes breaks name lookup.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "DataMd5", "ErrorCode", "File", "NeedMd5", "Range", "Ready", "Type" };
    /// <summary>
    /// Wire tags parallel to _fieldNames. Each tag is the field number shifted left three bits plus
    /// the wire type, so DataMd5 is 5&lt;&lt;3|2 = 42 (length-delimited) and ErrorCode is
    /// 7&lt;&lt;3|0 = 56 (varint). The stream switch in MergeFrom matches on these same values.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 42, 56, 18, 32, 26, 48, 8 };

    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// Value used when the field is unset. The getter returns it even while HasType is false, and
    /// ClearType restores it.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_DOWNLOAD_FILE_RESPONSE_HEADER;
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
      // Never returns null. When no file was set, or ClearFile nulled it, the shared
      // SSPFile.DefaultInstance comes back, so callers must test HasFile to tell an absent file
      // from an empty one.
      get { return file_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }

    public const int RangeFieldNumber = 3;
    private bool hasRange;
    private global::ixdezo.SSPDataRange range_;
    public bool HasRange {
      get { return hasRange; }
    }
    public global::ixdezo.SSPDataRange Range {
      // Same fallback as File: an unset range reads as SSPDataRange.DefaultInstance, never null.
      get { return range_ ?? global::ixdezo.SSPDataRange.DefaultInstance; }
    }

    public const int NeedMd5FieldNumber = 4;
    private bool hasNeedMd5;
    private bool needMd5_;
    public bool HasNeedMd5 {
      get { return hasNeedMd5; }
    }
    public bool NeedMd5 {
      get { return needMd5_; }
    }

    public const int DataMd5FieldNumber = 5;
    private bool hasDataMd5;
    /// <summary>
    /// SetDataMd5 rejects null and ClearDataMd5 restores this starting value, so the getter never
    /// returns null.
    /// </summary>
    private string dataMd5_ = "";
    public bool HasDataMd5 {
      get { return hasDataMd5; }
    }
    public string DataMd5 {
      get { return dataMd5_; }
    }

    public const int ReadyFieldNumber = 6;
    private bool hasReady;
    private bool ready_;
    public bool HasReady {
      get { return hasReady; }
    }
    public bool Ready {
      get { return ready_; }
    }

    public const int ErrorCodeFieldNumber = 7;
    private bool hasErrorCode;
    /// <summary>
    /// Value read while the field is unset, so an unset code and an explicitly sent one with this
    /// value look the same unless HasErrorCode is checked.
    /// </summary>
    private global::ixdezo.SSPFileIOError errorCode_ = global::ixdezo.SSPFileIOError.FILE_IO_UNKNOW_ERROR;
    public bool HasErrorCode {
      get { return hasErrorCode; }
    }
    public global::ixdezo.SSPFileIOError ErrorCode {
      get { return errorCode_; }
    }

    public static SSPDownloadFileResponseHeader DefaultInstance {
      get { return defaultInstance; }
    }

    public override SSPDownloadFileResponseHeader DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SSPDownloadFileResponseHeader ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPDownloadFileResponseHeader__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SSPDownloadFileResponseHeader, SSPDownloadFileResponseHeader.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPDownloadFileResponseHeader__FieldAccessorTable; }
    }

    /// <summary>
    /// No field is required, so every instance counts as complete, including one with no fields
    /// set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes each present field in ascending field-number order, passing its name from _fieldNames
    /// along with its number. It then appends the unknown fields kept from parsing so they
    /// round-trip. Reading SerializedSize first fills the memoized size before any bytes are
    /// written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _fieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[6], (int) Type, Type);
      }
      if (hasFile) {
        output.WriteMessage(2, field_names[2], File);
      }
      if (hasRange) {
        output.WriteMessage(3, field_names[4], Range);
      }
      if (hasNeedMd5) {
        output.WriteBool(4, field_names[3], NeedMd5);
      }
      if (hasDataMd5) {
        output.WriteString(5, field_names[0], DataMd5);
      }
      if (hasReady) {
        output.WriteBool(6, field_names[5], Ready);
      }
      if (hasErrorCode) {
        output.WriteEnum(7, field_names[1], (int) ErrorCode, ErrorCode);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Any real size is zero or more, so the sentinel
    /// cannot collide with one.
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
    /// Adds up the encoded size of each present field, counting both its tag and its payload;
    /// nested messages also count their length prefix. For example, a message holding only Type,
    /// with an enum value below 128, takes one tag byte plus one varint byte, 2 in all. The sum is
    /// cached, so later calls return it without counting again.
    /// </summary>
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
      if (hasRange) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Range);
      }
      if (hasNeedMd5) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, NeedMd5);
      }
      if (hasDataMd5) {
        size += pb::CodedOutputStream.ComputeStringSize(5, DataMd5);
      }
      if (hasReady) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, Ready);
      }
      if (hasErrorCode) {
        size += pb::CodedOutputStream.ComputeEnumSize(7, (int) ErrorCode);
      }
      // Unknown fields kept from parsing count too, because WriteTo emits them.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh Builder merges the input, then
    /// BuildParsed returns the finished message. The overloads differ only in the input kind and in
    /// whether an extension registry is passed.
    /// </summary>
    public static SSPDownloadFileResponseHeader ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPDownloadFileResponseHeader ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPDownloadFileResponseHeader ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPDownloadFileResponseHeader ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPDownloadFileResponseHeader ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPDownloadFileResponseHeader ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first and stop after that many bytes, so several
    /// messages can follow each other in one stream.
    /// </summary>
    public static SSPDownloadFileResponseHeader ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SSPDownloadFileResponseHeader ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPDownloadFileResponseHeader ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPDownloadFileResponseHeader ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. The message has no setters of its own, and freezing is tracked by
    /// the Builder through resultIsReadOnly.
    /// </summary>
    private SSPDownloadFileResponseHeader MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPDownloadFileResponseHeader prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Reading IxdeZoProtocol.Descriptor forces that class's static initializer to run before this
    /// type is used. The result of the comparison is discarded.
    /// </summary>
    static SSPDownloadFileResponseHeader() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
    /// <summary>
    /// Copy-on-write builder. result starts as a shared read-only message, either the default
    /// instance or a prototype, and is copied only when PrepareBuilder runs before the first
    /// change. Getters read result directly, so reading a field never copies.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPDownloadFileResponseHeader, Builder> {
      /// <summary>
      /// True while result may be shared with callers or with the static default instance, so it
      /// must not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPDownloadFileResponseHeader result;

      protected override Builder ThisBuilder {
        get { return this; }
      }


      public Builder() {
        object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
        result = global::ixdezo.SSPDownloadFileResponseHeader.DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the prototype without copying it. ToBuilder goes through here, so turning a message
      /// into a builder costs nothing until a field is changed.
      /// </summary>
      internal Builder(SSPDownloadFileResponseHeader cloneFrom) {
        object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Returns a private, writable result. When the current one is read-only, it makes a new
      /// empty message and merges the old one's present fields into it. Every mutator calls this
      /// first, and skipping it would change the default instance or a message already built. The
      /// flag is cleared before MergeFrom, so MergeFrom's own PrepareBuilder call sees a writable
      /// result and returns at once.
      /// </summary>
      private SSPDownloadFileResponseHeader PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPDownloadFileResponseHeader original = result;
          result = new SSPDownloadFileResponseHeader();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override SSPDownloadFileResponseHeader MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all fields by pointing back at the shared default instance rather than clearing each
      /// field.
      /// </summary>
      public override Builder Clear() {
        result = global::ixdezo.SSPDownloadFileResponseHeader.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied through
      /// MergeFrom, so later changes to either builder stay apart.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPDownloadFileResponseHeader.Descriptor; }
      }

      public override SSPDownloadFileResponseHeader DefaultInstanceForType {
        get { return global::ixdezo.SSPDownloadFileResponseHeader.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and hands it out, so the next change makes a copy instead of
      /// altering the returned message. Calling this twice with no change in between returns the
      /// same instance.
      /// </summary>
      public override SSPDownloadFileResponseHeader BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the typed merge. Any other IMessage goes to the base class's
      /// generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPDownloadFileResponseHeader) {
          return MergeFrom((SSPDownloadFileResponseHeader) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(SSPDownloadFileResponseHeader other) {
        // Merging the default instance would change nothing, so the method returns before
        // PrepareBuilder can make a copy. The check compares references only.
        if (other == global::ixdezo.SSPDownloadFileResponseHeader.DefaultInstance) return this;
        PrepareBuilder();
        // Scalar and enum fields present in other overwrite this builder's values. The nested File
        // and Range are merged into the existing ones instead of replaced.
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
        if (other.HasDataMd5) {
          DataMd5 = other.DataMd5;
        }
        if (other.HasReady) {
          Ready = other.Ready;
        }
        if (other.HasErrorCode) {
          ErrorCode = other.ErrorCode;
        }
        // Unknown fields from other are combined with this builder's own rather than replacing
        // them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, switching on the full tag. A
      /// known field number arriving with another wire type therefore falls to default and is kept
      /// as an unknown field. Unknown data collects in a builder made lazily from the current
      /// UnknownFields and is stored back only if something was added.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input gave the field by name. The name is looked up
          // in the sorted _fieldNames and turned into its tag; for example, "Ready" becomes 48. A
          // name that is not found is kept as an unknown field, and the loop moves on.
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
              // An end-group tag closes the group this message was read from, so parsing returns
              // here after saving any unknown fields.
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
              // ReadEnum returns false for a number that is not a defined SSPRequestType. If it
              // also gives back the raw int, that value is kept as unknown varint field 1 so it
              // survives re-serialization, and hasType is left unchanged.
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
              // If File is already present, the new bytes are merged into it, so a second
              // occurrence of field 2 combines with the first instead of replacing it.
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
              // ReadBool's return value becomes the has-flag. For scalar fields, a later
              // occurrence simply overwrites an earlier one.
              result.hasNeedMd5 = input.ReadBool(ref result.needMd5_);
              break;
            }
            case 42: {
              result.hasDataMd5 = input.ReadString(ref result.dataMd5_);
              break;
            }
            case 48: {
              result.hasReady = input.ReadBool(ref result.ready_);
              break;
            }
            case 56: {
              object unknown;
              // Same rule as Type: an undefined error number is kept as unknown varint field 7
              // rather than dropped.
              if(input.ReadEnum(ref result.errorCode_, out unknown)) {
                result.hasErrorCode = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(7, (ulong)(int)unknown);
              }
              break;
            }
          }
        }

        // Saves unknown fields collected when the input ran out normally.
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
      /// <summary>
      /// Resets the field to the value it starts with, so Type reads the same as a field that was
      /// never set.
      /// </summary>
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.GET_DOWNLOAD_FILE_RESPONSE_HEADER;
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
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFile = true;
        result.file_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message that the sub-builder's Build returns, not the builder itself.
      /// </summary>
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
        // When a file is set and is not the shared default, value is merged into a new copy of it
        // through SSPFile's builder. Otherwise value is stored as it is.
        if (result.hasFile &&
            result.file_ != global::ixdezo.SSPFile.DefaultInstance) {
            result.file_ = global::ixdezo.SSPFile.CreateBuilder(result.file_).MergeFrom(value).BuildPartial();
        } else {
          result.file_ = value;
        }
        result.hasFile = true;
        return this;
      }
      /// <summary>
      /// Sets the field to null; the File getter then falls back to SSPFile.DefaultInstance.
      /// </summary>
      public Builder ClearFile() {
        PrepareBuilder();
        result.hasFile = false;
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
      /// Same rule as MergeFile: merge into an existing non-default range, otherwise store value.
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
      public Builder SetNeedMd5(bool value) {
        PrepareBuilder();
        result.hasNeedMd5 = true;
        result.needMd5_ = value;
        return this;
      }
      /// <summary>
      /// Restores false, the value an unset bool reads as, so only HasNeedMd5 shows the difference.
      /// </summary>
      public Builder ClearNeedMd5() {
        PrepareBuilder();
        result.hasNeedMd5 = false;
        result.needMd5_ = false;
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
      /// Null is rejected so DataMd5 never reads null. Any non-null string, of any length, sets
      /// HasDataMd5.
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

      public bool HasReady {
        get { return result.hasReady; }
      }
      public bool Ready {
        get { return result.Ready; }
        set { SetReady(value); }
      }
      public Builder SetReady(bool value) {
        PrepareBuilder();
        result.hasReady = true;
        result.ready_ = value;
        return this;
      }
      public Builder ClearReady() {
        PrepareBuilder();
        result.hasReady = false;
        result.ready_ = false;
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
      /// <summary>
      /// Restores FILE_IO_UNKNOW_ERROR, the field's starting value, and clears the has-flag, so
      /// readers must test HasErrorCode to tell an unset code from a sent one.
      /// </summary>
      public Builder ClearErrorCode() {
        PrepareBuilder();
        result.hasErrorCode = false;
        result.errorCode_ = global::ixdezo.SSPFileIOError.FILE_IO_UNKNOW_ERROR;
        return this;
      }
    }
  }
  #endregion
  
}
