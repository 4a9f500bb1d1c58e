/*
 * Defines a protocol-buffer message of eleven optional fields, whose type field defaults to
 * HANDSHAKE_RESPONSE_01, as a read-only message class with a nested Builder. Messages come from a
 * Builder: it is either set field by field or filled by MergeFrom from another message or a coded
 * input stream, and the static ParseFrom overloads wrap that path and finish with BuildParsed.
 * Each field has a has-flag, so SerializedSize and WriteTo skip absent fields, and unknown fields
 * met while parsing are kept and written back out. The Builder shares its result with the message
 * it started from until the first change, when PrepareBuilder copies it.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace ixdezo {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPIxdaLiaesponse01 : pb::GeneratedMessage<SSPIxdaLiaesponse01, SSPIxdaLiaesponse01.Builder> {
    private SSPIxdaLiaesponse01() { }
    /// <summary>
    /// Shared empty message returned by DefaultInstance; builders start from it and Clear returns
    /// to it, so it must never be changed in place.
    /// </summary>
    private static readonly SSPIxdaLiaesponse01 defaultInstance = new SSPIxdaLiaesponse01().MakeReadOnly();
    /// <summary>
    /// Wire names in ordinal sorted order, as required by the Array.BinarySearch in
    /// Builder.MergeFrom; WriteTo indexes this array by position, so inserting a name shifts the
    /// indexes it uses.
    /// </summary>
    private static readonly string[] _ixdaLiaesponse01FieldNames = new string[] { "apkVersion", "apkVersionName", "clientIxdeZoProtocolVersion", "clientMinHostVersion", "clientMinHostVersionCode", "clientTimestamp", "deviceName", "deviceUuid", "isValvodexDevice", "type", "usbSerial" };
    /// <summary>
    /// Parallel to the names array: each entry is the tag for the same-position name, computed as
    /// field number times 8 plus wire type, e.g. apkVersion is field 2 length-delimited, giving
    /// 2*8+2 = 18, and type is field 1 varint, giving 8.
    /// </summary>
    private static readonly uint[] _ixdaLiaesponse01FieldTags = new uint[] { 18, 26, 42, 50, 88, 32, 66, 58, 80, 8, 74 };
    
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Each has-flag separates an absent field from one set to its default value, so an explicitly
    /// set clientTimestamp of 0 is still written while an unset one is not.
    /// </summary>
    private bool hasType;
    /// <summary>
    /// Type returns this value even when HasType is false, so callers must check HasType to know
    /// whether the field was present.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.HANDSHAKE_RESPONSE_01;
    
    public const int ApkVersionFieldNumber = 2;
    private bool hasApkVersion;
    private string apkVersion_ = "";
    
    public const int ApkVersionNameFieldNumber = 3;
    private bool hasApkVersionName;
    private string apkVersionName_ = "";
    
    public const int ClientTimestampFieldNumber = 4;
    private bool hasClientTimestamp;
    private ulong clientTimestamp_ = 0UL;
    
    public const int ClientIxdeZoProtocolVersionFieldNumber = 5;
    private bool hasClientIxdeZoProtocolVersion;
    private string clientIxdeZoProtocolVersion_ = "";
    
    public const int ClientMinHostVersionFieldNumber = 6;
    private bool hasClientMinHostVersion;
    private string clientMinHostVersion_ = "";
    
    public const int DeviceUuidFieldNumber = 7;
    private bool hasDeviceUuid;
    private string deviceUuid_ = "";
    
    public const int DeviceNameFieldNumber = 8;
    private bool hasDeviceName;
    private string deviceName_ = "";
    
    public const int UsbSerialFieldNumber = 9;
    private bool hasUsbSerial;
    private string usbSerial_ = "";
    
    public const int IsValvodexDeviceFieldNumber = 10;
    private bool hasIsValvodexDevice;
    private bool isValvodexDevice_;
    
    public const int ClientMinHostVersionCodeFieldNumber = 11;
    private bool hasClientMinHostVersionCode;
    private ulong clientMinHostVersionCode_ = 0UL;
    
    /// <summary>
    /// Cached result of SerializedSize; -1 means not yet computed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    public static SSPIxdaLiaesponse01 DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPIxdaLiaesponse01 DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPIxdaLiaesponse01 ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Comes from IxdeZoProtocol, whose static state the static constructor below forces to load.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPIxdaLiaesponse01__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPIxdaLiaesponse01, SSPIxdaLiaesponse01.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPIxdaLiaesponse01__FieldAccessorTable; }
    }
    
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public bool HasApkVersion {
      get { return hasApkVersion; }
    }
    public string ApkVersion {
      get { return apkVersion_; }
    }
    
    public bool HasApkVersionName {
      get { return hasApkVersionName; }
    }
    public string ApkVersionName {
      get { return apkVersionName_; }
    }
    
    public bool HasClientTimestamp {
      get { return hasClientTimestamp; }
    }
    [global::System.CLSCompliant(false)]
    public ulong ClientTimestamp {
      get { return clientTimestamp_; }
    }
    
    public bool HasClientIxdeZoProtocolVersion {
      get { return hasClientIxdeZoProtocolVersion; }
    }
    public string ClientIxdeZoProtocolVersion {
      get { return clientIxdeZoProtocolVersion_; }
    }
    
    public bool HasClientMinHostVersion {
      get { return hasClientMinHostVersion; }
    }
    public string ClientMinHostVersion {
      get { return clientMinHostVersion_; }
    }
    
    public bool HasDeviceUuid {
      get { return hasDeviceUuid; }
    }
    public string DeviceUuid {
      get { return deviceUuid_; }
    }
    
    public bool HasDeviceName {
      get { return hasDeviceName; }
    }
    public string DeviceName {
      get { return deviceName_; }
    }
    
    public bool HasUsbSerial {
      get { return hasUsbSerial; }
    }
    public string UsbSerial {
      get { return usbSerial_; }
    }
    
    public bool HasIsValvodexDevice {
      get { return hasIsValvodexDevice; }
    }
    public bool IsValvodexDevice {
      get { return isValvodexDevice_; }
    }
    
    public bool HasClientMinHostVersionCode {
      get { return hasClientMinHostVersionCode; }
    }
    [global::System.CLSCompliant(false)]
    public ulong ClientMinHostVersionCode {
      get { return clientMinHostVersionCode_; }
    }
    
    /// <summary>
    /// No field is required, so any combination of set and unset fields counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes present fields in field-number order, then the kept unknown fields; the second
    /// argument of each call is the name from the sorted names array, e.g. index 9 is "type".
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _ixdaLiaesponse01FieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[9], (int) Type, type_);
      }
      if (hasApkVersion) {
        output.WriteString(2, field_names[0], ApkVersion);
      }
      if (hasApkVersionName) {
        output.WriteString(3, field_names[1], ApkVersionName);
      }
      if (hasClientTimestamp) {
        output.WriteUInt64(4, field_names[5], ClientTimestamp);
      }
      if (hasClientIxdeZoProtocolVersion) {
        output.WriteString(5, field_names[2], ClientIxdeZoProtocolVersion);
      }
      if (hasClientMinHostVersion) {
        output.WriteString(6, field_names[3], ClientMinHostVersion);
      }
      if (hasDeviceUuid) {
        output.WriteString(7, field_names[7], DeviceUuid);
      }
      if (hasDeviceName) {
        output.WriteString(8, field_names[6], DeviceName);
      }
      if (hasUsbSerial) {
        output.WriteString(9, field_names[10], UsbSerial);
      }
      if (hasIsValvodexDevice) {
        output.WriteBool(10, field_names[8], IsValvodexDevice);
      }
      if (hasClientMinHostVersionCode) {
        output.WriteUInt64(11, field_names[4], ClientMinHostVersionCode);
      }
      // Writing unknown fields last lets data read from a newer sender pass through unchanged.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// Size in bytes of the encoded message, summed from tag plus payload of each present field;
    /// e.g. only ApkVersion set to "1.0" gives 1 tag byte + 1 length byte + 3 bytes = 5.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        // The cache is reused on later calls.
        if (size != -1) return size;
        
        size = 0;
        if (hasType) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
        }
        if (hasApkVersion) {
          size += pb::CodedOutputStream.ComputeStringSize(2, ApkVersion);
        }
        if (hasApkVersionName) {
          size += pb::CodedOutputStream.ComputeStringSize(3, ApkVersionName);
        }
        if (hasClientTimestamp) {
          size += pb::CodedOutputStream.ComputeUInt64Size(4, ClientTimestamp);
        }
        if (hasClientIxdeZoProtocolVersion) {
          size += pb::CodedOutputStream.ComputeStringSize(5, ClientIxdeZoProtocolVersion);
        }
        if (hasClientMinHostVersion) {
          size += pb::CodedOutputStream.ComputeStringSize(6, ClientMinHostVersion);
        }
        if (hasDeviceUuid) {
          size += pb::CodedOutputStream.ComputeStringSize(7, DeviceUuid);
        }
        if (hasDeviceName) {
          size += pb::CodedOutputStream.ComputeStringSize(8, DeviceName);
        }
        if (hasUsbSerial) {
          size += pb::CodedOutputStream.ComputeStringSize(9, UsbSerial);
        }
        if (hasIsValvodexDevice) {
          size += pb::CodedOutputStream.ComputeBoolSize(10, IsValvodexDevice);
        }
        if (hasClientMinHostVersionCode) {
          size += pb::CodedOutputStream.ComputeUInt64Size(11, ClientMinHostVersionCode);
        }
        // Unknown fields count towards the size because WriteTo writes them too.
        size += UnknownFields.SerializedSize;
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Each ParseFrom overload starts from an empty Builder, merges the input and calls
    /// BuildParsed; the overloads differ only in input source and whether an extension registry is
    /// passed.
    /// </summary>
    public static SSPIxdaLiaesponse01 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPIxdaLiaesponse01 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPIxdaLiaesponse01 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPIxdaLiaesponse01 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPIxdaLiaesponse01 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPIxdaLiaesponse01 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first, so several messages can follow one another on one
    /// stream.
    /// </summary>
    public static SSPIxdaLiaesponse01 ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SSPIxdaLiaesponse01 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPIxdaLiaesponse01 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPIxdaLiaesponse01 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance without freezing anything; read-only state is tracked by the
    /// Builder's resultIsReadOnly flag instead.
    /// </summary>
    private SSPIxdaLiaesponse01 MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this instance until its first change, so ToBuilder is cheap and never
    /// alters this message.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPIxdaLiaesponse01 prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Reading IxdeZoProtocol.Descriptor runs that class's static initialization before any
    /// descriptor or accessor table is used; the comparison result is discarded.
    /// </summary>
    static SSPIxdaLiaesponse01() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
    
    /// <summary>
    /// Copy-on-write builder: result is shared and treated as read-only until a setter, Clear-field
    /// or merge calls PrepareBuilder, which swaps in a private copy that later changes go to.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPIxdaLiaesponse01, Builder> {
      /// <summary>
      /// True while result may be shared with DefaultInstance, a prototype or a message already
      /// handed out by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPIxdaLiaesponse01 result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = SSPIxdaLiaesponse01.DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype instead of copying it; the copy is made lazily by PrepareBuilder.
      /// </summary>
      internal Builder(SSPIxdaLiaesponse01 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Makes result private before a change: it creates a new message, clears the flag, and then
      /// merges the old one in. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder again, which now returns at once rather than recursing; merging
      /// DefaultInstance returns straight away.
      /// </summary>
      private SSPIxdaLiaesponse01 PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPIxdaLiaesponse01 original = result;
          result = new SSPIxdaLiaesponse01();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      /// <summary>
      /// Always true, since the message has no required fields.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Reading this property forces a private copy.
      /// </summary>
      protected override SSPIxdaLiaesponse01 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default instead of clearing fields one by one; the next change
      /// copies again.
      /// </summary>
      public override Builder Clear() {
        result = SSPIxdaLiaesponse01.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders because each copies before changing; a
      /// private result is copied into a fresh builder so the two stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPIxdaLiaesponse01.Descriptor; }
      }
      
      public override SSPIxdaLiaesponse01 DefaultInstanceForType {
        get { return global::ixdezo.SSPIxdaLiaesponse01.DefaultInstance; }
      }
      
      /// <summary>
      /// A still-shared result is returned as is, so building an unchanged builder gives back
      /// DefaultInstance or the prototype. Otherwise the flag is set again so later changes copy
      /// first and never alter the returned message.
      /// </summary>
      public override SSPIxdaLiaesponse01 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Same-typed messages go to the typed overload; any other message falls to the base class
      /// merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPIxdaLiaesponse01) {
          return MergeFrom((SSPIxdaLiaesponse01) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only fields marked present in other, overwriting values here; fields absent in
      /// other stay as they are, and unknown fields are merged in too.
      /// </summary>
      public override Builder MergeFrom(SSPIxdaLiaesponse01 other) {
        // Reference check: merging the empty default changes nothing, so no copy is made.
        if (other == global::ixdezo.SSPIxdaLiaesponse01.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          // Goes through the public setters, which call PrepareBuilder and set the matching
          // has-flag.
          Type = other.Type;
        }
        if (other.HasApkVersion) {
          ApkVersion = other.ApkVersion;
        }
        if (other.HasApkVersionName) {
          ApkVersionName = other.ApkVersionName;
        }
        if (other.HasClientTimestamp) {
          ClientTimestamp = other.ClientTimestamp;
        }
        if (other.HasClientIxdeZoProtocolVersion) {
          ClientIxdeZoProtocolVersion = other.ClientIxdeZoProtocolVersion;
        }
        if (other.HasClientMinHostVersion) {
          ClientMinHostVersion = other.ClientMinHostVersion;
        }
        if (other.HasDeviceUuid) {
          DeviceUuid = other.DeviceUuid;
        }
        if (other.HasDeviceName) {
          DeviceName = other.DeviceName;
        }
        if (other.HasUsbSerial) {
          UsbSerial = other.UsbSerial;
        }
        if (other.HasIsValvodexDevice) {
          IsValvodexDevice = other.IsValvodexDevice;
        }
        if (other.HasClientMinHostVersionCode) {
          ClientMinHostVersionCode = other.ClientMinHostVersionCode;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      /// <summary>
      /// Parsing without a registry uses the empty one.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag appears; a field that occurs
      /// more than once is overwritten, so the last value wins.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, starting from the unknown fields
        // already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-based input; the name is mapped to its tag
          // through the sorted names array, and an unmatched name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_ixdaLiaesponse01FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _ixdaLiaesponse01FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Cases are matched by value, so the default branch placed before the field cases still
          // only handles unlisted tags.
          switch (tag) {
            case 0: {
              // Tag 0 with no name is never valid in this encoding.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another; the
              // unknown fields gathered so far are stored before returning.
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
            // Varint tag of field 1. If the number is not a defined SSPRequestType, ReadEnum
            // returns false and the raw number is kept as unknown field 1, so it is written back
            // unchanged and HasType is not set by it.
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
            case 18: {
              // The has-flag takes ReadString's return value, so it reflects whether this read
              // succeeded; the other scalar cases below follow the same pattern.
              result.hasApkVersion = input.ReadString(ref result.apkVersion_);
              break;
            }
            case 26: {
              result.hasApkVersionName = input.ReadString(ref result.apkVersionName_);
              break;
            }
            case 32: {
              result.hasClientTimestamp = input.ReadUInt64(ref result.clientTimestamp_);
              break;
            }
            case 42: {
              result.hasClientIxdeZoProtocolVersion = input.ReadString(ref result.clientIxdeZoProtocolVersion_);
              break;
            }
            case 50: {
              result.hasClientMinHostVersion = input.ReadString(ref result.clientMinHostVersion_);
              break;
            }
            case 58: {
              result.hasDeviceUuid = input.ReadString(ref result.deviceUuid_);
              break;
            }
            case 66: {
              result.hasDeviceName = input.ReadString(ref result.deviceName_);
              break;
            }
            case 74: {
              result.hasUsbSerial = input.ReadString(ref result.usbSerial_);
              break;
            }
            case 80: {
              result.hasIsValvodexDevice = input.ReadBool(ref result.isValvodexDevice_);
              break;
            }
            case 88: {
              result.hasClientMinHostVersionCode = input.ReadUInt64(ref result.clientMinHostVersionCode_);
              break;
            }
          }
        }
        
        // Unknown fields are stored only when some were read, leaving the existing set untouched
        // otherwise.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasType {
        get { return result.hasType; }
      }
      /// <summary>
      /// The getter reads through result without copying; only the setter calls PrepareBuilder.
      /// </summary>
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
      /// Resets to HANDSHAKE_RESPONSE_01, the same value a new message has, and marks the field
      /// absent.
      /// </summary>
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.HANDSHAKE_RESPONSE_01;
        return this;
      }
      
      public bool HasApkVersion {
        get { return result.hasApkVersion; }
      }
      public string ApkVersion {
        get { return result.ApkVersion; }
        set { SetApkVersion(value); }
      }
      /// <summary>
      /// The null check comes before PrepareBuilder, so a rejected null leaves the builder and any
      /// shared message untouched; every string setter follows this order.
      /// </summary>
      public Builder SetApkVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasApkVersion = true;
        result.apkVersion_ = value;
        return this;
      }
      /// <summary>
      /// Restores the empty string and marks the field absent, so it is skipped by WriteTo and
      /// SerializedSize.
      /// </summary>
      public Builder ClearApkVersion() {
        PrepareBuilder();
        result.hasApkVersion = false;
        result.apkVersion_ = "";
        return this;
      }
      
      public bool HasApkVersionName {
        get { return result.hasApkVersionName; }
      }
      public string ApkVersionName {
        get { return result.ApkVersionName; }
        set { SetApkVersionName(value); }
      }
      public Builder SetApkVersionName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasApkVersionName = true;
        result.apkVersionName_ = value;
        return this;
      }
      public Builder ClearApkVersionName() {
        PrepareBuilder();
        result.hasApkVersionName = false;
        result.apkVersionName_ = "";
        return this;
      }
      
      public bool HasClientTimestamp {
        get { return result.hasClientTimestamp; }
      }
      [global::System.CLSCompliant(false)]
      public ulong ClientTimestamp {
        get { return result.ClientTimestamp; }
        set { SetClientTimestamp(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetClientTimestamp(ulong value) {
        PrepareBuilder();
        result.hasClientTimestamp = true;
        result.clientTimestamp_ = value;
        return this;
      }
      public Builder ClearClientTimestamp() {
        PrepareBuilder();
        result.hasClientTimestamp = false;
        result.clientTimestamp_ = 0UL;
        return this;
      }
      
      public bool HasClientIxdeZoProtocolVersion {
        get { return result.hasClientIxdeZoProtocolVersion; }
      }
      public string ClientIxdeZoProtocolVersion {
        get { return result.ClientIxdeZoProtocolVersion; }
        set { SetClientIxdeZoProtocolVersion(value); }
      }
      public Builder SetClientIxdeZoProtocolVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasClientIxdeZoProtocolVersion = true;
        result.clientIxdeZoProtocolVersion_ = value;
        return this;
      }
      public Builder ClearClientIxdeZoProtocolVersion() {
        PrepareBuilder();
        result.hasClientIxdeZoProtocolVersion = false;
        result.clientIxdeZoProtocolVersion_ = "";
        return this;
      }
      
      public bool HasClientMinHostVersion {
        get { return result.hasClientMinHostVersion; }
      }
      public string ClientMinHostVersion {
        get { return result.ClientMinHostVersion; }
        set { SetClientMinHostVersion(value); }
      }
      public Builder SetClientMinHostVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasClientMinHostVersion = true;
        result.clientMinHostVersion_ = value;
        return this;
      }
      public Builder ClearClientMinHostVersion() {
        PrepareBuilder();
        result.hasClientMinHostVersion = false;
        result.clientMinHostVersion_ = "";
        return this;
      }
      
      public bool HasDeviceUuid {
        get { return result.hasDeviceUuid; }
      }
      public string DeviceUuid {
        get { return result.DeviceUuid; }
        set { SetDeviceUuid(value); }
      }
      public Builder SetDeviceUuid(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeviceUuid = true;
        result.deviceUuid_ = value;
        return this;
      }
      public Builder ClearDeviceUuid() {
        PrepareBuilder();
        result.hasDeviceUuid = false;
        result.deviceUuid_ = "";
        return this;
      }
      
      public bool HasDeviceName {
        get { return result.hasDeviceName; }
      }
      public string DeviceName {
        get { return result.DeviceName; }
        set { SetDeviceName(value); }
      }
      public Builder SetDeviceName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeviceName = true;
        result.deviceName_ = value;
        return this;
      }
      public Builder ClearDeviceName() {
        PrepareBuilder();
        result.hasDeviceName = false;
        result.deviceName_ = "";
        return this;
      }
      
      public bool HasUsbSerial {
        get { return result.hasUsbSerial; }
      }
      public string UsbSerial {
        get { return result.UsbSerial; }
        set { SetUsbSerial(value); }
      }
      public Builder SetUsbSerial(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUsbSerial = true;
        result.usbSerial_ = value;
        return this;
      }
      public Builder ClearUsbSerial() {
        PrepareBuilder();
        result.hasUsbSerial = false;
        result.usbSerial_ = "";
        return this;
      }
      
      public bool HasIsValvodexDevice {
        get { return result.hasIsValvodexDevice; }
      }
      public bool IsValvodexDevice {
        get { return result.IsValvodexDevice; }
        set { SetIsValvodexDevice(value); }
      }
      public Builder SetIsValvodexDevice(bool value) {
        PrepareBuilder();
        result.hasIsValvodexDevice = true;
        result.isValvodexDevice_ = value;
        return this;
      }
      /// <summary>
      /// Clearing sets false and marks the field absent, unlike SetIsValvodexDevice(false), which
      /// keeps the field present and written.
      /// </summary>
      public Builder ClearIsValvodexDevice() {
        PrepareBuilder();
        result.hasIsValvodexDevice = false;
        result.isValvodexDevice_ = false;
        return this;
      }
      
      public bool HasClientMinHostVersionCode {
        get { return result.hasClientMinHostVersionCode; }
      }
      [global::System.CLSCompliant(false)]
      public ulong ClientMinHostVersionCode {
        get { return result.ClientMinHostVersionCode; }
        set { SetClientMinHostVersionCode(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetClientMinHostVersionCode(ulong value) {
        PrepareBuilder();
        result.hasClientMinHostVersionCode = true;
        result.clientMinHostVersionCode_ = value;
        return this;
      }
      /// <summary>
      /// Resets to 0 and marks the field absent; every Clear method copies a shared result first
      /// via PrepareBuilder.
      /// </summary>
      public Builder ClearClientMinHostVersionCode() {
        PrepareBuilder();
        result.hasClientMinHostVersionCode = false;
        result.clientMinHostVersionCode_ = 0UL;
        return this;
      }
    }
  }
  
}
