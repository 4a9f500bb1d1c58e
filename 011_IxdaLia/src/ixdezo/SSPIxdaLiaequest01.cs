/*
 * Defines a protocol-buffer message with eleven optional fields (an SSPRequestType, several host
 * strings, two ulong values and two byte fields) and a nested Builder that fills it. Values reach
 * the message through Builder setters or through the stream MergeFrom, which decodes tags and
 * stores each value directly in the builder's private result instance. BuildPartial hands that
 * instance out and flags it read-only, so the builder's next change works on a fresh copy and
 * never alters a message already returned. WriteTo and CalculateSize walk the same has-flags in
 * field-number order, and SerializedSize caches its byte count after the first computation.
 * Descriptors and accessor tables come from IxdeZoProtocol, which the static constructor makes
 * initialise first.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace ixdezo {
  /// <summary>
  /// The message exposes getters only, and its constructor is private, so values are filled in
  /// through the nested Builder. DebuggerNonUserCode makes the debugger step over these members.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPIxdaLiaequest01 : pb::GeneratedMessage<SSPIxdaLiaequest01, SSPIxdaLiaequest01.Builder> {
    #pragma warning disable 1591, 0612, 3021

    #region Static variables

    /// <summary>
    /// The shared empty message, with every has-flag false. Builder() and Clear() point at it
    /// without copying. The typed MergeFrom skips it by reference, so merging it in changes
    /// nothing.
    /// </summary>
    private static readonly SSPIxdaLiaequest01 defaultInstance = new SSPIxdaLiaequest01().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order. WriteTo reads it by index, for example field_names[10] is "Type" and
    /// field_names[8] is "HostUuid", so inserting a name shifts those indexes as well.
    /// </summary>
    private static readonly string[] _ixdezoFieldNames = new string[] { "Enckey", "HeartbeatTimeoutSecond", "HostAppVersion", "HostIxdeZoProtocolVersion", "HostMinClientVersion", "HostModel", "HostName", "HostTimestamp", "HostUuid", "Md5", "Type" };
    /// <summary>
    /// Each tag is field number times 8 plus the wire type. Enckey is field 9 and length-delimited
    /// (type 2), giving 9*8+2 = 74. HeartbeatTimeoutSecond is field 11 and a varint (type 0),
    /// giving 88. Type is field 1, giving 8.
    /// </summary>
    private static readonly uint[] _ixdezoFieldTags = new uint[] { 74, 88, 50, 42, 58, 82, 26, 32, 18, 66, 8 };
    #endregion

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static SSPIxdaLiaequest01() {
      // Touching the file descriptor forces IxdeZoProtocol to initialise first, so the
      // Descriptor and the accessor table read below are ready before this type is used.
      object.ReferenceEquals(ixdezo.IxdeZoProtocol.Descriptor, null);
    }
    /// <summary>
    /// Instances are created only for defaultInstance and inside Builder.PrepareBuilder, which then
    /// copies values into the new object.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPIxdaLiaequest01() { }

    /// <summary>
    /// Its getters return the field defaults: HANDSHAKE_REQUEST_01, empty strings, 0 and
    /// ByteString.Empty, with every Has property false.
    /// </summary>
    public static SSPIxdaLiaequest01 DefaultInstance {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return defaultInstance; }
    }

    /// <summary>
    /// Forwards to the static instance so the generic base class can reach it through an instance
    /// member.
    /// </summary>
    public override SSPIxdaLiaequest01 DefaultInstanceForType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Gives the generic base class a typed reference to this object without a cast.
    /// </summary>
    protected override SSPIxdaLiaequest01 ThisMessage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return this; }
    }

    /// <summary>
    /// Reads a static of IxdeZoProtocol. The static constructor has already touched that class's
    /// Descriptor, so this value is set by the time it is read.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPIxdaLiaequest01__Descriptor; }
    }

    /// <summary>
    /// The base class uses this table for descriptor-driven access to the fields by FieldDescriptor
    /// instead of by property.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<SSPIxdaLiaequest01, SSPIxdaLiaequest01.Builder> InternalFieldAccessors {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPIxdaLiaequest01__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Field number 1 is sent as a varint, so its tag is 1*8+0 = 8, which matches case 8 in
    /// MergeFrom.
    /// </summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Kept apart from type_ so that "set to HANDSHAKE_REQUEST_01" and "never set" stay different.
    /// WriteTo sends the field only when this flag is true, even if the value equals the default.
    /// </summary>
    private bool hasType;
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.HANDSHAKE_REQUEST_01;
    public bool HasType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasType; }
    }
    /// <summary>
    /// Returns the default value when unset, so callers must check HasType to tell a real value
    /// from an absent one.
    /// </summary>
    public global::ixdezo.SSPRequestType Type {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return type_; }
    }
    
    /// <summary>
    /// Field 2 is length-delimited, giving tag 2*8+2 = 18.
    /// </summary>
    public const int HostUuidFieldNumber = 2;
    private bool hasHostUuid;
    /// <summary>
    /// Starts as "" rather than null. The Builder setters reject null, so this getter never returns
    /// null.
    /// </summary>
    private string hostUuid_ = "";
    public bool HasHostUuid {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasHostUuid; }
    }
    public string HostUuid {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hostUuid_; }
    }
    
    /// <summary>
    /// Field 3 is length-delimited, giving tag 26.
    /// </summary>
    public const int HostNameFieldNumber = 3;
    private bool hasHostName;
    private string hostName_ = "";
    public bool HasHostName {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasHostName; }
    }
    public string HostName {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hostName_; }
    }
    
    /// <summary>
    /// Field 4 is a varint, giving tag 32. The ulong is encoded in 1 to 10 bytes depending on its
    /// size.
    /// </summary>
    public const int HostTimestampFieldNumber = 4;
    private bool hasHostTimestamp;
    private ulong hostTimestamp_;
    public bool HasHostTimestamp {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasHostTimestamp; }
    }
    /// <summary>
    /// ulong is not a CLS-compliant type, so the property is marked to keep the assembly's CLS
    /// check from flagging it.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public ulong HostTimestamp {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hostTimestamp_; }
    }
    
    /// <summary>
    /// Field 5 is length-delimited, giving tag 42.
    /// </summary>
    public const int HostIxdeZoProtocolVersionFieldNumber = 5;
    private bool hasHostIxdeZoProtocolVersion;
    private string hostIxdeZoProtocolVersion_ = "";
    public bool HasHostIxdeZoProtocolVersion {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasHostIxdeZoProtocolVersion; }
    }
    public string HostIxdeZoProtocolVersion {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hostIxdeZoProtocolVersion_; }
    }
    
    /// <summary>
    /// Field 6 is length-delimited, giving tag 50.
    /// </summary>
    public const int HostAppVersionFieldNumber = 6;
    private bool hasHostAppVersion;
    private string hostAppVersion_ = "";
    public bool HasHostAppVersion {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasHostAppVersion; }
    }
    public string HostAppVersion {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hostAppVersion_; }
    }
    
    /// <summary>
    /// Field 7 is length-delimited, giving tag 58.
    /// </summary>
    public const int HostMinClientVersionFieldNumber = 7;
    private bool hasHostMinClientVersion;
    private string hostMinClientVersion_ = "";
    public bool HasHostMinClientVersion {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasHostMinClientVersion; }
    }
    public string HostMinClientVersion {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hostMinClientVersion_; }
    }
    
    /// <summary>
    /// Field 8 is length-delimited bytes, giving tag 66. The content is stored as given, and no
    /// check on length or content is made here.
    /// </summary>
    public const int Md5FieldNumber = 8;
    private bool hasMd5;
    /// <summary>
    /// ByteString.Empty rather than null, so unset byte fields can be read and measured without a
    /// null test.
    /// </summary>
    private pb::ByteString md5_ = pb::ByteString.Empty;
    public bool HasMd5 {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasMd5; }
    }
    public pb::ByteString Md5 {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return md5_; }
    }
    
    /// <summary>
    /// Field 9 is length-delimited bytes, giving tag 74.
    /// </summary>
    public const int EnckeyFieldNumber = 9;
    private bool hasEnckey;
    private pb::ByteString enckey_ = pb::ByteString.Empty;
    public bool HasEnckey {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasEnckey; }
    }
    public pb::ByteString Enckey {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return enckey_; }
    }
    
    /// <summary>
    /// Field 10 is length-delimited, giving tag 82. Its tag still fits in one varint byte because
    /// 82 is below 128.
    /// </summary>
    public const int HostModelFieldNumber = 10;
    private bool hasHostModel;
    private string hostModel_ = "";
    public bool HasHostModel {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasHostModel; }
    }
    public string HostModel {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hostModel_; }
    }
    
    /// <summary>
    /// Field 11 is a varint, giving tag 88.
    /// </summary>
    public const int HeartbeatTimeoutSecondFieldNumber = 11;
    private bool hasHeartbeatTimeoutSecond;
    private ulong heartbeatTimeoutSecond_;
    public bool HasHeartbeatTimeoutSecond {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasHeartbeatTimeoutSecond; }
    }
    [global::System.CLSCompliant(false)]
    public ulong HeartbeatTimeoutSecond {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return heartbeatTimeoutSecond_; }
    }
    
    /// <summary>
    /// Always reports true, so no combination of set or unset fields makes this message count as
    /// incomplete when it is built or parsed.
    /// </summary>
    public override bool IsInitialized {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes only the fields whose has-flag is set, in ascending field number, and each call
    /// passes the tag number together with the matching entry of _ixdezoFieldNames.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here fills memoizedSerializedSize before any bytes go out.
      int size = SerializedSize;
      string[] field_names = _ixdezoFieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[10], (int) Type, Type);
      }
      if (hasHostUuid) {
        output.WriteString(2, field_names[8], HostUuid);
      }
      if (hasHostName) {
        output.WriteString(3, field_names[6], HostName);
      }
      if (hasHostTimestamp) {
        output.WriteUInt64(4, field_names[7], HostTimestamp);
      }
      if (hasHostIxdeZoProtocolVersion) {
        output.WriteString(5, field_names[3], HostIxdeZoProtocolVersion);
      }
      if (hasHostAppVersion) {
        output.WriteString(6, field_names[2], HostAppVersion);
      }
      if (hasHostMinClientVersion) {
        output.WriteString(7, field_names[4], HostMinClientVersion);
      }
      if (hasMd5) {
        output.WriteBytes(8, field_names[9], Md5);
      }
      if (hasEnckey) {
        output.WriteBytes(9, field_names[0], Enckey);
      }
      if (hasHostModel) {
        output.WriteString(10, field_names[5], HostModel);
      }
      if (hasHeartbeatTimeoutSecond) {
        output.WriteUInt64(11, field_names[1], HeartbeatTimeoutSecond);
      }
      // Unknown fields captured while parsing are written back after the known ones, so the data
      // read in is passed on.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed", since a real size is never negative. After the first
    /// CalculateSize the stored value is returned without walking the fields again.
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
        // The enum travels as its int value in a varint. A value of 0 therefore costs 2 bytes in
        // total, counting the tag.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasHostUuid) {
        size += pb::CodedOutputStream.ComputeStringSize(2, HostUuid);
      }
      if (hasHostName) {
        size += pb::CodedOutputStream.ComputeStringSize(3, HostName);
      }
      if (hasHostTimestamp) {
        size += pb::CodedOutputStream.ComputeUInt64Size(4, HostTimestamp);
      }
      if (hasHostIxdeZoProtocolVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(5, HostIxdeZoProtocolVersion);
      }
      if (hasHostAppVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(6, HostAppVersion);
      }
      if (hasHostMinClientVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(7, HostMinClientVersion);
      }
      if (hasMd5) {
        size += pb::CodedOutputStream.ComputeBytesSize(8, Md5);
      }
      if (hasEnckey) {
        size += pb::CodedOutputStream.ComputeBytesSize(9, Enckey);
      }
      if (hasHostModel) {
        size += pb::CodedOutputStream.ComputeStringSize(10, HostModel);
      }
      if (hasHeartbeatTimeoutSecond) {
        size += pb::CodedOutputStream.ComputeUInt64Size(11, HeartbeatTimeoutSecond);
      }
      // Unknown fields count toward the size because WriteTo emits them too.
      size += UnknownFields.SerializedSize;
      // Cached on the instance. This relies on the fields not changing after the first call.
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Every ParseFrom overload uses a new builder, merges the input and calls BuildParsed, so the
    /// result is a separate instance. Malformed input surfaces as an InvalidProtocolBufferException
    /// from the reading code.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPIxdaLiaequest01 ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// The registry is passed down to MergeFrom, where it reaches ParseUnknownField for tags this
    /// message does not handle itself.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPIxdaLiaequest01 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPIxdaLiaequest01 ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPIxdaLiaequest01 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPIxdaLiaequest01 ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPIxdaLiaequest01 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then exactly that many bytes, which lets several
    /// messages follow one another in one stream.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPIxdaLiaequest01 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPIxdaLiaequest01 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPIxdaLiaequest01 ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPIxdaLiaequest01 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same object. Read-only status is tracked by the Builder's resultIsReadOnly flag
    /// rather than by anything stored in the message.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPIxdaLiaequest01 MakeReadOnly() {
      return this;
    }
    
    /// <summary>
    /// The new builder starts on the shared default instance, and its first setter makes a private
    /// copy.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this instance until its first change, so this message itself is never
    /// modified.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder(SSPIxdaLiaequest01 prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPIxdaLiaequest01, Builder> {
      protected override Builder ThisBuilder {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return this; }
      }
      /// <summary>
      /// Pointing at the shared default and marking it read-only makes the first write copy it
      /// instead of changing DefaultInstance for everyone.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Builder(SSPIxdaLiaequest01 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// True whenever result may be visible outside this builder (the default instance, a
      /// prototype, or a message already returned by BuildPartial).
      /// </summary>
      private bool resultIsReadOnly;
      private SSPIxdaLiaequest01 result;
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private SSPIxdaLiaequest01 PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPIxdaLiaequest01 original = result;
          result = new SSPIxdaLiaequest01();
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
      /// Goes through PrepareBuilder so that the base class always receives a writable copy, never
      /// a shared message.
      /// </summary>
      protected override SSPIxdaLiaequest01 MessageBeingBuilt {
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
        get { return global::ixdezo.SSPIxdaLiaequest01.Descriptor; }
      }

      public override SSPIxdaLiaequest01 DefaultInstanceForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPIxdaLiaequest01.DefaultInstance; }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override SSPIxdaLiaequest01 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPIxdaLiaequest01) {
          return MergeFrom((SSPIxdaLiaequest01) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(SSPIxdaLiaequest01 other) {
        if (other == global::ixdezo.SSPIxdaLiaequest01.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasHostUuid) {
          HostUuid = other.HostUuid;
        }
        if (other.HasHostName) {
          HostName = other.HostName;
        }
        if (other.HasHostTimestamp) {
          HostTimestamp = other.HostTimestamp;
        }
        if (other.HasHostIxdeZoProtocolVersion) {
          HostIxdeZoProtocolVersion = other.HostIxdeZoProtocolVersion;
        }
        if (other.HasHostAppVersion) {
          HostAppVersion = other.HostAppVersion;
        }
        if (other.HasHostMinClientVersion) {
          HostMinClientVersion = other.HostMinClientVersion;
        }
        if (other.HasMd5) {
          Md5 = other.Md5;
        }
        if (other.HasEnckey) {
          Enckey = other.Enckey;
        }
        if (other.HasHostModel) {
          HostModel = other.HostModel;
        }
        if (other.HasHeartbeatTimeoutSecond) {
          HeartbeatTimeoutSecond = other.HeartbeatTimeoutSecond;
        }
        // Unknown fields are combined with any already held rather than replacing them.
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
        // Created only when needed, and seeded from the existing UnknownFields so that values held
        // before this call are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // _ixdezoFieldNames is searched with an ordinal binary search, so it has to stay in
            // ordinal sort order, and _ixdezoFieldTags has to stay index-for-index aligned with
            // it. If a field is added in the wrong place, a text-format name will resolve to the
            // wrong tag or to none.
            int field_ordinal = global::System.Array.BinarySearch(_ixdezoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _ixdezoFieldTags[field_ordinal];
            else {
              // A name the table does not know is handed, with its name, to ParseUnknownField, and
              // the loop moves on to the next tag.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is not a valid protobuf tag, so reaching the switch with it aborts parsing.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // stream. Unknown fields gathered so far are saved before the early return.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept as an unknown field, and WriteTo writes it back out later.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum succeeds only for a number SSPRequestType defines. A number it does not
              // define leaves Type and HasType unchanged and is kept as varint field 1 among the
              // unknown fields, so it is still written back out.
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
              // Each value is read straight into result, skipping the setter's null check. The
              // has-flag takes whatever ReadString reports.
              result.hasHostUuid = input.ReadString(ref result.hostUuid_);
              break;
            }
            case 26: {
              result.hasHostName = input.ReadString(ref result.hostName_);
              break;
            }
            case 32: {
              // The has-flag is set from ReadUInt64's result, so a 0 read from the wire still
              // counts as present.
              result.hasHostTimestamp = input.ReadUInt64(ref result.hostTimestamp_);
              break;
            }
            case 42: {
              result.hasHostIxdeZoProtocolVersion = input.ReadString(ref result.hostIxdeZoProtocolVersion_);
              break;
            }
            case 50: {
              result.hasHostAppVersion = input.ReadString(ref result.hostAppVersion_);
              break;
            }
            case 58: {
              result.hasHostMinClientVersion = input.ReadString(ref result.hostMinClientVersion_);
              break;
            }
            case 66: {
              // Bytes are stored as read. An empty payload still sets HasMd5.
              result.hasMd5 = input.ReadBytes(ref result.md5_);
              break;
            }
            case 74: {
              result.hasEnckey = input.ReadBytes(ref result.enckey_);
              break;
            }
            case 82: {
              result.hasHostModel = input.ReadString(ref result.hostModel_);
              break;
            }
            case 88: {
              result.hasHeartbeatTimeoutSecond = input.ReadUInt64(ref result.heartbeatTimeoutSecond_);
              break;
            }
          }
        }

        // Saves the unknown fields when the input ends normally, which mirrors the early return
        // for end-group tags.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Reads from result without PrepareBuilder, so checking a value never forces a copy.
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
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.HANDSHAKE_REQUEST_01;
        return this;
      }
      
      public bool HasHostUuid {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasHostUuid; }
      }
      public string HostUuid {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.HostUuid; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetHostUuid(value); }
      }
      /// <summary>
      /// The null check comes before PrepareBuilder, so a rejected call throws without copying or
      /// changing the builder. An empty string is accepted and counts as set, which costs 2 bytes
      /// on the wire.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetHostUuid(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHostUuid = true;
        result.hostUuid_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearHostUuid() {
        PrepareBuilder();
        result.hasHostUuid = false;
        result.hostUuid_ = "";
        return this;
      }
      
      public bool HasHostName {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasHostName; }
      }
      public string HostName {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.HostName; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetHostName(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetHostName(string value) {
        // Same order as the other string setters: reject null, then copy on write, then set the
        // flag and the value.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHostName = true;
        result.hostName_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearHostName() {
        PrepareBuilder();
        result.hasHostName = false;
        result.hostName_ = "";
        return this;
      }
      
      public bool HasHostTimestamp {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasHostTimestamp; }
      }
      [global::System.CLSCompliant(false)]
      public ulong HostTimestamp {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.HostTimestamp; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetHostTimestamp(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::System.CLSCompliant(false)]
      public Builder SetHostTimestamp(ulong value) {
        // No null check, as ulong cannot be null. Setting 0 still marks the field as present, and
        // it is written as 2 bytes (1 tag byte plus a one-byte varint).
        PrepareBuilder();
        result.hasHostTimestamp = true;
        result.hostTimestamp_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearHostTimestamp() {
        // Sets 0UL back and clears the flag, which leaves the field out of WriteTo.
        PrepareBuilder();
        result.hasHostTimestamp = false;
        result.hostTimestamp_ = 0UL;
        return this;
      }
      
      public bool HasHostIxdeZoProtocolVersion {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasHostIxdeZoProtocolVersion; }
      }
      public string HostIxdeZoProtocolVersion {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.HostIxdeZoProtocolVersion; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetHostIxdeZoProtocolVersion(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetHostIxdeZoProtocolVersion(string value) {
        // Rejects null before PrepareBuilder, so a failed call leaves the builder as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHostIxdeZoProtocolVersion = true;
        result.hostIxdeZoProtocolVersion_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearHostIxdeZoProtocolVersion() {
        PrepareBuilder();
        result.hasHostIxdeZoProtocolVersion = false;
        result.hostIxdeZoProtocolVersion_ = "";
        return this;
      }
      
      public bool HasHostAppVersion {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasHostAppVersion; }
      }
      public string HostAppVersion {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.HostAppVersion; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetHostAppVersion(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetHostAppVersion(string value) {
        // Same sequence as SetHostUuid: null check, copy on write, then store.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHostAppVersion = true;
        result.hostAppVersion_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearHostAppVersion() {
        PrepareBuilder();
        result.hasHostAppVersion = false;
        result.hostAppVersion_ = "";
        return this;
      }
      
      public bool HasHostMinClientVersion {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasHostMinClientVersion; }
      }
      public string HostMinClientVersion {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.HostMinClientVersion; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetHostMinClientVersion(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetHostMinClientVersion(string value) {
        // Null is rejected and any other string, empty included, is stored and marked as set.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHostMinClientVersion = true;
        result.hostMinClientVersion_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearHostMinClientVersion() {
        PrepareBuilder();
        result.hasHostMinClientVersion = false;
        result.hostMinClientVersion_ = "";
        return this;
      }
      
      public bool HasMd5 {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasMd5; }
      }
      public pb::ByteString Md5 {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Md5; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetMd5(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetMd5(pb::ByteString value) {
        // Accepts a ByteString of any length, including ByteString.Empty, which still marks the
        // field as set.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMd5 = true;
        result.md5_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearMd5() {
        // Resets to ByteString.Empty so that the getter never returns null after a clear.
        PrepareBuilder();
        result.hasMd5 = false;
        result.md5_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasEnckey {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasEnckey; }
      }
      public pb::ByteString Enckey {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Enckey; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetEnckey(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetEnckey(pb::ByteString value) {
        // Null is rejected before any copy is made. The ByteString is stored as given.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEnckey = true;
        result.enckey_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearEnckey() {
        PrepareBuilder();
        result.hasEnckey = false;
        result.enckey_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasHostModel {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasHostModel; }
      }
      public string HostModel {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.HostModel; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetHostModel(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetHostModel(string value) {
        // Null is rejected before PrepareBuilder runs.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHostModel = true;
        result.hostModel_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearHostModel() {
        PrepareBuilder();
        result.hasHostModel = false;
        result.hostModel_ = "";
        return this;
      }
      
      public bool HasHeartbeatTimeoutSecond {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasHeartbeatTimeoutSecond; }
      }
      [global::System.CLSCompliant(false)]
      public ulong HeartbeatTimeoutSecond {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.HeartbeatTimeoutSecond; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetHeartbeatTimeoutSecond(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::System.CLSCompliant(false)]
      public Builder SetHeartbeatTimeoutSecond(ulong value) {
        // Any ulong is accepted. Larger values take more varint bytes, up to 10 for values at or
        // above 2^63.
        PrepareBuilder();
        result.hasHeartbeatTimeoutSecond = true;
        result.heartbeatTimeoutSecond_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearHeartbeatTimeoutSecond() {
        // Sets 0UL back and clears the flag, which leaves field 11 out of the serialized form.
        PrepareBuilder();
        result.hasHeartbeatTimeoutSecond = false;
        result.heartbeatTimeoutSecond_ = 0UL;
        return this;
      }
    }
  }
  
}

#endregion Designer generated code
