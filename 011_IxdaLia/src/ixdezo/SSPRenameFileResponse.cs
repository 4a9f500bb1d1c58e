/*
 * Holds one rename-file response as a protocol buffer message: a request type, a source and a
 * target SSPFile, a succeed flag, an error code and an error message, each paired with a has-flag.
 * The static ParseFrom methods make a Builder, merge the input into it and call BuildParsed.
 * WriteTo sends the set fields back out, and SerializedSize works out and caches their encoded
 * length. The nested Builder shares its result instance copy-on-write: it starts out pointing at a
 * read-only message and copies that into a fresh instance before its first change. Only fields
 * whose has-flag is true are written, sized or merged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPRenameFileResponse : pb::GeneratedMessage<SSPRenameFileResponse, SSPRenameFileResponse.Builder> {
    private SSPRenameFileResponse() { }
    /// <summary>
    /// One shared empty instance; Builder() and Clear() point at it, and MergeFrom compares against
    /// it by reference to skip merging an empty message.
    /// </summary>
    private static readonly SSPRenameFileResponse defaultInstance = new SSPRenameFileResponse().MakeReadOnly();
    /// <summary>
    /// Sorted by ordinal order so BinarySearch in MergeFrom works, and _fieldTags is parallel to
    /// it: each tag is field number shifted left by 3 ORed with the wire type, e.g. "sourceFile" at
    /// index 2 maps to 18 = 2&lt;&lt;3|2 (length-delimited) and "type" at index 5 maps to 8 =
    /// 1&lt;&lt;3|0 (varint).
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "errorCode", "errorMessage", "sourceFile", "succeed", "targetFile", "type" };
    private static readonly uint[] _fieldTags = new uint[] { 40, 50, 18, 32, 26, 8 };

    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// Value reported by Type while hasType is false; ClearType puts the same value back.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_RENAME_FILE_REQUEST;
    
    public const int SourceFileFieldNumber = 2;
    private bool hasSourceFile;
    /// <summary>
    /// Stays null until set; the SourceFile getter then returns SSPFile.DefaultInstance instead of
    /// null.
    /// </summary>
    private global::ixdezo.SSPFile sourceFile_;

    public const int TargetFileFieldNumber = 3;
    private bool hasTargetFile;
    private global::ixdezo.SSPFile targetFile_;

    public const int SucceedFieldNumber = 4;
    private bool hasSucceed;
    private bool succeed_;

    public const int ErrorCodeFieldNumber = 5;
    private bool hasErrorCode;
    /// <summary>
    /// Value reported by ErrorCode while hasErrorCode is false, and restored by ClearErrorCode.
    /// </summary>
    private global::ixdezo.SSPFileIOError errorCode_ = global::ixdezo.SSPFileIOError.FILE_IO_UNKNOW_ERROR;

    public const int ErrorMessageFieldNumber = 6;
    private bool hasErrorMessage;
    /// <summary>
    /// Starts as the empty string rather than null, so ErrorMessage never returns null.
    /// </summary>
    private string errorMessage_ = "";

    /// <summary>
    /// -1 means no size has been worked out yet; CalculateSize stores its total here and later
    /// calls return it without recounting.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    public static SSPRenameFileResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override SSPRenameFileResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SSPRenameFileResponse ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPRenameFileResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SSPRenameFileResponse, SSPRenameFileResponse.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPRenameFileResponse__FieldAccessorTable; }
    }
    
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public bool HasSourceFile {
      get { return hasSourceFile; }
    }
    public global::ixdezo.SSPFile SourceFile {
      get { return sourceFile_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }

    public bool HasTargetFile {
      get { return hasTargetFile; }
    }
    public global::ixdezo.SSPFile TargetFile {
      get { return targetFile_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }
    
    public bool HasSucceed {
      get { return hasSucceed; }
    }
    public bool Succeed {
      get { return succeed_; }
    }
    
    public bool HasErrorCode {
      get { return hasErrorCode; }
    }
    public global::ixdezo.SSPFileIOError ErrorCode {
      get { return errorCode_; }
    }

    public bool HasErrorMessage {
      get { return hasErrorMessage; }
    }
    public string ErrorMessage {
      get { return errorMessage_; }
    }

    /// <summary>
    /// Returns true without looking at any has-flag, so a message with no fields set still counts
    /// as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes fields in field-number order 1 to 6, skipping any whose has-flag is false, then the
    /// unknown fields kept from parsing so they survive a round trip; field_names is indexed by
    /// sorted position, which is why Type uses index 5.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The value is not used here, but reading SerializedSize fills memoizedSerializedSize before
      // any bytes go out.
      int size = SerializedSize;
      string[] field_names = _fieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[5], (int) Type, Type);
      }
      if (hasSourceFile) {
        output.WriteMessage(2, field_names[2], SourceFile);
      }
      if (hasTargetFile) {
        output.WriteMessage(3, field_names[4], TargetFile);
      }
      if (hasSucceed) {
        output.WriteBool(4, field_names[3], Succeed);
      }
      if (hasErrorCode) {
        output.WriteEnum(5, field_names[0], (int) ErrorCode, ErrorCode);
      }
      if (hasErrorMessage) {
        output.WriteString(6, field_names[1], ErrorMessage);
      }
      UnknownFields.WriteTo(output);
    }
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalculateSize();
      }
    }
    /// <summary>
    /// Adds tag plus value bytes for each set field and the unknown fields, e.g. with only Succeed
    /// = true set the total is 1 tag byte (32) plus 1 value byte = 2.
    /// </summary>
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasSourceFile) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, SourceFile);
      }
      if (hasTargetFile) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, TargetFile);
      }
      if (hasSucceed) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, Succeed);
      }
      if (hasErrorCode) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) ErrorCode);
      }
      if (hasErrorMessage) {
        size += pb::CodedOutputStream.ComputeStringSize(6, ErrorMessage);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same path: a new Builder, a MergeFrom on it, a cast
    /// back to Builder because MergeFrom is typed on the base, then BuildParsed.
    /// </summary>
    public static SSPRenameFileResponse ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPRenameFileResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPRenameFileResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPRenameFileResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPRenameFileResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPRenameFileResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can follow
    /// one another in one stream.
    /// </summary>
    public static SSPRenameFileResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SSPRenameFileResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPRenameFileResponse ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPRenameFileResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged; read-only status is tracked by the Builder's resultIsReadOnly flag,
    /// not inside the message.
    /// </summary>
    private SSPRenameFileResponse MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder wraps this very instance; nothing is copied until the builder's first change goes
    /// through PrepareBuilder.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPRenameFileResponse prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPRenameFileResponse, Builder> {
      /// <summary>
      /// True while result may be shared (the default instance, a prototype, or a message already
      /// handed out by BuildPartial), meaning it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPRenameFileResponse result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = global::ixdezo.SSPRenameFileResponse.DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(SSPRenameFileResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step run before each change: when result is shared it moves to a fresh
      /// instance and copies the old fields in through MergeFrom, whose own call to PrepareBuilder
      /// then finds the flag false and returns; copying from DefaultInstance returns at once and
      /// leaves the fresh instance empty.
      /// </summary>
      private SSPRenameFileResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPRenameFileResponse original = result;
          result = new SSPRenameFileResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPRenameFileResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default instance without allocating; the next change copies it
      /// first.
      /// </summary>
      public override Builder Clear() {
        result = global::ixdezo.SSPRenameFileResponse.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders because each copies before writing; a
      /// mutable one is copied field by field so the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPRenameFileResponse.Descriptor; }
      }
      
      public override SSPRenameFileResponse DefaultInstanceForType {
        get { return global::ixdezo.SSPRenameFileResponse.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks result read-only and returns that same instance, so further changes on this builder
      /// copy first and the returned message keeps its values.
      /// </summary>
      public override SSPRenameFileResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of any other type go to the library base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPRenameFileResponse) {
          return MergeFrom((SSPRenameFileResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Set scalar, enum and string fields in other overwrite ours, set SSPFile fields are merged
      /// field by field through MergeSourceFile and MergeTargetFile, unset fields leave ours as
      /// they are, and unknown fields are added as well.
      /// </summary>
      public override Builder MergeFrom(SSPRenameFileResponse other) {
        if (other == global::ixdezo.SSPRenameFileResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasSourceFile) {
          MergeSourceFile(other.SourceFile);
        }
        if (other.HasTargetFile) {
          MergeTargetFile(other.TargetFile);
        }
        if (other.HasSucceed) {
          Succeed = other.Succeed;
        }
        if (other.HasErrorCode) {
          ErrorCode = other.ErrorCode;
        }
        if (other.HasErrorMessage) {
          ErrorMessage = other.ErrorMessage;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears; when ReadTag yields tag 0
      /// with a field name, the name is looked up in _fieldNames and turned into its tag, and names
      /// not found are kept as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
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
          // Tag 0 is rejected as invalid; an end-group tag ends this message early and returns;
          // any other unmatched tag is stored in unknownFields.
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
            // When the number is not a defined SSPRequestType value it comes back as an int and is
            // kept as a varint of field 1, so it is written again later; hasType keeps its earlier
            // value.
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
            // When a source file is already set, the new occurrence is merged into it rather than
            // replacing it, so a field sent more than once is combined.
            case 18: {
              global::ixdezo.SSPFile.Builder subBuilder = global::ixdezo.SSPFile.CreateBuilder();
              if (result.hasSourceFile) {
                subBuilder.MergeFrom(SourceFile);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SourceFile = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::ixdezo.SSPFile.Builder subBuilder = global::ixdezo.SSPFile.CreateBuilder();
              if (result.hasTargetFile) {
                subBuilder.MergeFrom(TargetFile);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TargetFile = subBuilder.BuildPartial();
              break;
            }
            // ReadBool reports whether a value was read, and that result becomes the has-flag.
            case 32: {
              result.hasSucceed = input.ReadBool(ref result.succeed_);
              break;
            }
            // Same handling as field 1: undefined SSPFileIOError numbers are kept as a varint of
            // field 5.
            case 40: {
              object unknown;
              if(input.ReadEnum(ref result.errorCode_, out unknown)) {
                result.hasErrorCode = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(5, (ulong)(int)unknown);
              }
              break;
            }
            case 50: {
              result.hasErrorMessage = input.ReadString(ref result.errorMessage_);
              break;
            }
          }
        }
        
        // The unknown-field builder starts from the existing UnknownFields, so earlier entries are
        // kept; it is only assigned back when this parse touched it.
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
      /// Any value, the default one included, sets hasType, so it will be written.
      /// </summary>
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.GET_RENAME_FILE_REQUEST;
        return this;
      }
      
      public bool HasSourceFile {
        get { return result.hasSourceFile; }
      }
      public global::ixdezo.SSPFile SourceFile {
        get { return result.SourceFile; }
        set { SetSourceFile(value); }
      }
      /// <summary>
      /// Rejects null and replaces any earlier source file outright, unlike MergeSourceFile.
      /// </summary>
      public Builder SetSourceFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSourceFile = true;
        result.sourceFile_ = value;
        return this;
      }
      /// <summary>
      /// Stores whatever builderForValue.Build() returns, not the builder itself.
      /// </summary>
      public Builder SetSourceFile(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSourceFile = true;
        result.sourceFile_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default source file is already set, value's fields are merged into a copy of
      /// it; otherwise value is stored as it is. Either way hasSourceFile becomes true.
      /// </summary>
      public Builder MergeSourceFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSourceFile &&
            result.sourceFile_ != global::ixdezo.SSPFile.DefaultInstance) {
            result.sourceFile_ = global::ixdezo.SSPFile.CreateBuilder(result.sourceFile_).MergeFrom(value).BuildPartial();
        } else {
          result.sourceFile_ = value;
        }
        result.hasSourceFile = true;
        return this;
      }
      /// <summary>
      /// Sets the field back to null so the getter falls back to SSPFile.DefaultInstance.
      /// </summary>
      public Builder ClearSourceFile() {
        PrepareBuilder();
        result.hasSourceFile = false;
        result.sourceFile_ = null;
        return this;
      }
      
      public bool HasTargetFile {
        get { return result.hasTargetFile; }
      }
      public global::ixdezo.SSPFile TargetFile {
        get { return result.TargetFile; }
        set { SetTargetFile(value); }
      }
      /// <summary>
      /// Same rules as SetSourceFile: null is rejected and the earlier value is replaced.
      /// </summary>
      public Builder SetTargetFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTargetFile = true;
        result.targetFile_ = value;
        return this;
      }
      public Builder SetTargetFile(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTargetFile = true;
        result.targetFile_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeSourceFile, applied to the target file.
      /// </summary>
      public Builder MergeTargetFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTargetFile &&
            result.targetFile_ != global::ixdezo.SSPFile.DefaultInstance) {
            result.targetFile_ = global::ixdezo.SSPFile.CreateBuilder(result.targetFile_).MergeFrom(value).BuildPartial();
        } else {
          result.targetFile_ = value;
        }
        result.hasTargetFile = true;
        return this;
      }
      /// <summary>
      /// Sets the field back to null so TargetFile falls back to SSPFile.DefaultInstance.
      /// </summary>
      public Builder ClearTargetFile() {
        PrepareBuilder();
        result.hasTargetFile = false;
        result.targetFile_ = null;
        return this;
      }
      
      public bool HasSucceed {
        get { return result.hasSucceed; }
      }
      public bool Succeed {
        get { return result.Succeed; }
        set { SetSucceed(value); }
      }
      /// <summary>
      /// Setting false still sets hasSucceed, so an explicit false is written, whereas a cleared
      /// field is left out.
      /// </summary>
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
      /// <summary>
      /// Setting FILE_IO_UNKNOW_ERROR still sets the has-flag, so the value is written even though
      /// it equals the default.
      /// </summary>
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
      
      public bool HasErrorMessage {
        get { return result.hasErrorMessage; }
      }
      public string ErrorMessage {
        get { return result.ErrorMessage; }
        set { SetErrorMessage(value); }
      }
      /// <summary>
      /// Null is rejected; an empty string is accepted and still sets hasErrorMessage, so it is
      /// written, unlike the cleared state.
      /// </summary>
      public Builder SetErrorMessage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasErrorMessage = true;
        result.errorMessage_ = value;
        return this;
      }
      /// <summary>
      /// Resets to the empty string rather than null, so the getter keeps returning a non-null
      /// value.
      /// </summary>
      public Builder ClearErrorMessage() {
        PrepareBuilder();
        result.hasErrorMessage = false;
        result.errorMessage_ = "";
        return this;
      }
    }
    /// <summary>
    /// Touching the file descriptor runs IxdeZoProtocol's static setup, so the descriptor and
    /// accessor tables are ready before Descriptor or InternalFieldAccessors read them.
    /// </summary>
    static SSPRenameFileResponse() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
