/*
 * Holds an immutable protocol buffer message with four optional fields and its mutable Builder.
 * The four fields are a request type enum, a host UUID string, a derived key held as bytes, and a
 * trust type enum. A Builder is filled field by field or from wire data through MergeFrom, then
 * frozen by BuildPartial or BuildParsed; the static ParseFrom overloads wrap that sequence. Each
 * field pairs a value with a has-flag, and only fields whose flag is set are written, counted in
 * the size, or copied on merge. The Builder shares its result with built messages and copies it
 * before the first change after a build, leaving built messages as they were.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPIxdaLiaequest02 : pb::GeneratedMessage<SSPIxdaLiaequest02, SSPIxdaLiaequest02.Builder> {
    private SSPIxdaLiaequest02() { }
    /// <summary>
    /// Shared instance with every has-flag false; Builder() and Clear() point at it, and MergeFrom
    /// returns early when handed it.
    /// </summary>
    private static readonly SSPIxdaLiaequest02 defaultInstance = new SSPIxdaLiaequest02().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order because the parser binary-searches it by name; each position lines up
    /// with the tag at the same position in the next array.
    /// </summary>
    private static readonly string[] _sspIxdaLiaequest02FieldNames = new string[] { "derived_key", "host_uuid", "trust_type", "type" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type, e.g. 8 =
    /// 1&lt;&lt;3|0 for the varint type field and 26 = 3&lt;&lt;3|2 for the length-delimited
    /// derived_key.
    /// </summary>
    private static readonly uint[] _sspIxdaLiaequest02FieldTags = new uint[] { 26, 18, 32, 8 };
    public static SSPIxdaLiaequest02 DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPIxdaLiaequest02 DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPIxdaLiaequest02 ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPIxdaLiaequest02__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPIxdaLiaequest02, SSPIxdaLiaequest02.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPIxdaLiaequest02__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// Value reported while the field is unset; ClearType restores this same value.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.HANDSHAKE_REQUEST_02;
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public const int HostUuidFieldNumber = 2;
    private bool hasHostUuid;
    private string hostUuid_ = "";
    public bool HasHostUuid {
      get { return hasHostUuid; }
    }
    public string HostUuid {
      get { return hostUuid_; }
    }
    
    public const int DerivedKeyFieldNumber = 3;
    private bool hasDerivedKey;
    /// <summary>
    /// Starts as the empty byte string, so an unset key reads as empty rather than null.
    /// </summary>
    private pb::ByteString derivedKey_ = pb::ByteString.Empty;
    public bool HasDerivedKey {
      get { return hasDerivedKey; }
    }
    public pb::ByteString DerivedKey {
      get { return derivedKey_; }
    }
    
    public const int TrustTypeFieldNumber = 4;
    private bool hasTrustType;
    private global::ixdezo.SSPHandShakeTrustType trustType_ = global::ixdezo.SSPHandShakeTrustType.TRUST_WAITING;
    public bool HasTrustType {
      get { return hasTrustType; }
    }
    public global::ixdezo.SSPHandShakeTrustType TrustType {
      get { return trustType_; }
    }
    
    /// <summary>
    /// No field is required, so this returns true whatever has been set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Set fields are written in field-number order, each name fetched from the sorted array by its
    /// position (type sits at index 3). Unknown fields follow so that data read but not understood
    /// is written back.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _sspIxdaLiaequest02FieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[3], (int) Type, Type);
      }
      if (hasHostUuid) {
        output.WriteString(2, field_names[1], HostUuid);
      }
      if (hasDerivedKey) {
        output.WriteBytes(3, field_names[0], DerivedKey);
      }
      if (hasTrustType) {
        output.WriteEnum(4, field_names[2], (int) TrustType, TrustType);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed; CalculateSize stores the total here and later reads return it
    /// directly.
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
      
      // Each Compute*Size counts the tag plus the payload, and unset fields add nothing, so a
      // message with no fields set and no unknown fields sizes to 0.
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasHostUuid) {
        size += pb::CodedOutputStream.ComputeStringSize(2, HostUuid);
      }
      if (hasDerivedKey) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, DerivedKey);
      }
      if (hasTrustType) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) TrustType);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts a fresh builder, merges the input into it, and freezes it
    /// with BuildParsed.
    /// </summary>
    public static SSPIxdaLiaequest02 ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static SSPIxdaLiaequest02 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SSPIxdaLiaequest02 ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static SSPIxdaLiaequest02 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SSPIxdaLiaequest02 ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static SSPIxdaLiaequest02 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the message body, so several messages can be read one after
    /// another from the same stream.
    /// </summary>
    public static SSPIxdaLiaequest02 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPIxdaLiaequest02 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPIxdaLiaequest02 ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static SSPIxdaLiaequest02 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There is nothing to freeze here; read-only state is tracked by the Builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private SSPIxdaLiaequest02 MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder starts by sharing this message and copies it only when first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPIxdaLiaequest02 prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Reading IxdeZoProtocol.Descriptor forces that class's static setup to run, so the descriptor
    /// and accessor table read by this class are in place; the comparison result is discarded.
    /// </summary>
    static SSPIxdaLiaequest02() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPIxdaLiaequest02, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// True while result is shared with a built message or the default instance and so must not
      /// be written.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPIxdaLiaequest02 result;
      public Builder() {
        result = defaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPIxdaLiaequest02 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step: after a build, e.g. SetType first copies every set field from the
      /// shared message into a new instance via MergeFrom, then changes the copy. The flag is
      /// cleared before MergeFrom runs, so its own PrepareBuilder call returns at once instead of
      /// copying again.
      /// </summary>
      private SSPIxdaLiaequest02 PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPIxdaLiaequest02 original = result;
          result = new SSPIxdaLiaequest02();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPIxdaLiaequest02 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops all field values and unknown fields by pointing back at the shared default without
      /// allocating.
      /// </summary>
      public override Builder Clear() {
        result = defaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders, since each copies before writing; a
      /// writable one is copied so that the two builders do not edit one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPIxdaLiaequest02.Descriptor; }
      }
      
      public override SSPIxdaLiaequest02 DefaultInstanceForType {
        get { return global::ixdezo.SSPIxdaLiaequest02.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result read-only so the next change through this builder copies it instead of
      /// altering the returned message.
      /// </summary>
      public override SSPIxdaLiaequest02 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of any other type go to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPIxdaLiaequest02) {
          return MergeFrom((SSPIxdaLiaequest02) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPIxdaLiaequest02 other) {
        // Reference comparison: merging the default instance adds nothing, so no copy is made.
        if (other == global::ixdezo.SSPIxdaLiaequest02.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasHostUuid) {
          HostUuid = other.HostUuid;
        }
        if (other.HasDerivedKey) {
          DerivedKey = other.DerivedKey;
        }
        if (other.HasTrustType) {
          TrustType = other.TrustType;
        }
        // The other message's unknown fields are merged in as well.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, so input without unknown fields
        // builds no set.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-keyed input; the name is mapped to its binary
          // tag so the same switch handles both, e.g. "host_uuid" is found at index 1 and becomes
          // tag 18.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_sspIxdaLiaequest02FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _sspIxdaLiaequest02FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is not a valid field.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a nested group; unknown
              // fields gathered so far are stored before returning.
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
              // ReadEnum returns false when the number read matches no enum member; an integer
              // value is then kept as a varint under field 1 so it is written back on output, and
              // hasType stays false.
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
              // The has-flag takes ReadString's return value.
              result.hasHostUuid = input.ReadString(ref result.hostUuid_);
              break;
            }
            case 26: {
              result.hasDerivedKey = input.ReadBytes(ref result.derivedKey_);
              break;
            }
            case 32: {
              object unknown;
              if(input.ReadEnum(ref result.trustType_, out unknown)) {
                result.hasTrustType = true;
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
        
        // Stores any collected unknown fields once the input runs out.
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
        // PrepareBuilder runs before each write so that messages already built stay unchanged.
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        // Resets the value as well as the flag, so the getter reports the same default as a new
        // message.
        result.type_ = global::ixdezo.SSPRequestType.HANDSHAKE_REQUEST_02;
        return this;
      }
      
      public bool HasHostUuid {
        get { return result.hasHostUuid; }
      }
      public string HostUuid {
        get { return result.HostUuid; }
        set { SetHostUuid(value); }
      }
      public Builder SetHostUuid(string value) {
        // A null value is rejected before the builder is touched, so a failed call changes
        // nothing.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHostUuid = true;
        result.hostUuid_ = value;
        return this;
      }
      public Builder ClearHostUuid() {
        PrepareBuilder();
        result.hasHostUuid = false;
        result.hostUuid_ = "";
        return this;
      }
      
      public bool HasDerivedKey {
        get { return result.hasDerivedKey; }
      }
      public pb::ByteString DerivedKey {
        get { return result.DerivedKey; }
        set { SetDerivedKey(value); }
      }
      public Builder SetDerivedKey(pb::ByteString value) {
        // Null is refused here as for HostUuid; an empty key must be passed as ByteString.Empty.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDerivedKey = true;
        result.derivedKey_ = value;
        return this;
      }
      public Builder ClearDerivedKey() {
        PrepareBuilder();
        result.hasDerivedKey = false;
        result.derivedKey_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasTrustType {
        get { return result.hasTrustType; }
      }
      public global::ixdezo.SSPHandShakeTrustType TrustType {
        get { return result.TrustType; }
        set { SetTrustType(value); }
      }
      public Builder SetTrustType(global::ixdezo.SSPHandShakeTrustType value) {
        PrepareBuilder();
        result.hasTrustType = true;
        result.trustType_ = value;
        return this;
      }
      public Builder ClearTrustType() {
        PrepareBuilder();
        result.hasTrustType = false;
        // Restores the same default the field starts with, matching an unset TrustType.
        result.trustType_ = global::ixdezo.SSPHandShakeTrustType.TRUST_WAITING;
        return this;
      }
    }
  }
  
}
