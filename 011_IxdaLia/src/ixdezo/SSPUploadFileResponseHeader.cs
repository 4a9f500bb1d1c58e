/*
 * Holds one message with four optional fields (a request type, a nested SSPFile, a ready flag and
 * a file I/O error code) and converts it to and from protocol buffer input and output streams. A
 * message is not changed after it is built. Callers either parse it with the static
 * ParseFrom/ParseDelimitedFrom methods or fill a nested Builder, and both paths run through
 * Builder.MergeFrom and end in a build call. The Builder keeps one result instance and copies it
 * only on the first change, so setters and merges do not alter shared instances such as
 * DefaultInstance. Each field has a has-flag, and size computation and WriteTo emit only flagged
 * fields, in field-number order, followed by any preserved unknown fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPUploadFileResponseHeader : pb::GeneratedMessage<SSPUploadFileResponseHeader, SSPUploadFileResponseHeader.Builder> {
    /// <summary>
    /// Shared empty instance, with every has-flag false. Builders start from it and MergeFrom skips
    /// it by reference, so it must stay unmodified.
    /// </summary>
    private static readonly SSPUploadFileResponseHeader defaultInstance = new SSPUploadFileResponseHeader().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal alphabetical order because the parser finds them with
    /// Array.BinarySearch. _fieldTags is index-aligned with them. Each tag is field number shifted
    /// left by 3 plus the wire type: "error_code" is 4&lt;&lt;3|0 = 32, "file" is 2&lt;&lt;3|2 =
    /// 18, "ready" is 3&lt;&lt;3|0 = 24 and "type" is 1&lt;&lt;3|0 = 8.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "error_code", "file", "ready", "type" };
    private static readonly uint[] _fieldTags = new uint[] { 32, 18, 24, 8 };

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification="Readonly message.")]
    static SSPUploadFileResponseHeader() {
      // Reading the protocol descriptor here forces IxdeZoProtocol's static setup to run before
      // this type's Descriptor or accessor table is used.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification="Readonly message.")]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPUploadFileResponseHeader() { }
    
    public static SSPUploadFileResponseHeader DefaultInstance {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return defaultInstance; }
    }
    
    public override SSPUploadFileResponseHeader DefaultInstanceForType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DefaultInstance; }
    }
    
    protected override SSPUploadFileResponseHeader ThisMessage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPUploadFileResponseHeader__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPUploadFileResponseHeader, SSPUploadFileResponseHeader.Builder> InternalFieldAccessors {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPUploadFileResponseHeader__FieldAccessorTable; }
    }
    
    /// <summary>
    /// There are no required fields to check, so every instance counts as initialized, including
    /// one with no fields set.
    /// </summary>
    public override bool IsInitialized {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return true;
      }
    }
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// The default is what Type returns while HasType is false. ClearType restores the same value,
    /// so Type alone cannot tell "unset" from "set to the default".
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_UPLOAD_FILE_RESPONSE;
    public bool HasType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return type_; }
    }
    
    public const int FileFieldNumber = 2;
    private bool hasFile;
    private global::ixdezo.SSPFile file_;
    public bool HasFile {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasFile; }
    }
    /// <summary>
    /// An unset or cleared file reads as SSPFile.DefaultInstance rather than null. Use HasFile to
    /// tell whether a file was actually present.
    /// </summary>
    public global::ixdezo.SSPFile File {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return file_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }
    
    public const int ReadyFieldNumber = 3;
    private bool hasReady;
    private bool ready_;
    public bool HasReady {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasReady; }
    }
    public bool Ready {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return ready_; }
    }
    
    public const int ErrorCodeFieldNumber = 4;
    private bool hasErrorCode;
    /// <summary>
    /// As with type_, this default is reported whenever HasErrorCode is false, and ClearErrorCode
    /// resets to it.
    /// </summary>
    private global::ixdezo.SSPFileIOError errorCode_ = global::ixdezo.SSPFileIOError.FILE_IO_UNKNOW_ERROR;
    public bool HasErrorCode {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasErrorCode; }
    }
    public global::ixdezo.SSPFileIOError ErrorCode {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return errorCode_; }
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written, so the size is cached for this
      // instance.
      CalculateSize();
      string[] field_names = _fieldNames;
      if (hasType) {
        // field_names is the alphabetically sorted array, so index 3 is "type", index 1 is "file",
        // index 2 is "ready" and index 0 is "error_code". These names are passed to the stream
        // alongside the field numbers.
        output.WriteEnum(1, field_names[3], (int) Type, Type);
      }
      if (hasFile) {
        output.WriteMessage(2, field_names[1], File);
      }
      if (hasReady) {
        output.WriteBool(3, field_names[2], Ready);
      }
      if (hasErrorCode) {
        output.WriteEnum(4, field_names[0], (int) ErrorCode, ErrorCode);
      }
      // Unknown fields kept from parsing are written last, so values this class cannot interpret
      // still round-trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// The sentinel -1 means "not yet computed". After the first computation the value is reused,
    /// which relies on the fields not changing afterwards.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    public override int SerializedSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalculateSize();
      }
    }
      
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      // Sums the encoded length of each present field. For example, with only Ready set the total
      // is 2 bytes: one tag byte (24) and one byte for the bool, plus any unknown-field bytes.
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasFile) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, File);
      }
      if (hasReady) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, Ready);
      }
      if (hasErrorCode) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) ErrorCode);
      }
      size += UnknownFields.SerializedSize;
      // Caches the result, so both SerializedSize and WriteTo return this value without
      // recomputing it.
      memoizedSerializedSize = size;
      return size;
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPUploadFileResponseHeader ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload builds a fresh Builder, merges the input into it and calls
      // BuildParsed. Malformed input surfaces as an exception from the merge step.
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPUploadFileResponseHeader ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPUploadFileResponseHeader ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPUploadFileResponseHeader ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPUploadFileResponseHeader ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPUploadFileResponseHeader ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPUploadFileResponseHeader ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited forms expect the message bytes to be preceded by their length, so several
      // messages can be read one after another from one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPUploadFileResponseHeader ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPUploadFileResponseHeader ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPUploadFileResponseHeader ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPUploadFileResponseHeader MakeReadOnly() {
      return this;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder(SSPUploadFileResponseHeader prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPUploadFileResponseHeader, Builder> {
      /// <summary>
      /// When resultIsReadOnly is true, result may be shared (DefaultInstance, a prototype or an
      /// already built message) and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPUploadFileResponseHeader result;
      
      protected override Builder ThisBuilder {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return this; }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder() {
        // Starting from the shared default avoids an allocation until something is actually set.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Builder(SSPUploadFileResponseHeader cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private SSPUploadFileResponseHeader PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPUploadFileResponseHeader original = result;
          result = new SSPUploadFileResponseHeader();
          // The flag must be cleared before MergeFrom(original), because MergeFrom calls
          // PrepareBuilder again. With the flag still true, that nested call would copy again and
          // never finish. If original is the default instance, MergeFrom returns at once and the
          // new instance stays empty.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base builder reaches the message through this property, so any access also makes
      /// result writable.
      /// </summary>
      protected override SSPUploadFileResponseHeader MessageBeingBuilt {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder(); }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPUploadFileResponseHeader.Descriptor; }
      }
      
      public override SSPUploadFileResponseHeader DefaultInstanceForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPUploadFileResponseHeader.DefaultInstance; }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override SSPUploadFileResponseHeader BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of this exact type take the field-by-field path below. Any other IMessage is
        // handled by the base class.
        if (other is SSPUploadFileResponseHeader) {
          return MergeFrom((SSPUploadFileResponseHeader) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(SSPUploadFileResponseHeader other) {
        // The reference check makes merging an empty default a no-op without allocating a writable
        // copy.
        if (other == global::ixdezo.SSPUploadFileResponseHeader.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasFile) {
          // Scalar fields that are present in other overwrite ours, while the nested file is
          // merged into any file we already hold.
          MergeFile(other.File);
        }
        if (other.HasReady) {
          Ready = other.Ready;
        }
        if (other.HasErrorCode) {
          ErrorCode = other.ErrorCode;
        }
        // Unknown fields from other are added to ours, not substituted for them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // With no registry given, the empty registry is used, so extension fields are kept as
        // unknown fields.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Makes result writable once, up front, because the cases below write result's private
        // fields directly.
        PrepareBuilder();
        // Created only when the first unrecognised field appears. It starts from the existing
        // UnknownFields so earlier entries are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input identifies fields by name. The name is mapped
          // to its binary tag so the same switch can handle it.
          if(tag == 0 && field_name != null) {
            // A negative result means the name is not one of the four fields, and the value is
            // stored as an unknown field under that name.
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
            // Tag 0 without a field name is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group. Unknown fields
              // collected so far are saved before returning, which leaves the rest of the stream
              // unread.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag (a field this class does not know) is read and kept so it can be
              // written back unchanged.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum returns false for a number that is not a defined SSPRequestType. Then
              // hasType stays false, and the raw number is kept below as unknown varint field 1 so
              // it is not lost.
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
              if (result.hasFile) {
                // If a file was already read, a repeated occurrence of field 2 merges into it
                // instead of replacing it.
                subBuilder.MergeFrom(File);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the File setter, which calls SetFile and so sets hasFile.
              File = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              // The has-flag follows whatever ReadBool reports for this value.
              result.hasReady = input.ReadBool(ref result.ready_);
              break;
            }
            case 32: {
              object unknown;
              // Same handling as field 1: an undefined SSPFileIOError number leaves hasErrorCode
              // false and is kept as unknown varint field 4.
              if(input.ReadEnum(ref result.errorCode_, out unknown)) {
                result.hasErrorCode = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(4, (ulong)(int)unknown);
              }
              break;
            }
          }
        }
        
        // Reached when the input ends without an end-group tag. Collected unknown fields are saved
        // here too.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasType; }
      }
      public global::ixdezo.SSPRequestType Type {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Type; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetType(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        // Clearing resets both the flag and the value, so Type reads the default again.
        result.type_ = global::ixdezo.SSPRequestType.GET_UPLOAD_FILE_RESPONSE;
        return this;
      }
      
      public bool HasFile {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasFile; }
      }
      public global::ixdezo.SSPFile File {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.File; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetFile(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetFile(global::ixdezo.SSPFile value) {
        // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder as it
        // was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFile = true;
        result.file_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetFile(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFile = true;
        // Stores the built message, not the builder, so later changes to builderForValue do not
        // reach this result.
        result.file_ = builderForValue.Build();
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder MergeFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // An existing non-default file is merged field by field into a new SSPFile. Otherwise the
        // incoming value is stored as is. In both cases hasFile ends up true.
        if (result.hasFile &&
            result.file_ != global::ixdezo.SSPFile.DefaultInstance) {
            result.file_ = global::ixdezo.SSPFile.CreateBuilder(result.file_).MergeFrom(value).BuildPartial();
        } else {
          result.file_ = value;
        }
        result.hasFile = true;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearFile() {
        PrepareBuilder();
        result.hasFile = false;
        // Storing null here is what makes the File getter fall back to SSPFile.DefaultInstance.
        result.file_ = null;
        return this;
      }
      
      public bool HasReady {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasReady; }
      }
      public bool Ready {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Ready; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetReady(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetReady(bool value) {
        PrepareBuilder();
        // Setting false still sets hasReady, so an explicit false is written out, while an unset
        // flag is not.
        result.hasReady = true;
        result.ready_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearReady() {
        PrepareBuilder();
        result.hasReady = false;
        result.ready_ = false;
        return this;
      }
      
      public bool HasErrorCode {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasErrorCode; }
      }
      public global::ixdezo.SSPFileIOError ErrorCode {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.ErrorCode; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetErrorCode(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetErrorCode(global::ixdezo.SSPFileIOError value) {
        PrepareBuilder();
        result.hasErrorCode = true;
        result.errorCode_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearErrorCode() {
        PrepareBuilder();
        result.hasErrorCode = false;
        // Resets to the same default used for an unread error code, so ErrorCode alone cannot show
        // whether it was cleared.
        result.errorCode_ = global::ixdezo.SSPFileIOError.FILE_IO_UNKNOW_ERROR;
        return this;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
