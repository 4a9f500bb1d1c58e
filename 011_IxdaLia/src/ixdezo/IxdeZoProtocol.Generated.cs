/*
 * Defines SSPGetDeviceInfoRequest, an immutable Protocol Buffers message with eleven optional
 * fields, and its mutable Builder. The fields are a request type, a host timestamp, three version
 * strings, a host type, a version code and four callback flags. Callers fill a Builder through
 * setters, by merging another message, or by merging a coded input stream, then build it. The
 * Builder writes into a private message instance and copies it on the first write after it has
 * been shared or built, so a message already handed out is not changed by later builder calls.
 * Serialization writes only the fields whose has-flag is set, in field-number order, plus
 * preserved unknown fields, and caches the byte size.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  #region Messages
  /// <summary>
  /// Immutable message type: each field is a private value plus a has-flag, and only the nested
  /// Builder writes them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPGetDeviceInfoRequest : pb::GeneratedMessage<SSPGetDeviceInfoRequest, SSPGetDeviceInfoRequest.Builder> {
    private SSPGetDeviceInfoRequest() { }
    /// <summary>
    /// Shared empty instance with no has-flag set; it is the Builder's starting point and the value
    /// MergeFrom skips outright.
    /// </summary>
    private static readonly SSPGetDeviceInfoRequest defaultInstance = new SSPGetDeviceInfoRequest().MakeReadOnly();
    /// <summary>
    /// Parallel to _fieldTags, so the name at index i belongs to the tag at index i. WriteTo picks
    /// names from here by fixed index, for example index 10 for Type and index 0 for
    /// HostAppVersion.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "HostAppVersion", "HostAppVersionCode", "HostMinClientVersion", "HostIxdeZoProtocolVersion", "HostTimestamp", "HostType", "NeedAudioLibraryCallback", "NeedDeviceInfoCallback", "NeedPhotoLibraryCallback", "NeedVideoLibraryCallback", "Type" };
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. For example, 66 = 8×8+2 is field 8
    /// as a length-delimited string, and 88 = 11×8+0 is field 11 as a varint.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 66, 88, 74, 26, 16, 80, 48, 32, 40, 56, 8 };
    
    /// <summary>
    /// Mutable builder that stages field values in a private message instance until it is built.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPGetDeviceInfoRequest, Builder> {
      /// <summary>
      /// Lets the base builder's fluent methods return this concrete Builder type.
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// True while result may be shared with others (the default instance, a clone source or an
      /// already built message), so it must be copied before any write.
      /// </summary>
      private bool result_is_ready;
      /// <summary>
      /// Replaced by both constructors before use; they also set result_is_ready to true.
      /// </summary>
      private SSPGetDeviceInfoRequest result = defaultInstance;
      
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder() {
        result = DefaultInstance;
        result_is_ready = true;
      }
      
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      internal Builder(SSPGetDeviceInfoRequest cloneFrom) {
        result = cloneFrom;
        result_is_ready = true;
      }
      
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      private SSPGetDeviceInfoRequest PrepareBuilder() {
        if (result_is_ready) {
          SSPGetDeviceInfoRequest original = result;
          result = new SSPGetDeviceInfoRequest();
          // This flag must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder
          // again. With the flag still true, that call would recurse without end.
          result_is_ready = false;
          // When original is the default instance, MergeFrom returns at once and leaves the fresh,
          // empty instance in place.
          MergeFrom(original);
        }
        return result;
      }
      
      /// <summary>
      /// Delegates to the staged message, which has no required fields to check.
      /// </summary>
      public override bool IsInitialized {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// The base class reaches the message through here, so any base-class write also goes through
      /// copy-on-write.
      /// </summary>
      protected override SSPGetDeviceInfoRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public override Builder Clear() {
        result = defaultInstance;
        result_is_ready = true;
        return this;
      }
      
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public override Builder Clone() {
        if (result_is_ready) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
        get { return global::ixdezo.SSPGetDeviceInfoRequest.Descriptor; }
      }
      
      public override SSPGetDeviceInfoRequest DefaultInstanceForType {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
        get { return global::ixdezo.SSPGetDeviceInfoRequest.DefaultInstance; }
      }
      
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public override SSPGetDeviceInfoRequest BuildPartial() {
        if (result_is_ready) {
          return result;
        }
        result_is_ready = true;
        #pragma warning disable 612
        return result.MakeReadOnly();
        #pragma warning restore 612
      }
      
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPGetDeviceInfoRequest) {
          return MergeFrom((SSPGetDeviceInfoRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public override Builder MergeFrom(SSPGetDeviceInfoRequest other) {
        // The default instance has no field set, so merging it would change nothing, and returning
        // early avoids a needless copy.
        if (other == global::ixdezo.SSPGetDeviceInfoRequest.DefaultInstance) return this;
        // Makes the instance private once, so the property setters below find it already writable.
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasHostTimestamp) {
          HostTimestamp = other.HostTimestamp;
        }
        if (other.HasHostIxdeZoProtocolVersion) {
          HostIxdeZoProtocolVersion = other.HostIxdeZoProtocolVersion;
        }
        if (other.HasNeedDeviceInfoCallback) {
          NeedDeviceInfoCallback = other.NeedDeviceInfoCallback;
        }
        if (other.HasNeedPhotoLibraryCallback) {
          NeedPhotoLibraryCallback = other.NeedPhotoLibraryCallback;
        }
        if (other.HasNeedAudioLibraryCallback) {
          NeedAudioLibraryCallback = other.NeedAudioLibraryCallback;
        }
        if (other.HasNeedVideoLibraryCallback) {
          NeedVideoLibraryCallback = other.NeedVideoLibraryCallback;
        }
        if (other.HasHostAppVersion) {
          HostAppVersion = other.HostAppVersion;
        }
        if (other.HasHostMinClientVersion) {
          HostMinClientVersion = other.HostMinClientVersion;
        }
        if (other.HasHostType) {
          HostType = other.HostType;
        }
        if (other.HasHostAppVersionCode) {
          HostAppVersionCode = other.HostAppVersionCode;
        }
        // Carries over fields this type does not recognize, so they survive a merge and are
        // written out again by WriteTo.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown or unreadable field appears; until then the
        // builder's existing unknown fields are left untouched.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A stream that reports field names gives tag 0 plus a name. The name is turned into the
          // wire tag here so the switch can handle both kinds of stream alike.
          if(tag == 0 && field_name != null) {
            // A non-negative index picks the tag at the same position in _fieldTags; a negative
            // result means the name is not one of this message's fields.
            int field_ordinal = global::System.Array.BinarySearch(_fieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A field name this type does not know is kept in the unknown set, and parsing moves
              // on to the next tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A real tag is never 0, so reaching 0 without a field name means the input is
              // malformed, and parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside another message.
              // The unknown fields are published and control returns to the outer parser.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Keeps any other tag as an unknown field. This includes a known field number sent
              // with a different wire type, such as 18 (field 2 length-delimited), which is not
              // read into HostTimestamp.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum succeeds only for a value defined in SSPRequestType, and only then is
              // hasType set.
              if(input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // A number outside the enum is stored as varint field 1 in the unknown set, so it
                // is written back out unchanged instead of being lost.
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16: {
              // Each scalar read returns whether it succeeded, and that result becomes the field's
              // has-flag.
              result.hasHostTimestamp = input.ReadUInt64(ref result.hostTimestamp_);
              break;
            }
            case 26: {
              result.hasHostIxdeZoProtocolVersion = input.ReadString(ref result.hostIxdeZoProtocolVersion_);
              break;
            }
            case 32: {
              result.hasNeedDeviceInfoCallback = input.ReadBool(ref result.needDeviceInfoCallback_);
              break;
            }
            case 40: {
              result.hasNeedPhotoLibraryCallback = input.ReadBool(ref result.needPhotoLibraryCallback_);
              break;
            }
            case 48: {
              result.hasNeedAudioLibraryCallback = input.ReadBool(ref result.needAudioLibraryCallback_);
              break;
            }
            case 56: {
              result.hasNeedVideoLibraryCallback = input.ReadBool(ref result.needVideoLibraryCallback_);
              break;
            }
            case 66: {
              result.hasHostAppVersion = input.ReadString(ref result.hostAppVersion_);
              break;
            }
            case 74: {
              result.hasHostMinClientVersion = input.ReadString(ref result.hostMinClientVersion_);
              break;
            }
            case 80: {
              result.hasHostType = input.ReadUInt32(ref result.hostType_);
              break;
            }
            case 88: {
              result.hasHostAppVersionCode = input.ReadUInt32(ref result.hostAppVersionCode_);
              break;
            }
          }
        }
        
        // Normal end of input: the unknown fields collected during this parse replace the
        // builder's unknown set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      #region Properties
      /// <summary>
      /// The builder's getters read result directly, without PrepareBuilder, so reading never
      /// triggers a copy.
      /// </summary>
      public bool HasType {
        get { return result.hasType; }
      }
      public global::ixdezo.SSPRequestType Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.GET_DEVICE_INFO_REQUEST;
        return this;
      }
      
      public bool HasHostTimestamp {
        get { return result.hasHostTimestamp; }
      }
      [global::System.CLSCompliant(false)]
      public ulong HostTimestamp {
        get { return result.HostTimestamp; }
        set { SetHostTimestamp(value); }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      [global::System.CLSCompliant(false)]
      public Builder SetHostTimestamp(ulong value) {
        PrepareBuilder();
        result.hasHostTimestamp = true;
        result.hostTimestamp_ = value;
        return this;
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder ClearHostTimestamp() {
        PrepareBuilder();
        result.hasHostTimestamp = false;
        result.hostTimestamp_ = 0UL;
        return this;
      }
      
      public bool HasHostIxdeZoProtocolVersion {
        get { return result.hasHostIxdeZoProtocolVersion; }
      }
      public string HostIxdeZoProtocolVersion {
        get { return result.HostIxdeZoProtocolVersion; }
        set { SetHostIxdeZoProtocolVersion(value); }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder SetHostIxdeZoProtocolVersion(string value) {
        // A null value is rejected before PrepareBuilder runs, so a failed call leaves the builder
        // and its shared instance unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHostIxdeZoProtocolVersion = true;
        result.hostIxdeZoProtocolVersion_ = value;
        return this;
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder ClearHostIxdeZoProtocolVersion() {
        PrepareBuilder();
        result.hasHostIxdeZoProtocolVersion = false;
        // A cleared string goes back to the empty string, never to null.
        result.hostIxdeZoProtocolVersion_ = "";
        return this;
      }
      
      public bool HasNeedDeviceInfoCallback {
        get { return result.hasNeedDeviceInfoCallback; }
      }
      public bool NeedDeviceInfoCallback {
        get { return result.NeedDeviceInfoCallback; }
        set { SetNeedDeviceInfoCallback(value); }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder SetNeedDeviceInfoCallback(bool value) {
        PrepareBuilder();
        result.hasNeedDeviceInfoCallback = true;
        result.needDeviceInfoCallback_ = value;
        return this;
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder ClearNeedDeviceInfoCallback() {
        PrepareBuilder();
        result.hasNeedDeviceInfoCallback = false;
        result.needDeviceInfoCallback_ = false;
        return this;
      }
      
      public bool HasNeedPhotoLibraryCallback {
        get { return result.hasNeedPhotoLibraryCallback; }
      }
      public bool NeedPhotoLibraryCallback {
        get { return result.NeedPhotoLibraryCallback; }
        set { SetNeedPhotoLibraryCallback(value); }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder SetNeedPhotoLibraryCallback(bool value) {
        PrepareBuilder();
        result.hasNeedPhotoLibraryCallback = true;
        result.needPhotoLibraryCallback_ = value;
        return this;
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder ClearNeedPhotoLibraryCallback() {
        PrepareBuilder();
        result.hasNeedPhotoLibraryCallback = false;
        result.needPhotoLibraryCallback_ = false;
        return this;
      }
      
      public bool HasNeedAudioLibraryCallback {
        get { return result.hasNeedAudioLibraryCallback; }
      }
      public bool NeedAudioLibraryCallback {
        get { return result.NeedAudioLibraryCallback; }
        set { SetNeedAudioLibraryCallback(value); }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder SetNeedAudioLibraryCallback(bool value) {
        PrepareBuilder();
        result.hasNeedAudioLibraryCallback = true;
        result.needAudioLibraryCallback_ = value;
        return this;
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder ClearNeedAudioLibraryCallback() {
        PrepareBuilder();
        result.hasNeedAudioLibraryCallback = false;
        result.needAudioLibraryCallback_ = false;
        return this;
      }
      
      public bool HasNeedVideoLibraryCallback {
        get { return result.hasNeedVideoLibraryCallback; }
      }
      public bool NeedVideoLibraryCallback {
        get { return result.NeedVideoLibraryCallback; }
        set { SetNeedVideoLibraryCallback(value); }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder SetNeedVideoLibraryCallback(bool value) {
        PrepareBuilder();
        result.hasNeedVideoLibraryCallback = true;
        result.needVideoLibraryCallback_ = value;
        return this;
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder ClearNeedVideoLibraryCallback() {
        PrepareBuilder();
        result.hasNeedVideoLibraryCallback = false;
        result.needVideoLibraryCallback_ = false;
        return this;
      }
      
      public bool HasHostAppVersion {
        get { return result.hasHostAppVersion; }
      }
      public string HostAppVersion {
        get { return result.HostAppVersion; }
        set { SetHostAppVersion(value); }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder SetHostAppVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHostAppVersion = true;
        result.hostAppVersion_ = value;
        return this;
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder ClearHostAppVersion() {
        PrepareBuilder();
        result.hasHostAppVersion = false;
        result.hostAppVersion_ = "";
        return this;
      }
      
      public bool HasHostMinClientVersion {
        get { return result.hasHostMinClientVersion; }
      }
      public string HostMinClientVersion {
        get { return result.HostMinClientVersion; }
        set { SetHostMinClientVersion(value); }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder SetHostMinClientVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHostMinClientVersion = true;
        result.hostMinClientVersion_ = value;
        return this;
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder ClearHostMinClientVersion() {
        PrepareBuilder();
        result.hasHostMinClientVersion = false;
        result.hostMinClientVersion_ = "";
        return this;
      }
      
      public bool HasHostType {
        get { return result.hasHostType; }
      }
      [global::System.CLSCompliant(false)]
      public uint HostType {
        get { return result.HostType; }
        set { SetHostType(value); }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      [global::System.CLSCompliant(false)]
      public Builder SetHostType(uint value) {
        PrepareBuilder();
        result.hasHostType = true;
        result.hostType_ = value;
        return this;
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder ClearHostType() {
        PrepareBuilder();
        result.hasHostType = false;
        // HostType clears back to 1, matching the message's field initializer, not to 0.
        result.hostType_ = 1U;
        return this;
      }
      
      public bool HasHostAppVersionCode {
        get { return result.hasHostAppVersionCode; }
      }
      [global::System.CLSCompliant(false)]
      public uint HostAppVersionCode {
        get { return result.HostAppVersionCode; }
        set { SetHostAppVersionCode(value); }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      [global::System.CLSCompliant(false)]
      public Builder SetHostAppVersionCode(uint value) {
        PrepareBuilder();
        result.hasHostAppVersionCode = true;
        result.hostAppVersionCode_ = value;
        return this;
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      public Builder ClearHostAppVersionCode() {
        PrepareBuilder();
        result.hasHostAppVersionCode = false;
        result.hostAppVersionCode_ = 0U;
        return this;
      }
      #endregion
      
    }
    
    /// <summary>
    /// Shared empty message, also used as the Builder's starting value.
    /// </summary>
    public static SSPGetDeviceInfoRequest DefaultInstance {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return defaultInstance; }
    }
    
    public override SSPGetDeviceInfoRequest DefaultInstanceForType {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return DefaultInstance; }
    }
    
    protected override SSPGetDeviceInfoRequest ThisMessage {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return this; }
    }
    
    /// <summary>
    /// Schema description held by IxdeZoProtocol, used for reflection-based access.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetDeviceInfoRequest__Descriptor; }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    protected override pb::FieldAccess.FieldAccessorTable<SSPGetDeviceInfoRequest, SSPGetDeviceInfoRequest.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetDeviceInfoRequest__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Each field-number constant matches its wire tag divided by 8; for example, TypeFieldNumber 1
    /// goes with tag 8.
    /// </summary>
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// An unset Type reads as GET_DEVICE_INFO_REQUEST; check HasType to tell whether the field was
    /// actually present.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_DEVICE_INFO_REQUEST;
    public bool HasType {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return type_; }
    }
    
    public const int HostTimestampFieldNumber = 2;
    private bool hasHostTimestamp;
    private ulong hostTimestamp_;
    public bool HasHostTimestamp {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hasHostTimestamp; }
    }
    [global::System.CLSCompliant(false)]
    public ulong HostTimestamp {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hostTimestamp_; }
    }
    
    public const int HostIxdeZoProtocolVersionFieldNumber = 3;
    private bool hasHostIxdeZoProtocolVersion;
    private string hostIxdeZoProtocolVersion_ = "";
    public bool HasHostIxdeZoProtocolVersion {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hasHostIxdeZoProtocolVersion; }
    }
    public string HostIxdeZoProtocolVersion {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hostIxdeZoProtocolVersion_; }
    }
    
    public const int NeedDeviceInfoCallbackFieldNumber = 4;
    private bool hasNeedDeviceInfoCallback;
    private bool needDeviceInfoCallback_;
    public bool HasNeedDeviceInfoCallback {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hasNeedDeviceInfoCallback; }
    }
    public bool NeedDeviceInfoCallback {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return needDeviceInfoCallback_; }
    }
    
    public const int NeedPhotoLibraryCallbackFieldNumber = 5;
    private bool hasNeedPhotoLibraryCallback;
    private bool needPhotoLibraryCallback_;
    public bool HasNeedPhotoLibraryCallback {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hasNeedPhotoLibraryCallback; }
    }
    public bool NeedPhotoLibraryCallback {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return needPhotoLibraryCallback_; }
    }
    
    public const int NeedAudioLibraryCallbackFieldNumber = 6;
    private bool hasNeedAudioLibraryCallback;
    private bool needAudioLibraryCallback_;
    public bool HasNeedAudioLibraryCallback {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hasNeedAudioLibraryCallback; }
    }
    public bool NeedAudioLibraryCallback {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return needAudioLibraryCallback_; }
    }
    
    public const int NeedVideoLibraryCallbackFieldNumber = 7;
    private bool hasNeedVideoLibraryCallback;
    private bool needVideoLibraryCallback_;
    public bool HasNeedVideoLibraryCallback {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hasNeedVideoLibraryCallback; }
    }
    public bool NeedVideoLibraryCallback {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return needVideoLibraryCallback_; }
    }
    
    public const int HostAppVersionFieldNumber = 8;
    private bool hasHostAppVersion;
    private string hostAppVersion_ = "";
    public bool HasHostAppVersion {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hasHostAppVersion; }
    }
    public string HostAppVersion {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hostAppVersion_; }
    }
    
    public const int HostMinClientVersionFieldNumber = 9;
    private bool hasHostMinClientVersion;
    private string hostMinClientVersion_ = "";
    public bool HasHostMinClientVersion {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hasHostMinClientVersion; }
    }
    public string HostMinClientVersion {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hostMinClientVersion_; }
    }
    
    public const int HostTypeFieldNumber = 10;
    private bool hasHostType;
    /// <summary>
    /// An unset HostType reads as 1. Use HasHostType to tell a missing field from an explicit value
    /// of 1.
    /// </summary>
    private uint hostType_ = 1U;
    public bool HasHostType {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hasHostType; }
    }
    [global::System.CLSCompliant(false)]
    public uint HostType {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hostType_; }
    }
    
    public const int HostAppVersionCodeFieldNumber = 11;
    private bool hasHostAppVersionCode;
    private uint hostAppVersionCode_;
    public bool HasHostAppVersionCode {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hasHostAppVersionCode; }
    }
    [global::System.CLSCompliant(false)]
    public uint HostAppVersionCode {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get { return hostAppVersionCode_; }
    }
    
    /// <summary>
    /// This type has no required fields, so every instance counts as complete.
    /// </summary>
    public override bool IsInitialized {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get {
        return true;
      }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _fieldNames;
      if (hasType) {
        // The enum goes out as its numeric value, with its name also passed for streams that write
        // names.
        output.WriteEnum(1, field_names[10], (int) Type, Type);
      }
      if (hasHostTimestamp) {
        output.WriteUInt64(2, field_names[4], HostTimestamp);
      }
      if (hasHostIxdeZoProtocolVersion) {
        output.WriteString(3, field_names[3], HostIxdeZoProtocolVersion);
      }
      if (hasNeedDeviceInfoCallback) {
        output.WriteBool(4, field_names[7], NeedDeviceInfoCallback);
      }
      if (hasNeedPhotoLibraryCallback) {
        output.WriteBool(5, field_names[8], NeedPhotoLibraryCallback);
      }
      if (hasNeedAudioLibraryCallback) {
        output.WriteBool(6, field_names[6], NeedAudioLibraryCallback);
      }
      if (hasNeedVideoLibraryCallback) {
        output.WriteBool(7, field_names[9], NeedVideoLibraryCallback);
      }
      if (hasHostAppVersion) {
        output.WriteString(8, field_names[0], HostAppVersion);
      }
      if (hasHostMinClientVersion) {
        output.WriteString(9, field_names[2], HostMinClientVersion);
      }
      if (hasHostType) {
        output.WriteUInt32(10, field_names[5], HostType);
      }
      if (hasHostAppVersionCode) {
        output.WriteUInt32(11, field_names[1], HostAppVersionCode);
      }
      // Unknown fields come last, so fields kept from parsing or merging are written back
      // unchanged.
      UnknownFields.WriteTo(output);
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalculateSize();
      }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasHostTimestamp) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, HostTimestamp);
      }
      if (hasHostIxdeZoProtocolVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(3, HostIxdeZoProtocolVersion);
      }
      if (hasNeedDeviceInfoCallback) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, NeedDeviceInfoCallback);
      }
      if (hasNeedPhotoLibraryCallback) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, NeedPhotoLibraryCallback);
      }
      if (hasNeedAudioLibraryCallback) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, NeedAudioLibraryCallback);
      }
      if (hasNeedVideoLibraryCallback) {
        size += pb::CodedOutputStream.ComputeBoolSize(7, NeedVideoLibraryCallback);
      }
      if (hasHostAppVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(8, HostAppVersion);
      }
      if (hasHostMinClientVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(9, HostMinClientVersion);
      }
      if (hasHostType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(10, HostType);
      }
      if (hasHostAppVersionCode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, HostAppVersionCode);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    public static SSPGetDeviceInfoRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    public static SSPGetDeviceInfoRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    public static SSPGetDeviceInfoRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    public static SSPGetDeviceInfoRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    public static SSPGetDeviceInfoRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    public static SSPGetDeviceInfoRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    public static SSPGetDeviceInfoRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    public static SSPGetDeviceInfoRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    public static SSPGetDeviceInfoRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    public static SSPGetDeviceInfoRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the instance as is. Read-only behavior comes from the Builder's copy-on-write, not
    /// from any change made here.
    /// </summary>
    private SSPGetDeviceInfoRequest MakeReadOnly() {
      return this;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    public static Builder CreateBuilder(SSPGetDeviceInfoRequest prototype) {
      return new Builder(prototype);
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoBuilder", "1.9.0")]
    static SSPGetDeviceInfoRequest() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
