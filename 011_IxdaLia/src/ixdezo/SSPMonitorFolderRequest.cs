/*
 * Defines a message with three fields, its mutable Builder, and the code that reads and writes it
 * as protocol buffer bytes. The fields are a request type enum (field 1), an SSPFile sub-message
 * (field 2) and a register flag (field 3). The static ParseFrom and ParseDelimitedFrom helpers
 * feed input into a fresh Builder's MergeFrom loop and then freeze the result. WriteTo first
 * computes and caches the encoded size, then writes each present field. Builders share a read-only
 * message until their first change, when PrepareBuilder copies it into a private instance.
 * BuildPartial hands that instance out and marks it read-only again, so later edits start a new
 * copy.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SSPMonitorFolderRequest : pb::GeneratedMessage<SSPMonitorFolderRequest, SSPMonitorFolderRequest.Builder> {
    /// <summary>
    /// Shared empty message that DefaultInstance returns and new or cleared Builders start from;
    /// MergeFrom compares against it by reference to skip empty merges.
    /// </summary>
    private static readonly SSPMonitorFolderRequest defaultInstance = new SSPMonitorFolderRequest().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sorted order because MergeFrom looks them up with
    /// Array.BinarySearch; each name's wire tag sits at the same index in _ixdeZoProtocolFieldTags,
    /// so the two arrays must be reordered together.
    /// </summary>
    private static readonly string[] _ixdeZoProtocolFieldNames = new string[] { "file",  "register", "type" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type: file is
    /// (2&lt;&lt;3)|2 = 18 for a length-delimited message, register is (3&lt;&lt;3)|0 = 24 and type
    /// is (1&lt;&lt;3)|0 = 8, both varints.
    /// </summary>
    private static readonly uint[] _ixdeZoProtocolFieldTags = new uint[] { 18, 24, 8 };
    
    #region Constructors
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPMonitorFolderRequest() {
      // Sets the enum default while hasType stays false, so Type reads MONITOR_FOLDER_REQUEST on a
      // new message even though HasType reports it unset.
      type_ = global::ixdezo.SSPRequestType.MONITOR_FOLDER_REQUEST;
    }
    #endregion
    
    public static SSPMonitorFolderRequest DefaultInstance {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return defaultInstance; }
    }
    
    public override SSPMonitorFolderRequest DefaultInstanceForType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DefaultInstance; }
    }
    
    protected override SSPMonitorFolderRequest ThisMessage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPMonitorFolderRequest__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPMonitorFolderRequest, SSPMonitorFolderRequest.Builder> InternalFieldAccessors {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPMonitorFolderRequest__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Each field pairs a value with a has-flag, and only the flag decides whether WriteTo,
    /// CalculateSize and MergeFrom treat the field as present; a value equal to its default is
    /// still written when its flag is set.
    /// </summary>
    public const int TypeFieldNumber = 1;
    private bool hasType;
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.MONITOR_FOLDER_REQUEST;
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
    /// When file_ is null (never set, or cleared), the getter returns the shared
    /// SSPFile.DefaultInstance, so callers never receive null; use HasFile to tell an empty file
    /// from a missing one.
    /// </summary>
    public global::ixdezo.SSPFile File {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return file_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }
    
    public const int RegisterFieldNumber = 3;
    private bool hasRegister;
    private bool register_;
    public bool HasRegister {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasRegister; }
    }
    public bool Register {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return register_; }
    }
    
    public override bool IsInitialized {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        // Returns true for every instance, whatever flags are set; the Builder's IsInitialized
        // forwards here.
        return true;
      }
    }
    
    #region Reflection-based serialization methods
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written, so a later SerializedSize read
      // returns without recomputing.
      CalculateSize();
      // field_names is indexed by sorted name order, not field number: index 2 is type, 0 is file,
      // 1 is register. Fields are written in field-number order 1, 2, 3, with unknown fields last.
      string[] field_names = _ixdeZoProtocolFieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[2], (int) Type, Type);
      }
      if (hasFile) {
        output.WriteMessage(2, field_names[0], File);
      }
      if (hasRegister) {
        output.WriteBool(3, field_names[1], Register);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed, since any real size is zero or more; once set, the
    /// value is kept for the life of the instance.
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
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasFile) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, File);
      }
      if (hasRegister) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, Register);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderRequest ParseFrom(pb::ByteString data) {
      // CreateBuilder().MergeFrom returns the base builder type, hence the cast back to Builder
      // before BuildParsed produces the message; the other ParseFrom overloads follow the same
      // path for their input kinds.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited forms read a length prefix first and consume only that many bytes, so
      // several messages can follow one another in one stream.
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPMonitorFolderRequest MakeReadOnly() {
      return this;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder(SSPMonitorFolderRequest prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SSPMonitorFolderRequest, Builder> {
      
      protected override Builder ThisBuilder {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return this; }
      }
      
      /// <summary>
      /// True while result may be shared (DefaultInstance, a prototype or an already built message)
      /// and so must not be written; PrepareBuilder clears it after taking a private copy.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPMonitorFolderRequest result;
      
      #region Constructors
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Builder(SSPMonitorFolderRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      #endregion
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private SSPMonitorFolderRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPMonitorFolderRequest original = result;
          result = new SSPMonitorFolderRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsInitialized; }
      }
      
      protected override SSPMonitorFolderRequest MessageBeingBuilt {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder(); }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clear() {
        // Drops the current message without copying; the next change starts again from
        // DefaultInstance.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clone() {
        // A read-only result can be shared with the clone as well; a private one must be copied,
        // or both builders would write into the same instance.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPMonitorFolderRequest.Descriptor; }
      }
      
      public override SSPMonitorFolderRequest DefaultInstanceForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPMonitorFolderRequest.DefaultInstance; }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override SSPMonitorFolderRequest BuildPartial() {
        // Marks result read-only before returning it, so later setters on this builder copy it
        // first and the returned message does not change afterwards. Calling this twice with no
        // edits in between returns the same instance.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of any other type go to the base class's general merge.
        if (other is SSPMonitorFolderRequest) {
          return MergeFrom((SSPMonitorFolderRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(SSPMonitorFolderRequest other) {
        // Merging the shared empty default changes nothing, so the early return also spares the
        // copy in PrepareBuilder.
        if (other == global::ixdezo.SSPMonitorFolderRequest.DefaultInstance) return this;
        PrepareBuilder();
        // Set scalar fields in other overwrite those here, while File is combined field by field
        // through MergeFile rather than replaced.
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasFile) {
          MergeFile(other.File);
        }
        if (other.HasRegister) {
          Register = other.Register;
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
        PrepareBuilder();
        // Created only when the first unknown field turns up, seeded with the unknown fields
        // already on this builder, and stored back only if it was used.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name identifies the field by name; the name is mapped to
          // its wire tag through the sorted arrays. For example, "register" is found at index 1,
          // gives tag 24 and is handled by that case below.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_ixdeZoProtocolFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _ixdeZoProtocolFieldTags[field_ordinal];
            else {
              // A name that matches no field is kept as an unknown field instead of failing the
              // parse.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name is not a valid field and aborts the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message where it is nested as a group, so the unknown
              // fields gathered so far are saved before returning early.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, such as a field number this message does not define, is kept as an
              // unknown field.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum writes straight into result.type_ when the number is a defined
              // SSPRequestType. An undefined number comes back in unknown and is kept as varint
              // field 1, so it is written back out unchanged, while hasType keeps its previous
              // value.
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
              // A repeated occurrence of field 2 merges into the File already read instead of
              // replacing it.
              if (result.hasFile) {
                subBuilder.MergeFrom(File);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the File property goes through SetFile, which also sets hasFile.
              File = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              // hasRegister takes ReadBool's return value, so the flag follows whether the read
              // produced a value.
              result.hasRegister = input.ReadBool(ref result.register_);
              break;
            }
          }
        }
        
        // Input ended without an end-group tag; unknown fields gathered along the way are saved
        // here as well.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      #region Properties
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
        // The value is not range checked; any SSPRequestType value is stored and later written as
        // its integer.
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        // Resets to the same default the constructor uses, so Type reads the same as on a fresh
        // message.
        result.type_ = global::ixdezo.SSPRequestType.MONITOR_FOLDER_REQUEST;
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
        // Null is rejected; use ClearFile to remove the field.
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
        // The given builder is built at the time of this call, and the resulting message is what
        // gets stored.
        result.file_ = builderForValue.Build();
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder MergeFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges into the existing file only when one is set and is not the shared empty default;
        // otherwise value is stored as is. For example, with no File set, MergeFile(x) stores x
        // itself.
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
        // Setting null lets the File getter fall back to SSPFile.DefaultInstance.
        result.file_ = null;
        return this;
      }
      
      public bool HasRegister {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasRegister; }
      }
      public bool Register {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Register; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetRegister(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetRegister(bool value) {
        PrepareBuilder();
        result.hasRegister = true;
        result.register_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearRegister() {
        PrepareBuilder();
        result.hasRegister = false;
        // Resets to false, the same value an unset Register reads as.
        result.register_ = false;
        return this;
      }
      #endregion
      
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static SSPMonitorFolderRequest() {
      // Reading IxdeZoProtocol.Descriptor forces the file descriptor and its accessor tables to
      // be set up before Descriptor or InternalFieldAccessors on this type is used.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
  #endregion
  
}
