/*
 * Holds a three-field protocol buffer message (a request-type enum, a success flag and an error
 * string) and converts it to and from the protobuf wire format. Each field has a has-flag, so only
 * fields that were set or read are written and counted in the size. Instances are built through
 * the nested Builder, which points at a shared message and copies it on the first write, so a
 * built message is not changed by later builder calls. Parsing runs CreateBuilder, a MergeFrom
 * overload that reads tags 8, 16 and 26 into the builder's result, then BuildParsed; other fields
 * go into UnknownFields and WriteTo writes them back out.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPMonitorFolderResponseHeader : pb::GeneratedMessage<SSPMonitorFolderResponseHeader, SSPMonitorFolderResponseHeader.Builder> {
    private SSPMonitorFolderResponseHeader() { }
    /// <summary>
    /// Shared empty message: Builder starts from it, Clear resets to it, and the typed MergeFrom
    /// treats it as having nothing to copy. MakeReadOnly returns the same instance unchanged.
    /// </summary>
    private static readonly SSPMonitorFolderResponseHeader defaultInstance = new SSPMonitorFolderResponseHeader().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal sorted order so MergeFrom can binary-search them; WriteTo indexes this
    /// array by position, so Type is [2], Succeed [1] and ErrorMessage [0].
    /// </summary>
    private static readonly string[] _monitorFolderResponseHeaderFieldNames = new string[] { "ErrorMessage", "Succeed", "Type" };
    /// <summary>
    /// Wire tags, parallel to the names above: a tag is the field number shifted left three bits
    /// plus the wire type, so Type is 1&lt;&lt;3|0 = 8, Succeed is 2&lt;&lt;3|0 = 16 and
    /// ErrorMessage is 3&lt;&lt;3|2 = 26 (length-delimited). Reordering one array without the other
    /// maps names to the wrong fields.
    /// </summary>
    private static readonly uint[] _monitorFolderResponseHeaderFieldTags = new uint[] { 26, 16, 8 };
    public static SSPMonitorFolderResponseHeader DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPMonitorFolderResponseHeader DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPMonitorFolderResponseHeader ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Reading IxdeZoProtocol.Descriptor forces that class's static initialisation before this
    /// type's descriptor and accessor table, which come from it, are used; the comparison result
    /// itself is discarded.
    /// </summary>
    static SSPMonitorFolderResponseHeader() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPMonitorFolderResponseHeader__Descriptor; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    protected override pb::FieldAccess.FieldAccessorTable<SSPMonitorFolderResponseHeader, SSPMonitorFolderResponseHeader.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPMonitorFolderResponseHeader__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// Type defaults to MONITOR_FOLDER_RESPONSE_HEADER even when hasType is false, so the getter
    /// returns that value for a message where the field was never set; only HasType tells the two
    /// cases apart.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.MONITOR_FOLDER_RESPONSE_HEADER;
    
    public bool HasType {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasType; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public const int SucceedFieldNumber = 2;
    private bool hasSucceed;
    private bool succeed_;
    
    public bool HasSucceed {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasSucceed; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Succeed {
      get { return succeed_; }
    }
    
    public const int ErrorMessageFieldNumber = 3;
    private bool hasErrorMessage;
    /// <summary>
    /// The empty-string default means ErrorMessage is not null for readers, whether or not the
    /// field was set.
    /// </summary>
    private string errorMessage_ = "";
    
    public bool HasErrorMessage {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasErrorMessage; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ErrorMessage {
      get { return errorMessage_; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool IsInitialized {
      get {
        // No field is required, so every instance counts as initialised and BuildParsed has
        // nothing to reject on that ground.
        return true;
      }
    }
    
    /// <summary>
    /// Writes only the fields whose has-flag is set, in field-number order 1, 2, 3, then any
    /// unknown fields kept from parsing, so those survive a round trip.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
	  string[] field_names = _monitorFolderResponseHeaderFieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[2], (int) Type, Type);
      }
      if (hasSucceed) {
        output.WriteBool(2, field_names[1], Succeed);
      }
      if (hasErrorMessage) {
        output.WriteString(3, field_names[0], ErrorMessage);
      }
      UnknownFields.WriteTo(output);
    }
    /// <summary>
    /// Cached byte count, where -1 means not yet computed. Once it is set, CalculateSize returns it
    /// without recomputing, so it reflects the field values at the first call.
    /// </summary>
    private int serialized_size = -1;
    public override int SerializedSize {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get {
        return CalculateSize();
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private int CalculateSize() {
      int size = serialized_size;
      if (size != -1) return size;
      
      // Example: with Type set to an enum value below 128, Succeed true and ErrorMessage unset,
      // the enum takes 2 bytes (1-byte tag, 1-byte varint) and the bool takes 2, for a total of 4
      // with no unknown fields.
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasSucceed) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, Succeed);
      }
      if (hasErrorMessage) {
        size += pb::CodedOutputStream.ComputeStringSize(3, ErrorMessage);
      }
      size += UnknownFields.SerializedSize;
      serialized_size = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload follows the same path: a fresh builder, one MergeFrom overload, then
    /// BuildParsed. The registry variants pass the registry through to ParseUnknownField.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPMonitorFolderResponseHeader ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPMonitorFolderResponseHeader ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPMonitorFolderResponseHeader ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPMonitorFolderResponseHeader ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPMonitorFolderResponseHeader ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPMonitorFolderResponseHeader ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms expect a varint length prefix before the message bytes, so several
    /// messages can be read one after another from a single stream.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPMonitorFolderResponseHeader ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPMonitorFolderResponseHeader ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPMonitorFolderResponseHeader ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPMonitorFolderResponseHeader ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// No freezing takes place here; immutability comes from Builder's resultIsReadOnly flag, which
    /// makes the builder copy before its next write.
    /// </summary>
    private SSPMonitorFolderResponseHeader MakeReadOnly() {
      return this;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Wraps prototype without copying it. The builder copies on its first change, so prototype
    /// itself is not modified.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static Builder CreateBuilder(SSPMonitorFolderResponseHeader prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// A builder holds either a shared message (resultIsReadOnly true) or its own private copy.
    /// Each mutator calls PrepareBuilder first, which keeps shared instances such as
    /// DefaultInstance unaltered.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPMonitorFolderResponseHeader, Builder> {
      private bool resultIsReadOnly;
      private SSPMonitorFolderResponseHeader result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder() {
        result = SSPMonitorFolderResponseHeader.DefaultInstance;
        resultIsReadOnly = true;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal Builder(SSPMonitorFolderResponseHeader cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step. The flag is cleared before MergeFrom(original) because that MergeFrom
      /// calls PrepareBuilder again, and with the flag still set it would recurse. When original is
      /// DefaultInstance, MergeFrom returns at once and the fresh instance keeps its defaults.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      private SSPMonitorFolderResponseHeader PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPMonitorFolderResponseHeader original = result;
          result = new SSPMonitorFolderResponseHeader();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPMonitorFolderResponseHeader MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops any private copy and points back at the shared default, so the next write allocates
      /// afresh.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder Clear() {
        result = SSPMonitorFolderResponseHeader.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders, since each copies before writing. A
      /// private result must be copied, which here is done by merging it into a new builder.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPMonitorFolderResponseHeader.Descriptor; }
      }
      
      public override SSPMonitorFolderResponseHeader DefaultInstanceForType {
        get { return global::ixdezo.SSPMonitorFolderResponseHeader.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result read-only before handing it out, so a later setter on this builder copies
      /// first and the returned message stays as it was. Calling it twice with no changes in
      /// between returns the same instance.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override SSPMonitorFolderResponseHeader BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPMonitorFolderResponseHeader) {
          return MergeFrom((SSPMonitorFolderResponseHeader) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only the fields set on other, overwriting this builder's values for those fields,
      /// and adds other's unknown fields; fields unset on other leave this builder's values alone.
      /// Example: if this has Succeed = true and other has only ErrorMessage "x", the result has
      /// both.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(SSPMonitorFolderResponseHeader other) {
        if (other == global::ixdezo.SSPMonitorFolderResponseHeader.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasSucceed) {
          Succeed = other.Succeed;
        }
        if (other.HasErrorMessage) {
          ErrorMessage = other.ErrorMessage;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until ReadTag returns false or an end-group tag appears. Tags 8, 16 and 26 go
      /// straight into result's fields, and anything else is kept as an unknown field. The
      /// unknown-field builder is created lazily from the existing UnknownFields so earlier
      /// unknowns are kept, and it is stored back only when something was added.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
        // A zero tag with a field name comes from input that identifies fields by name. The name
        // is looked up in the sorted name array and replaced by its numeric tag so the switch
        // below handles it; an unmatched name is stored as unknown and the loop moves on.
        if(tag == 0 && field_name != null) {
          int field_ordinal = global::System.Array.BinarySearch(_monitorFolderResponseHeaderFieldNames, field_name, global::System.StringComparer.Ordinal);
          if(field_ordinal >= 0)
            tag = _monitorFolderResponseHeaderFieldTags[field_ordinal];
          else {
            if (unknownFields == null) {
              unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
            }
            ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
            continue;
          }
        }
          switch (tag) {
            // Tag 0 without a name is not valid, so reading stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; returning here
              // leaves the rest of the stream to the enclosing reader.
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
              // ReadEnum returns false when the number is not a defined SSPRequestType value. That
              // number is then kept as a varint for field 1 among the unknown fields, so it is
              // written back out instead of being lost, while hasType stays unchanged.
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
              // hasSucceed follows whether the read succeeded; a later occurrence of tag 16
              // overwrites an earlier one.
              result.hasSucceed = input.ReadBool(ref result.succeed_);
              break;
            }
            case 26: {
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
      
      
      public bool HasType {
        get { return result.hasType; }
      }
      /// <summary>
      /// Reads from result directly without PrepareBuilder, so reading does not allocate a copy;
      /// only the setter does.
      /// </summary>
      public global::ixdezo.SSPRequestType Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        // Clearing restores the same default used at construction, so the getter keeps returning
        // MONITOR_FOLDER_RESPONSE_HEADER.
        result.type_ = global::ixdezo.SSPRequestType.MONITOR_FOLDER_RESPONSE_HEADER;
        return this;
      }
      
      public bool HasSucceed {
        get { return result.hasSucceed; }
      }
      public bool Succeed {
        get { return result.Succeed; }
        set { SetSucceed(value); }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder SetSucceed(bool value) {
        PrepareBuilder();
        result.hasSucceed = true;
        result.succeed_ = value;
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder ClearSucceed() {
        PrepareBuilder();
        result.hasSucceed = false;
        result.succeed_ = false;
        return this;
      }
      
      public bool HasErrorMessage {
        get { return result.hasErrorMessage; }
      }
      public string ErrorMessage {
        get { return result.ErrorMessage; }
        set { SetErrorMessage(value); }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder SetErrorMessage(string value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder and any
        // shared message untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasErrorMessage = true;
        result.errorMessage_ = value;
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder ClearErrorMessage() {
        PrepareBuilder();
        result.hasErrorMessage = false;
        // Restores the empty-string default so ErrorMessage does not return null after a clear.
        result.errorMessage_ = "";
        return this;
      }
    }
  }
  
  #endregion
  
}
