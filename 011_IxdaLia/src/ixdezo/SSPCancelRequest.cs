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
  public sealed class SSPCancelRequest : pb::GeneratedMessage<SSPCancelRequest, SSPCancelRequest.Builder> {
    private SSPCancelRequest() { }
    private static readonly SSPCancelRequest defaultInstance = new SSPCancelRequest().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the binary search in MergeFrom, and parallel to _fieldTags.
    /// "error_code" is field 3 as a varint, so 3&lt;&lt;3 = 24; "type" is field 1, giving 8.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "error_code", "session_id", "type" };
    private static readonly uint[] _fieldTags = new uint[] { 24, 16, 8 };
    public static SSPCancelRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPCancelRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPCancelRequest ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPCancelRequest__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPCancelRequest, SSPCancelRequest.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPCancelRequest__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// This value is returned when the field is unset. HasType is what tells an explicit
    /// CANCEL_REQUEST apart from an absent one.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.CANCEL_REQUEST;
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public const int SessionIdFieldNumber = 2;
    private bool hasSessionId;
    private uint sessionId_;
    public bool HasSessionId {
      get { return hasSessionId; }
    }
    [global::System.CLSCompliant(false)]
    public uint SessionId {
      get { return sessionId_; }
    }
    
    public const int ErrorCodeFieldNumber = 3;
    private bool hasErrorCode;
    /// <summary>
    /// ERROR_CODE_UNKNOWN is likewise reported when nothing was set or parsed; check HasErrorCode
    /// to tell the two apart.
    /// </summary>
    private global::ixdezo.SSPCancelErrorCode errorCode_ = global::ixdezo.SSPCancelErrorCode.ERROR_CODE_UNKNOWN;
    public bool HasErrorCode {
      get { return hasErrorCode; }
    }
    public global::ixdezo.SSPCancelErrorCode ErrorCode {
      get { return errorCode_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Enums are written as their int value. An unset enum field is omitted rather than written as
    /// its default.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalculateSize();
      string[] field_names = _fieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[2], (int) Type, Type);
      }
      if (hasSessionId) {
        output.WriteUInt32(2, field_names[1], SessionId);
      }
      if (hasErrorCode) {
        output.WriteEnum(3, field_names[0], (int) ErrorCode, ErrorCode);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed. The cached size stays valid because a built message is not
    /// modified.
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
    /// Each present field is 1 tag byte plus a varint. A session id of 200 takes 1 + 2 = 3 bytes,
    /// and an enum value below 128 takes 2.
    /// </summary>
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasSessionId) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SessionId);
      }
      if (hasErrorCode) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) ErrorCode);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPCancelRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPCancelRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPCancelRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPCancelRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPCancelRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPCancelRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPCancelRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPCancelRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPCancelRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPCancelRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private SSPCancelRequest MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPCancelRequest prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPCancelRequest, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPCancelRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPCancelRequest result;
      
      /// <summary>
      /// Copy-on-write. The flag is cleared before MergeFrom because MergeFrom calls back into this
      /// method.
      /// </summary>
      private SSPCancelRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPCancelRequest original = result;
          result = new SSPCancelRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPCancelRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPCancelRequest.Descriptor; }
      }
      
      public override SSPCancelRequest DefaultInstanceForType {
        get { return global::ixdezo.SSPCancelRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// After this call, the next setter copies the result, so the returned message does not
      /// change.
      /// </summary>
      public override SSPCancelRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPCancelRequest) {
          return MergeFrom((SSPCancelRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only fields set in other are copied over; unset ones leave this builder's values alone.
      /// </summary>
      public override Builder MergeFrom(SSPCancelRequest other) {
        if (other == global::ixdezo.SSPCancelRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasSessionId) {
          SessionId = other.SessionId;
        }
        if (other.HasErrorCode) {
          ErrorCode = other.ErrorCode;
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
          // Name-based readers report tag 0 with a field name. The name is looked up in the sorted
          // array and replaced by its tag, or else kept as an unknown field.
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
            // Field number 0 is invalid on the wire.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // This marks the end of an enclosing group: stop and return what was read so far.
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
            // ReadEnum fails for a number that is not an SSPRequestType value. That number is then
            // kept as an unknown varint under field 1, so rewriting the message preserves it,
            // while Type and HasType keep their previous state.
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
            case 16: {
              result.hasSessionId = input.ReadUInt32(ref result.sessionId_);
              break;
            }
            // As for field 1, an unrecognized error code is kept as unknown field 3, and ErrorCode
            // stays unchanged.
            case 24: {
              object unknown;
              if(input.ReadEnum(ref result.errorCode_, out unknown)) {
                result.hasErrorCode = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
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
      
      
      public bool HasType {
        get { return result.hasType; }
      }
      public global::ixdezo.SSPRequestType Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      /// <summary>
      /// Enum values are not checked. A value cast from an undefined int is stored and written as
      /// that int.
      /// </summary>
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      /// <summary>
      /// Restores CANCEL_REQUEST, the declared default, and clears the flag so the field is omitted
      /// on write.
      /// </summary>
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.CANCEL_REQUEST;
        return this;
      }
      
      public bool HasSessionId {
        get { return result.hasSessionId; }
      }
      [global::System.CLSCompliant(false)]
      public uint SessionId {
        get { return result.SessionId; }
        set { SetSessionId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSessionId(uint value) {
        PrepareBuilder();
        result.hasSessionId = true;
        result.sessionId_ = value;
        return this;
      }
      public Builder ClearSessionId() {
        PrepareBuilder();
        result.hasSessionId = false;
        result.sessionId_ = 0U;
        return this;
      }
      
      public bool HasErrorCode {
        get { return result.hasErrorCode; }
      }
      public global::ixdezo.SSPCancelErrorCode ErrorCode {
        get { return result.ErrorCode; }
        set { SetErrorCode(value); }
      }
      public Builder SetErrorCode(global::ixdezo.SSPCancelErrorCode value) {
        PrepareBuilder();
        result.hasErrorCode = true;
        result.errorCode_ = value;
        return this;
      }
      public Builder ClearErrorCode() {
        PrepareBuilder();
        result.hasErrorCode = false;
        result.errorCode_ = global::ixdezo.SSPCancelErrorCode.ERROR_CODE_UNKNOWN;
        return this;
      }
      
    }
    /// <summary>
    /// Forces IxdeZoProtocol's static initializer, which builds the descriptor and accessor table
    /// this type reads.
    /// </summary>
    static SSPCancelRequest() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
