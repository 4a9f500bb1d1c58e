/*
 * Holds a protocol buffers message with five optional fields (a request-type enum, a nested
 * SSPFile, a success flag, an error-code enum and an error message) and a Builder that creates and
 * fills it. The static ParseFrom and ParseDelimitedFrom methods read messages: each runs a fresh
 * Builder's MergeFrom over the input and finishes with BuildParsed. WriteTo writes them, and
 * SerializedSize computes their byte count once and caches it. The Builder works copy-on-write: it
 * starts from a shared instance marked read-only and copies it into a new private instance on the
 * first change, so DefaultInstance and messages already handed out are not altered through it.
 * Each field keeps a has-flag beside its value, and only fields whose flag is set are written,
 * sized or merged.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPCreateFolderResponse : pb::GeneratedMessage<SSPCreateFolderResponse, SSPCreateFolderResponse.Builder> {
    /// <summary>
    /// Shared empty message with every has-flag false. The Builder starts from it and Clear returns
    /// to it. MergeFrom(SSPCreateFolderResponse) skips it by reference comparison, so merging it
    /// costs nothing.
    /// </summary>
    private static readonly SSPCreateFolderResponse defaultInstance = new SSPCreateFolderResponse().MakeReadOnly();
    /// <summary>
    /// Names are sorted in ordinal order, which Array.BinarySearch in MergeFrom requires. A new
    /// field's name must go in at its sorted place, with its tag at the same index in
    /// _ixdezoProtocolFieldTags. WriteTo picks names by position, so its indexes would shift as
    /// well.
    /// </summary>
    private static readonly string[] _ixdezoProtocolFieldNames = new string[] { "ErrorCode", "ErrorMessage", "File", "Succeed", "Type" };
    /// <summary>
    /// Wire tags parallel to the names; each is the field number shifted left three bits, OR the
    /// wire type. ErrorCode is 4&lt;&lt;3|0 = 32 (varint), ErrorMessage 5&lt;&lt;3|2 = 42
    /// (length-delimited), File 2&lt;&lt;3|2 = 18, Succeed 3&lt;&lt;3|0 = 24 and Type 1&lt;&lt;3|0
    /// = 8.
    /// </summary>
    private static readonly uint[] _ixdezoProtocolFieldTags = new uint[] { 32, 42, 18, 24, 8 };
    
    #region Constructors
    /// <summary>
    /// Sets the value fields to the same defaults the Builder's Clear methods restore, so an unset
    /// field reads as GET_CREATE_FOLDER_REQUEST, FILE_IO_UNKNOW_ERROR or an empty string. file_
    /// stays null, and the File getter substitutes SSPFile.DefaultInstance. A
    /// memoizedSerializedSize of -1 marks the size as not yet computed.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPCreateFolderResponse() {
      type_ = global::ixdezo.SSPRequestType.GET_CREATE_FOLDER_REQUEST;
      errorCode_ = global::ixdezo.SSPFileIOError.FILE_IO_UNKNOW_ERROR;
      errorMessage_ = "";
      memoizedSerializedSize = -1;
    }
    #endregion
    
    public static SSPCreateFolderResponse DefaultInstance {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return defaultInstance; }
    }
    
    public override SSPCreateFolderResponse DefaultInstanceForType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DefaultInstance; }
    }
    
    protected override SSPCreateFolderResponse ThisMessage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPCreateFolderResponse__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPCreateFolderResponse, SSPCreateFolderResponse.Builder> InternalFieldAccessors {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPCreateFolderResponse__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Each field pairs a has-flag with its value. The flag, not the value, decides whether the
    /// field is written, sized or merged, so a field explicitly set to its default (for example
    /// Succeed false) is still sent.
    /// </summary>
    private bool hasType;
    private global::ixdezo.SSPRequestType type_;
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
    /// Never returns null: an unset or cleared File reads as SSPFile.DefaultInstance, so only
    /// HasFile tells absence apart from an empty file.
    /// </summary>
    public global::ixdezo.SSPFile File {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return file_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }
    
    public const int SucceedFieldNumber = 3;
    private bool hasSucceed;
    private bool succeed_;
    public bool HasSucceed {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasSucceed; }
    }
    public bool Succeed {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return succeed_; }
    }
    
    public const int ErrorCodeFieldNumber = 4;
    private bool hasErrorCode;
    private global::ixdezo.SSPFileIOError errorCode_;
    public bool HasErrorCode {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasErrorCode; }
    }
    public global::ixdezo.SSPFileIOError ErrorCode {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return errorCode_; }
    }
    
    public const int ErrorMessageFieldNumber = 5;
    private bool hasErrorMessage;
    private string errorMessage_;
    public bool HasErrorMessage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasErrorMessage; }
    }
    public string ErrorMessage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return errorMessage_; }
    }
    
    /// <summary>
    /// Returns true whatever fields are set; nothing here requires a field or checks the nested
    /// File.
    /// </summary>
    public override bool IsInitialized {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes the set fields in ascending field number, then any unknown fields kept from parsing.
    /// The name passed with each write is taken from _ixdezoProtocolFieldNames by its sorted
    /// position, so Type uses index 4 and ErrorCode index 0.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here computes and stores the total size in memoizedSerializedSize
      // before any bytes go out.
      int size = SerializedSize;
      string[] field_names = _ixdezoProtocolFieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[4], (int) Type, Type);
      }
      if (hasFile) {
        output.WriteMessage(2, field_names[2], File);
      }
      if (hasSucceed) {
        output.WriteBool(3, field_names[3], Succeed);
      }
      if (hasErrorCode) {
        output.WriteEnum(4, field_names[0], (int) ErrorCode, ErrorCode);
      }
      if (hasErrorMessage) {
        output.WriteString(5, field_names[1], ErrorMessage);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed. Once a size is stored, nothing in this class resets it, so it
    /// reflects the fields as they were at the first call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        // Example: with only Succeed set to true and no unknown fields, the size is 1 tag byte for
        // tag 24 plus 1 byte for the bool, giving 2. Adding ErrorMessage "abc" adds 1 tag byte, 1
        // length byte and 3 content bytes, giving 7.
        size = 0;
        if (hasType) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
        }
        if (hasFile) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, File);
        }
        if (hasSucceed) {
          size += pb::CodedOutputStream.ComputeBoolSize(3, Succeed);
        }
        if (hasErrorCode) {
          size += pb::CodedOutputStream.ComputeEnumSize(4, (int) ErrorCode);
        }
        if (hasErrorMessage) {
          size += pb::CodedOutputStream.ComputeStringSize(5, ErrorMessage);
        }
        size += UnknownFields.SerializedSize;
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Every ParseFrom and ParseDelimitedFrom overload follows the same path: a new empty Builder,
    /// one MergeFrom over the input, then BuildParsed. The delimited forms read one length-prefixed
    /// message rather than the stream to its end.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPCreateFolderResponse ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPCreateFolderResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPCreateFolderResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPCreateFolderResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPCreateFolderResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPCreateFolderResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPCreateFolderResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPCreateFolderResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPCreateFolderResponse ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPCreateFolderResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    /// <summary>
    /// Returns the same instance unchanged. The message has no setters of its own; the Builder's
    /// resultIsReadOnly flag is what keeps a built message from being written again.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPCreateFolderResponse MakeReadOnly() {
      return this;
    }
    
    /// <summary>
    /// CreateBuilder starts empty. ToBuilder and CreateBuilder(prototype) start from an existing
    /// message, which the new Builder shares rather than copies until its first change.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder(SSPCreateFolderResponse prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Fills messages copy-on-write. result is the message being built; while resultIsReadOnly is
    /// true it may be shared (DefaultInstance, a prototype or an already built message) and must
    /// not be written, so every mutator calls PrepareBuilder first.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPCreateFolderResponse, Builder> {
      private bool resultIsReadOnly;
      private SSPCreateFolderResponse result;
      
      protected override Builder ThisBuilder {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return this; }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Builder(SSPCreateFolderResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Before the first change, replaces a shared result with a new private instance holding the
      /// same fields. The flag is cleared before MergeFrom(original) because that MergeFrom itself
      /// calls PrepareBuilder; with the flag still set it would recurse without end. When original
      /// is DefaultInstance the merge returns at once, and the new instance keeps its constructor
      /// defaults.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private SSPCreateFolderResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPCreateFolderResponse original = result;
          result = new SSPCreateFolderResponse();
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
      /// Reading MessageBeingBuilt also runs PrepareBuilder, so it always hands out a private,
      /// writable instance.
      /// </summary>
      protected override SSPCreateFolderResponse MessageBeingBuilt {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops the current result and points back at DefaultInstance without allocating; the next
      /// change copies again.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      /// <summary>
      /// A read-only result can be shared by both builders because neither writes it. A writable
      /// result is copied field by field through MergeFrom, so later changes on either builder stay
      /// apart.
      /// </summary>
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
        get { return global::ixdezo.SSPCreateFolderResponse.Descriptor; }
      }
      
      public override SSPCreateFolderResponse DefaultInstanceForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPCreateFolderResponse.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out result and marks it read-only, so a later setter on this builder copies into a
      /// new instance and the returned message stays as built. Calling it twice with no change in
      /// between returns the same instance.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override SSPCreateFolderResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Takes the typed path when other is this message type; any other message kind goes to the
      /// base class's merge.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPCreateFolderResponse) {
          return MergeFrom((SSPCreateFolderResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Overwrites Type, Succeed, ErrorCode and ErrorMessage only where other has them set, merges
      /// other's File into any existing one, and adds other's unknown fields. Example: this has
      /// Succeed true and other has only ErrorCode set; afterwards Succeed stays true and ErrorCode
      /// takes other's value.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(SSPCreateFolderResponse other) {
        if (other == global::ixdezo.SSPCreateFolderResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasFile) {
          MergeFile(other.File);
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
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Reads tags until the input ends or an end-group tag closes this message. Unknown fields
        // go into a builder created lazily from the current UnknownFields, so earlier ones are
        // kept; it is installed once, at the end or at the end-group return.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input named the field instead of numbering it. The
          // name is looked up in the sorted table and replaced by its binary tag; for example,
          // "Succeed" gives 24. A name not in the table is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_ixdezoProtocolFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _ixdezoProtocolFieldTags[field_ordinal];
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
              // An end-group tag ends this message when it is read as a group inside another
              // message; returning here leaves the rest of the input to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, such as a field this class does not define, is kept so that WriteTo
              // can emit it again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 8 is Type as a varint. ReadEnum sets type_ only for a value the enum defines. An
            // undefined number comes back in unknown and is kept as varint field 1, so it survives
            // re-serialization while Type and HasType stay unchanged.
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
            // Tag 18 is File. A repeated occurrence merges into the File already read rather than
            // replacing it. The result is stored through the File setter, which also sets hasFile.
            case 18: {
              global::ixdezo.SSPFile.Builder subBuilder = global::ixdezo.SSPFile.CreateBuilder();
              if (result.hasFile) {
                subBuilder.MergeFrom(File);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              File = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              // The has-flag takes ReadBool's return value, so it is set only when a value was
              // actually read.
              result.hasSucceed = input.ReadBool(ref result.succeed_);
              break;
            }
            // Tag 32 is ErrorCode, handled like Type, except that an undefined value is kept under
            // field number 4.
            case 32: {
              object unknown;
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
            case 42: {
              // As with Succeed, hasErrorMessage follows ReadString's result; a later occurrence
              // of the field replaces an earlier one.
              result.hasErrorMessage = input.ReadString(ref result.errorMessage_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      #region Properties
      /// <summary>
      /// Builder getters read through to result without copying it. Setters go through the Set
      /// methods, which call PrepareBuilder before writing.
      /// </summary>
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
      /// <summary>
      /// Restores the constructor's default and clears the flag, so WriteTo and SerializedSize skip
      /// the field.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.GET_CREATE_FOLDER_REQUEST;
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
      /// <summary>
      /// Null is rejected before PrepareBuilder runs, so a failed call leaves result untouched and
      /// still shared.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFile = true;
        result.file_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message built from builderForValue at the time of this call, rejecting a null
      /// builder first.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetFile(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFile = true;
        result.file_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a File is already set and is not SSPFile.DefaultInstance, the two are merged field by
      /// field into a new SSPFile; otherwise value is stored as given. hasFile ends up true either
      /// way.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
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
      /// <summary>
      /// Sets file_ to null; the File getter then returns SSPFile.DefaultInstance, and HasFile
      /// reports false.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearFile() {
        PrepareBuilder();
        result.hasFile = false;
        result.file_ = null;
        return this;
      }
      
      public bool HasSucceed {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasSucceed; }
      }
      public bool Succeed {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Succeed; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetSucceed(value); }
      }
      /// <summary>
      /// Setting false still sets hasSucceed, so the field is written as false rather than left
      /// out.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetSucceed(bool value) {
        PrepareBuilder();
        result.hasSucceed = true;
        result.succeed_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and puts the value back to false, matching a newly built message.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearSucceed() {
        PrepareBuilder();
        result.hasSucceed = false;
        result.succeed_ = false;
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
      /// <summary>
      /// Stores the value as given and marks the field present, so it is written even when it
      /// equals FILE_IO_UNKNOW_ERROR.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetErrorCode(global::ixdezo.SSPFileIOError value) {
        PrepareBuilder();
        result.hasErrorCode = true;
        result.errorCode_ = value;
        return this;
      }
      /// <summary>
      /// Restores FILE_IO_UNKNOW_ERROR, the constructor's default, and clears the flag.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearErrorCode() {
        PrepareBuilder();
        result.hasErrorCode = false;
        result.errorCode_ = global::ixdezo.SSPFileIOError.FILE_IO_UNKNOW_ERROR;
        return this;
      }
      
      public bool HasErrorMessage {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasErrorMessage; }
      }
      public string ErrorMessage {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.ErrorMessage; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetErrorMessage(value); }
      }
      /// <summary>
      /// Null is rejected. To unset the field, ClearErrorMessage restores the empty string and
      /// clears the flag.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetErrorMessage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasErrorMessage = true;
        result.errorMessage_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearErrorMessage() {
        PrepareBuilder();
        result.hasErrorMessage = false;
        result.errorMessage_ = "";
        return this;
      }
      #endregion
    }
    static SSPCreateFolderResponse() {
      // Reading IxdeZoProtocol.Descriptor forces that class's static setup. This ensures the
      // descriptor and accessor table used above exist before this type needs them.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
  #endregion
  
}
