/*
 * Holds one device-information reply as an immutable message of 36 optional fields, each paired
 * with a flag that records whether it was set, and converts it to and from the protocol-buffer
 * wire format. The nested Builder is the only way to fill a message: it starts by sharing a
 * read-only instance, copies it on its first edit, and hands the copy out read-only again from
 * BuildPartial, so a built message is not changed by later builder calls. Parsing runs from
 * ParseFrom into Builder.MergeFrom, which dispatches on each wire tag and keeps data it does not
 * recognise in UnknownFields. Serialising writes only the fields whose flag is set, in
 * field-number order, after CalcSerializedSize has cached the total byte count.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  /// <summary>
  /// Message type whose constructor is private, so instances come only from the Builder, the parse
  /// methods or DefaultInstance. The public members here only read state; every field is written
  /// from Builder code through result.xxx_ while the builder owns a private working copy.
  /// DebuggerNonUserCode makes the debugger step over this code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPGetDeviceInfoResponse : pb::GeneratedMessage<SSPGetDeviceInfoResponse, SSPGetDeviceInfoResponse.Builder> {
    /// <summary>
    /// New instances start with every has-flag false and every value at its field initializer,
    /// which is the state that DefaultInstance keeps and that PrepareBuilder copies into.
    /// </summary>
    private SSPGetDeviceInfoResponse() { }
    /// <summary>
    /// Shared empty message: no has-flag is set, so it contributes nothing when merged and
    /// serialises to nothing but its unknown fields. Every new builder and every Clear points at
    /// this one object. Because many builders may hold it at once it must never be written to, and
    /// PrepareBuilder ensures that by copying before the first edit.
    /// </summary>
    private static readonly SSPGetDeviceInfoResponse defaultInstance = new SSPGetDeviceInfoResponse().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal (byte-wise) sort order rather than field-number order, because
    /// MergeFrom looks names up with Array.BinarySearch using StringComparer.Ordinal, and a name
    /// out of order would make lookups miss. For example "ExtDiskSize", "ExtUsedDiskSize",
    /// "ExternalStoragePath" sort this way because "D" and "U" come before lowercase "e". WriteTo
    /// also indexes this array by position (field_names[33] is "Type"), so inserting a name shifts
    /// every later index used there.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "ApkVersion", "ApkVersionName", "AppSize", "AudioSize", "BatteryCapacity", "BatteryPercentage", "CacheSize", "ClientIxdeZoProtocolVersion", "ClientMinHostVersion", "ClientMinHostVersionCode", "ClientTimestamp", "DebugBuildTime", "DiskSize", "DownloadSize", "ExtDiskSize", "ExtUsedDiskSize", "ExternalStoragePath", "ExternalStoragePermission", "HostAppVersion", "HostIxdeZoProtocolVersion", "HostMinClientVersion", "HostTimestamp", "OtherSize", "PhoneColor", "PhoneId", "PhoneLocked", "PhoneModel", "PhoneName", "PicVideoSize", "ProductBrand", "ProductManufacturer", "RamSize", "RootPath", "Type", "UsedDiskSize", "ValvodexVersion" };
    /// <summary>
    /// Wire tags parallel to _fieldNames: entry i is the tag for name i, computed as field number ×
    /// 8 + wire type. Index 0, "ApkVersion", is field 4 with length-delimited type 2, so 4×8+2 =
    /// 34. Index 33, "Type", is field 1 with varint type 0, so 8. Index 4, "BatteryCapacity", is
    /// field 13 with 64-bit type 1, so 105. Each value must equal a case label in
    /// Builder.MergeFrom, or a field looked up by name falls through to the unknown-field path.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 34, 186, 264, 232, 105, 112, 272, 50, 178, 288, 40, 282, 88, 248, 208, 216, 194, 200, 58, 26, 66, 16, 256, 82, 226, 168, 74, 122, 240, 146, 154, 96, 138, 8, 128, 162 };
    /// <summary>
    /// Schema descriptor for this message, read from a static field of IxdeZoProtocol; the static
    /// constructor further down reads IxdeZoProtocol.Descriptor so that class is initialised when
    /// this one is.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      // NoInlining here and on the accessors below only stops the JIT from inlining the call; it
      // has no effect on the values returned.
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetDeviceInfoResponse__Descriptor; }
    }
    
    /// <summary>
    /// Accessor table that the GeneratedMessage base class obtains through this override for
    /// descriptor-driven access to fields; the typed properties in this class read their backing
    /// fields directly and do not go through it.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<SSPGetDeviceInfoResponse, SSPGetDeviceInfoResponse.Builder> InternalFieldAccessors {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetDeviceInfoResponse__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Field 1 is an SSPRequestType enum sent as a varint, so its tag is 1×8+0 = 8. Unset, Type
    /// reads as GET_DEVICE_INFO_REQUEST while HasType stays false and WriteTo omits it, so the
    /// explicit value and the default can be told apart only through HasType.
    /// </summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Presence flag for field 1. WriteTo, CalcSerializedSize and the builder's typed MergeFrom all
    /// test this flag rather than the value, so a field set to its default value is still sent.
    /// </summary>
    private bool hasType;
    /// <summary>
    /// Initial value shared with ClearType; parsing writes into this field through a ref argument,
    /// so it must stay a plain field rather than a property.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_DEVICE_INFO_REQUEST;
    public bool HasType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return type_; }
    }
    
    /// <summary>
    /// Field 2 is an unsigned 64-bit varint, tag 2×8+0 = 16. CLSCompliant(false) appears on the
    /// property because ulong is not a CLS type; the value is 0 until set.
    /// </summary>
    public const int HostTimestampFieldNumber = 2;
    private bool hasHostTimestamp;
    private ulong hostTimestamp_;
    public bool HasHostTimestamp {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasHostTimestamp; }
    }
    [global::System.CLSCompliant(false)]
    public ulong HostTimestamp {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hostTimestamp_; }
    }
    
    /// <summary>
    /// Field 3 is a length-delimited string, tag 3×8+2 = 26. It starts as the empty string, not
    /// null, so the getter below gives "" for an unset field and HasHostIxdeZoProtocolVersion is
    /// the only way to tell that from an explicit empty value.
    /// </summary>
    public const int HostIxdeZoProtocolVersionFieldNumber = 3;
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
    /// Field 4, string, tag 4×8+2 = 34, which is also _fieldTags[0] because "ApkVersion" sorts
    /// first by name.
    /// </summary>
    public const int ApkVersionFieldNumber = 4;
    private bool hasApkVersion;
    private string apkVersion_ = "";
    public bool HasApkVersion {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasApkVersion; }
    }
    public string ApkVersion {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return apkVersion_; }
    }
    
    /// <summary>
    /// Field 5, unsigned 64-bit varint, tag 5×8+0 = 40. Stored as ulong, so it never holds a
    /// negative value; the varint grows from 1 byte for values below 128 up to 10 bytes at the top
    /// of the range.
    /// </summary>
    public const int ClientTimestampFieldNumber = 5;
    private bool hasClientTimestamp;
    private ulong clientTimestamp_;
    public bool HasClientTimestamp {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasClientTimestamp; }
    }
    [global::System.CLSCompliant(false)]
    public ulong ClientTimestamp {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return clientTimestamp_; }
    }
    
    /// <summary>
    /// Field 6, string, tag 6×8+2 = 50. WriteTo finds its name at field_names[7], the position of
    /// "ClientIxdeZoProtocolVersion" in the sorted array.
    /// </summary>
    public const int ClientIxdeZoProtocolVersionFieldNumber = 6;
    private bool hasClientIxdeZoProtocolVersion;
    private string clientIxdeZoProtocolVersion_ = "";
    public bool HasClientIxdeZoProtocolVersion {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasClientIxdeZoProtocolVersion; }
    }
    public string ClientIxdeZoProtocolVersion {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return clientIxdeZoProtocolVersion_; }
    }
    
    /// <summary>
    /// Field 7, string, tag 7×8+2 = 58; its sorted-name index is 18, used by WriteTo.
    /// </summary>
    public const int HostAppVersionFieldNumber = 7;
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
    /// Field 8, string, tag 8×8+2 = 66; empty until set, like the other string fields.
    /// </summary>
    public const int HostMinClientVersionFieldNumber = 8;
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
    /// Field 9, string, tag 9×8+2 = 74. A sender that encodes field 9 with another wire type
    /// produces another tag (9×8+0 = 72 for a varint), which MergeFrom does not match and keeps as
    /// an unknown field.
    /// </summary>
    public const int PhoneModelFieldNumber = 9;
    private bool hasPhoneModel;
    private string phoneModel_ = "";
    public bool HasPhoneModel {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasPhoneModel; }
    }
    public string PhoneModel {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return phoneModel_; }
    }
    
    /// <summary>
    /// Field 10, string, tag 10×8+2 = 82.
    /// </summary>
    public const int PhoneColorFieldNumber = 10;
    private bool hasPhoneColor;
    private string phoneColor_ = "";
    public bool HasPhoneColor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasPhoneColor; }
    }
    public string PhoneColor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return phoneColor_; }
    }
    
    /// <summary>
    /// Field 11, unsigned 64-bit varint, tag 11×8+0 = 88. Example: a value of 300 takes 2 varint
    /// bytes, so the field costs 3 bytes on the wire together with its 1-byte tag.
    /// </summary>
    public const int DiskSizeFieldNumber = 11;
    private bool hasDiskSize;
    private ulong diskSize_;
    public bool HasDiskSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasDiskSize; }
    }
    [global::System.CLSCompliant(false)]
    public ulong DiskSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return diskSize_; }
    }
    
    /// <summary>
    /// Field 12, unsigned 64-bit varint, tag 12×8+0 = 96; stored and sent as given, with no unit
    /// conversion in this class.
    /// </summary>
    public const int RamSizeFieldNumber = 12;
    private bool hasRamSize;
    private ulong ramSize_;
    public bool HasRamSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasRamSize; }
    }
    [global::System.CLSCompliant(false)]
    public ulong RamSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return ramSize_; }
    }
    
    /// <summary>
    /// Field 13 is a double sent as fixed 64-bit (wire type 1), tag 13×8+1 = 105. Unlike the varint
    /// fields, its payload is always 8 bytes whatever the value, so the field always costs 9 bytes.
    /// </summary>
    public const int BatteryCapacityFieldNumber = 13;
    private bool hasBatteryCapacity;
    private double batteryCapacity_;
    public bool HasBatteryCapacity {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasBatteryCapacity; }
    }
    public double BatteryCapacity {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return batteryCapacity_; }
    }
    
    /// <summary>
    /// Field 14 is an unsigned 32-bit varint, tag 14×8+0 = 112. No range is enforced on it, here or
    /// in the builder.
    /// </summary>
    public const int BatteryPercentageFieldNumber = 14;
    private bool hasBatteryPercentage;
    private uint batteryPercentage_;
    public bool HasBatteryPercentage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasBatteryPercentage; }
    }
    [global::System.CLSCompliant(false)]
    public uint BatteryPercentage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return batteryPercentage_; }
    }
    
    /// <summary>
    /// Field 15, string, tag 15×8+2 = 122; the last field number whose tag fits in a single varint
    /// byte.
    /// </summary>
    public const int PhoneNameFieldNumber = 15;
    private bool hasPhoneName;
    private string phoneName_ = "";
    public bool HasPhoneName {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasPhoneName; }
    }
    public string PhoneName {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return phoneName_; }
    }
    
    /// <summary>
    /// Field 16, unsigned 64-bit varint, tag 16×8+0 = 128. From this field on, every tag is 128 or
    /// more and so takes 2 varint bytes, which CalcSerializedSize accounts for.
    /// </summary>
    public const int UsedDiskSizeFieldNumber = 16;
    private bool hasUsedDiskSize;
    private ulong usedDiskSize_;
    public bool HasUsedDiskSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasUsedDiskSize; }
    }
    [global::System.CLSCompliant(false)]
    public ulong UsedDiskSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return usedDiskSize_; }
    }
    
    /// <summary>
    /// Field 17, string, tag 17×8+2 = 138; the 2-byte tag applies here and to every later field.
    /// </summary>
    public const int RootPathFieldNumber = 17;
    private bool hasRootPath;
    private string rootPath_ = "";
    public bool HasRootPath {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasRootPath; }
    }
    public string RootPath {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return rootPath_; }
    }
    
    /// <summary>
    /// Field 18, string, tag 18×8+2 = 146.
    /// </summary>
    public const int ProductBrandFieldNumber = 18;
    private bool hasProductBrand;
    private string productBrand_ = "";
    public bool HasProductBrand {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasProductBrand; }
    }
    public string ProductBrand {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return productBrand_; }
    }
    
    /// <summary>
    /// Field 19, string, tag 19×8+2 = 154.
    /// </summary>
    public const int ProductManufacturerFieldNumber = 19;
    private bool hasProductManufacturer;
    private string productManufacturer_ = "";
    public bool HasProductManufacturer {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasProductManufacturer; }
    }
    public string ProductManufacturer {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return productManufacturer_; }
    }
    
    /// <summary>
    /// Field 20, string, tag 20×8+2 = 162; "ValvodexVersion" sorts last by name, so this is
    /// _fieldTags[35].
    /// </summary>
    public const int ValvodexVersionFieldNumber = 20;
    private bool hasValvodexVersion;
    private string valvodexVersion_ = "";
    public bool HasValvodexVersion {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasValvodexVersion; }
    }
    public string ValvodexVersion {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return valvodexVersion_; }
    }
    
    /// <summary>
    /// Field 21 is a bool varint, tag 21×8+0 = 168; its payload is one byte, 0 or 1, so the field
    /// costs 3 bytes including the 2-byte tag.
    /// </summary>
    public const int PhoneLockedFieldNumber = 21;
    private bool hasPhoneLocked;
    /// <summary>
    /// Initialised to false by the language. False is also what ClearPhoneLocked stores, so only
    /// HasPhoneLocked tells an explicit false from an unset field.
    /// </summary>
    private bool phoneLocked_;
    public bool HasPhoneLocked {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasPhoneLocked; }
    }
    public bool PhoneLocked {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return phoneLocked_; }
    }
    
    /// <summary>
    /// Field 22, string, tag 22×8+2 = 178. Its name, "ClientMinHostVersion", is a prefix of the
    /// name of field 36, which sorts straight after it at index 9.
    /// </summary>
    public const int ClientMinHostVersionFieldNumber = 22;
    private bool hasClientMinHostVersion;
    private string clientMinHostVersion_ = "";
    public bool HasClientMinHostVersion {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasClientMinHostVersion; }
    }
    public string ClientMinHostVersion {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return clientMinHostVersion_; }
    }
    
    /// <summary>
    /// Field 23, string, tag 23×8+2 = 186; name index 1, just after its prefix "ApkVersion".
    /// </summary>
    public const int ApkVersionNameFieldNumber = 23;
    private bool hasApkVersionName;
    private string apkVersionName_ = "";
    public bool HasApkVersionName {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasApkVersionName; }
    }
    public string ApkVersionName {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return apkVersionName_; }
    }
    
    /// <summary>
    /// Field 24, string, tag 24×8+2 = 194; name index 16, after the two "Ext…" names, because
    /// uppercase letters sort before lowercase.
    /// </summary>
    public const int ExternalStoragePathFieldNumber = 24;
    private bool hasExternalStoragePath;
    private string externalStoragePath_ = "";
    public bool HasExternalStoragePath {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasExternalStoragePath; }
    }
    public string ExternalStoragePath {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return externalStoragePath_; }
    }
    
    /// <summary>
    /// Field 25 is an SSPFileIOPermission enum sent as a varint, tag 25×8+0 = 200. Unset, it reads
    /// as ALLOW_NONE; a parsed number that the enum does not accept is kept as an unknown varint
    /// under field 25 instead of being stored here.
    /// </summary>
    public const int ExternalStoragePermissionFieldNumber = 25;
    private bool hasExternalStoragePermission;
    private global::ixdezo.SSPFileIOPermission externalStoragePermission_ = global::ixdezo.SSPFileIOPermission.ALLOW_NONE;
    public bool HasExternalStoragePermission {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasExternalStoragePermission; }
    }
    public global::ixdezo.SSPFileIOPermission ExternalStoragePermission {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return externalStoragePermission_; }
    }
    
    /// <summary>
    /// Field 26, unsigned 64-bit varint, tag 26×8+0 = 208.
    /// </summary>
    public const int ExtDiskSizeFieldNumber = 26;
    private bool hasExtDiskSize;
    private ulong extDiskSize_;
    public bool HasExtDiskSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasExtDiskSize; }
    }
    [global::System.CLSCompliant(false)]
    public ulong ExtDiskSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return extDiskSize_; }
    }
    
    /// <summary>
    /// Field 27, unsigned 64-bit varint, tag 27×8+0 = 216. No relation to field 26 is checked
    /// anywhere in this class.
    /// </summary>
    public const int ExtUsedDiskSizeFieldNumber = 27;
    private bool hasExtUsedDiskSize;
    private ulong extUsedDiskSize_;
    public bool HasExtUsedDiskSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasExtUsedDiskSize; }
    }
    [global::System.CLSCompliant(false)]
    public ulong ExtUsedDiskSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return extUsedDiskSize_; }
    }
    
    /// <summary>
    /// Field 28, string, tag 28×8+2 = 226. Example: a 5-character ASCII value costs 2 tag bytes, 1
    /// length byte and 5 data bytes, 8 in all.
    /// </summary>
    public const int PhoneIdFieldNumber = 28;
    private bool hasPhoneId;
    private string phoneId_ = "";
    public bool HasPhoneId {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasPhoneId; }
    }
    public string PhoneId {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return phoneId_; }
    }
    
    /// <summary>
    /// Field 29 is a signed 64-bit varint (int64), tag 29×8+0 = 232. Unlike the ulong size fields
    /// above, it can hold negatives, and a negative int64 is sent as a full 10-byte varint because
    /// this encoding does not zigzag.
    /// </summary>
    public const int AudioSizeFieldNumber = 29;
    private bool hasAudioSize;
    /// <summary>
    /// Fields 29 to 34 use long where the earlier size fields use ulong, so these have different
    /// value ranges and different wire types on the wire.
    /// </summary>
    private long audioSize_;
    public bool HasAudioSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasAudioSize; }
    }
    public long AudioSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return audioSize_; }
    }
    
    /// <summary>
    /// Field 30, signed 64-bit varint, tag 30×8+0 = 240.
    /// </summary>
    public const int PicVideoSizeFieldNumber = 30;
    private bool hasPicVideoSize;
    private long picVideoSize_;
    public bool HasPicVideoSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasPicVideoSize; }
    }
    public long PicVideoSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return picVideoSize_; }
    }
    
    /// <summary>
    /// Field 31, signed 64-bit varint, tag 31×8+0 = 248.
    /// </summary>
    public const int DownloadSizeFieldNumber = 31;
    private bool hasDownloadSize;
    private long downloadSize_;
    public bool HasDownloadSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasDownloadSize; }
    }
    public long DownloadSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return downloadSize_; }
    }
    
    /// <summary>
    /// Field 32, signed 64-bit varint, tag 32×8+0 = 256.
    /// </summary>
    public const int OtherSizeFieldNumber = 32;
    private bool hasOtherSize;
    private long otherSize_;
    public bool HasOtherSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasOtherSize; }
    }
    public long OtherSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return otherSize_; }
    }
    
    /// <summary>
    /// Field 33, signed 64-bit varint, tag 33×8+0 = 264; name index 2, so WriteTo uses
    /// field_names[2].
    /// </summary>
    public const int AppSizeFieldNumber = 33;
    private bool hasAppSize;
    private long appSize_;
    public bool HasAppSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasAppSize; }
    }
    public long AppSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return appSize_; }
    }
    
    /// <summary>
    /// Field 34, signed 64-bit varint, tag 34×8+0 = 272.
    /// </summary>
    public const int CacheSizeFieldNumber = 34;
    private bool hasCacheSize;
    private long cacheSize_;
    public bool HasCacheSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasCacheSize; }
    }
    public long CacheSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return cacheSize_; }
    }
    
    /// <summary>
    /// Field 35, string, tag 35×8+2 = 282; this class treats it as opaque text and never parses it.
    /// </summary>
    public const int DebugBuildTimeFieldNumber = 35;
    private bool hasDebugBuildTime;
    private string debugBuildTime_ = "";
    public bool HasDebugBuildTime {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasDebugBuildTime; }
    }
    public string DebugBuildTime {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return debugBuildTime_; }
    }
    
    /// <summary>
    /// Field 36 is the highest field number, a signed 64-bit varint with tag 36×8+0 = 288. Its name
    /// sorts to index 9, which is where _fieldTags holds 288.
    /// </summary>
    public const int ClientMinHostVersionCodeFieldNumber = 36;
    private bool hasClientMinHostVersionCode;
    private long clientMinHostVersionCode_;
    public bool HasClientMinHostVersionCode {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasClientMinHostVersionCode; }
    }
    public long ClientMinHostVersionCode {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return clientMinHostVersionCode_; }
    }
    
    /// <summary>
    /// No field is required, so every instance counts as initialized, including an empty one; the
    /// answer does not depend on which has-flags are set.
    /// </summary>
    public override bool IsInitialized {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes each set field in ascending field-number order, then the retained unknown fields.
    /// Every call passes both the field number and a name taken from _fieldNames, so one method
    /// serves output streams keyed by number and streams keyed by name. Each index must point at
    /// the matching name: field 2 uses field_names[21], which is "HostTimestamp".
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes go out; the returned size is not used in
      // this method.
      CalcSerializedSize();
      // Local copy of the static array reference, used for the name lookups below.
      string[] field_names = _fieldNames;
      if (hasType) {
        // Enum writes pass the value twice, once cast to int for the wire and once as the enum
        // itself, so the stream can use whichever form it needs.
        output.WriteEnum(1, field_names[33], (int) Type, Type);
      }
      if (hasHostTimestamp) {
        // Index 21 in the sorted names is "HostTimestamp", matching field number 2.
        output.WriteUInt64(2, field_names[21], HostTimestamp);
      }
      if (hasHostIxdeZoProtocolVersion) {
        output.WriteString(3, field_names[19], HostIxdeZoProtocolVersion);
      }
      if (hasApkVersion) {
        output.WriteString(4, field_names[0], ApkVersion);
      }
      if (hasClientTimestamp) {
        output.WriteUInt64(5, field_names[10], ClientTimestamp);
      }
      if (hasClientIxdeZoProtocolVersion) {
        output.WriteString(6, field_names[7], ClientIxdeZoProtocolVersion);
      }
      if (hasHostAppVersion) {
        output.WriteString(7, field_names[18], HostAppVersion);
      }
      if (hasHostMinClientVersion) {
        output.WriteString(8, field_names[20], HostMinClientVersion);
      }
      if (hasPhoneModel) {
        output.WriteString(9, field_names[26], PhoneModel);
      }
      if (hasPhoneColor) {
        output.WriteString(10, field_names[23], PhoneColor);
      }
      if (hasDiskSize) {
        output.WriteUInt64(11, field_names[12], DiskSize);
      }
      if (hasRamSize) {
        output.WriteUInt64(12, field_names[31], RamSize);
      }
      if (hasBatteryCapacity) {
        // A double goes out as a fixed 8-byte value; compare ComputeDoubleSize in
        // CalcSerializedSize.
        output.WriteDouble(13, field_names[4], BatteryCapacity);
      }
      if (hasBatteryPercentage) {
        output.WriteUInt32(14, field_names[5], BatteryPercentage);
      }
      if (hasPhoneName) {
        output.WriteString(15, field_names[27], PhoneName);
      }
      if (hasUsedDiskSize) {
        output.WriteUInt64(16, field_names[34], UsedDiskSize);
      }
      if (hasRootPath) {
        output.WriteString(17, field_names[32], RootPath);
      }
      if (hasProductBrand) {
        output.WriteString(18, field_names[29], ProductBrand);
      }
      if (hasProductManufacturer) {
        output.WriteString(19, field_names[30], ProductManufacturer);
      }
      if (hasValvodexVersion) {
        output.WriteString(20, field_names[35], ValvodexVersion);
      }
      if (hasPhoneLocked) {
        // The bool is written whenever HasPhoneLocked is true, even when the value is false.
        output.WriteBool(21, field_names[25], PhoneLocked);
      }
      if (hasClientMinHostVersion) {
        output.WriteString(22, field_names[8], ClientMinHostVersion);
      }
      if (hasApkVersionName) {
        output.WriteString(23, field_names[1], ApkVersionName);
      }
      if (hasExternalStoragePath) {
        output.WriteString(24, field_names[16], ExternalStoragePath);
      }
      if (hasExternalStoragePermission) {
        // Index 17 is "ExternalStoragePermission"; the enum goes out as its int value, so a value
        // outside the named members is written as that raw number.
        output.WriteEnum(25, field_names[17], (int) ExternalStoragePermission, ExternalStoragePermission);
      }
      if (hasExtDiskSize) {
        output.WriteUInt64(26, field_names[14], ExtDiskSize);
      }
      if (hasExtUsedDiskSize) {
        output.WriteUInt64(27, field_names[15], ExtUsedDiskSize);
      }
      if (hasPhoneId) {
        output.WriteString(28, field_names[24], PhoneId);
      }
      if (hasAudioSize) {
        // Int64 writes for fields 29 to 34 and 36 send negatives as 10-byte varints, unlike the
        // UInt64 writes used for fields 2, 5, 11, 12, 16, 26 and 27.
        output.WriteInt64(29, field_names[3], AudioSize);
      }
      if (hasPicVideoSize) {
        output.WriteInt64(30, field_names[28], PicVideoSize);
      }
      if (hasDownloadSize) {
        output.WriteInt64(31, field_names[13], DownloadSize);
      }
      if (hasOtherSize) {
        output.WriteInt64(32, field_names[22], OtherSize);
      }
      if (hasAppSize) {
        output.WriteInt64(33, field_names[2], AppSize);
      }
      if (hasCacheSize) {
        output.WriteInt64(34, field_names[6], CacheSize);
      }
      if (hasDebugBuildTime) {
        output.WriteString(35, field_names[11], DebugBuildTime);
      }
      if (hasClientMinHostVersionCode) {
        // Index 9 is "ClientMinHostVersionCode", which sorts after its prefix
        // "ClientMinHostVersion" at index 8.
        output.WriteInt64(36, field_names[9], ClientMinHostVersionCode);
      }
      // Unknown fields kept from parsing are written last. Re-serialising a parsed message
      // therefore keeps data this type does not recognise, placed after the known fields rather
      // than where it first appeared.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means "not yet computed", since any real size is 0 or more. The cache is never reset, so
    /// it matches the fields only while they stay unchanged after the first computation.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached size when there is one; otherwise computes it and fills the cache through
    /// CalcSerializedSize.
    /// </summary>
    public override int SerializedSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds up the tag and payload size of each set field using CodedOutputStream's Compute*Size
    /// helpers, then adds the unknown fields. Examples: only Type set, with an enum value below
    /// 128, gives 1 tag byte + 1 value byte = 2; only BatteryCapacity set gives 1 + 8 = 9; only a
    /// 5-character ASCII PhoneId set gives 2 + 1 + 5 = 8.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // Recomputed from zero; only set fields add to the total, so a message with nothing set and
      // no unknown fields has size 0.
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
      if (hasApkVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(4, ApkVersion);
      }
      if (hasClientTimestamp) {
        size += pb::CodedOutputStream.ComputeUInt64Size(5, ClientTimestamp);
      }
      if (hasClientIxdeZoProtocolVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(6, ClientIxdeZoProtocolVersion);
      }
      if (hasHostAppVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(7, HostAppVersion);
      }
      if (hasHostMinClientVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(8, HostMinClientVersion);
      }
      if (hasPhoneModel) {
        size += pb::CodedOutputStream.ComputeStringSize(9, PhoneModel);
      }
      if (hasPhoneColor) {
        size += pb::CodedOutputStream.ComputeStringSize(10, PhoneColor);
      }
      if (hasDiskSize) {
        size += pb::CodedOutputStream.ComputeUInt64Size(11, DiskSize);
      }
      if (hasRamSize) {
        size += pb::CodedOutputStream.ComputeUInt64Size(12, RamSize);
      }
      if (hasBatteryCapacity) {
        // Always 9 here (1 tag byte plus 8 fixed bytes), whatever the value.
        size += pb::CodedOutputStream.ComputeDoubleSize(13, BatteryCapacity);
      }
      if (hasBatteryPercentage) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, BatteryPercentage);
      }
      if (hasPhoneName) {
        size += pb::CodedOutputStream.ComputeStringSize(15, PhoneName);
      }
      if (hasUsedDiskSize) {
        size += pb::CodedOutputStream.ComputeUInt64Size(16, UsedDiskSize);
      }
      if (hasRootPath) {
        size += pb::CodedOutputStream.ComputeStringSize(17, RootPath);
      }
      if (hasProductBrand) {
        size += pb::CodedOutputStream.ComputeStringSize(18, ProductBrand);
      }
      if (hasProductManufacturer) {
        size += pb::CodedOutputStream.ComputeStringSize(19, ProductManufacturer);
      }
      if (hasValvodexVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(20, ValvodexVersion);
      }
      if (hasPhoneLocked) {
        // Field 21 sits past field 15, so this is 2 tag bytes plus 1 value byte, 3 in all.
        size += pb::CodedOutputStream.ComputeBoolSize(21, PhoneLocked);
      }
      if (hasClientMinHostVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(22, ClientMinHostVersion);
      }
      if (hasApkVersionName) {
        size += pb::CodedOutputStream.ComputeStringSize(23, ApkVersionName);
      }
      if (hasExternalStoragePath) {
        size += pb::CodedOutputStream.ComputeStringSize(24, ExternalStoragePath);
      }
      if (hasExternalStoragePermission) {
        size += pb::CodedOutputStream.ComputeEnumSize(25, (int) ExternalStoragePermission);
      }
      if (hasExtDiskSize) {
        size += pb::CodedOutputStream.ComputeUInt64Size(26, ExtDiskSize);
      }
      if (hasExtUsedDiskSize) {
        size += pb::CodedOutputStream.ComputeUInt64Size(27, ExtUsedDiskSize);
      }
      if (hasPhoneId) {
        size += pb::CodedOutputStream.ComputeStringSize(28, PhoneId);
      }
      if (hasAudioSize) {
        size += pb::CodedOutputStream.ComputeInt64Size(29, AudioSize);
      }
      if (hasPicVideoSize) {
        size += pb::CodedOutputStream.ComputeInt64Size(30, PicVideoSize);
      }
      if (hasDownloadSize) {
        size += pb::CodedOutputStream.ComputeInt64Size(31, DownloadSize);
      }
      if (hasOtherSize) {
        size += pb::CodedOutputStream.ComputeInt64Size(32, OtherSize);
      }
      if (hasAppSize) {
        size += pb::CodedOutputStream.ComputeInt64Size(33, AppSize);
      }
      if (hasCacheSize) {
        size += pb::CodedOutputStream.ComputeInt64Size(34, CacheSize);
      }
      if (hasDebugBuildTime) {
        size += pb::CodedOutputStream.ComputeStringSize(35, DebugBuildTime);
      }
      if (hasClientMinHostVersionCode) {
        size += pb::CodedOutputStream.ComputeInt64Size(36, ClientMinHostVersionCode);
      }
      // Without this term the size would not match WriteTo's output for a message that arrived
      // with unknown fields.
      size += UnknownFields.SerializedSize;
      // Storing the size here is what lets later calls to SerializedSize and WriteTo return
      // immediately.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a fresh builder, merges the whole input into it and returns
    /// BuildParsed(); the MergeFrom result is cast back to Builder before BuildParsed is called.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetDeviceInfoResponse ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// This message declares no extensions; the registry is passed down to ParseUnknownField when
    /// unrecognised fields are parsed.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetDeviceInfoResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Same path as the ByteString overload, reading from a byte array.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetDeviceInfoResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetDeviceInfoResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Treats the stream as holding one message. ParseDelimitedFrom instead expects a length
    /// prefix, so that several messages can follow one another in one stream.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetDeviceInfoResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetDeviceInfoResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// MergeDelimitedFrom already returns this Builder type, so no cast is needed before
    /// BuildParsed.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetDeviceInfoResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetDeviceInfoResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Lets the caller supply an already-positioned reader; the merge stops at end of input or at
    /// an end-group tag, as Builder.MergeFrom shows.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetDeviceInfoResponse ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetDeviceInfoResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the instance itself. Whether a message may still be written is tracked by the
    /// builder's resultIsReadOnly flag, not by the message; the static initializer for
    /// defaultInstance also calls this.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPGetDeviceInfoResponse MakeReadOnly() {
      return this;
    }
    
    /// <summary>
    /// Starts from DefaultInstance; no message is allocated until the first setter or merge.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Wraps this message without copying it. The builder copies it on its first edit, so changes
    /// made through the builder never reach this instance.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    /// <summary>
    /// Empty builder of the same type; unlike ToBuilder, it does not carry over this instance's
    /// values.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Shares the prototype until the first edit; the internal constructor marks it read-only for
    /// that reason.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder(SSPGetDeviceInfoResponse prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// The shared empty instance described at defaultInstance.
    /// </summary>
    public static SSPGetDeviceInfoResponse DefaultInstance {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// The base class gets the empty instance through this override; it is the same object as
    /// DefaultInstance.
    /// </summary>
    public override SSPGetDeviceInfoResponse DefaultInstanceForType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Lets the generic base class reach this instance under its concrete type.
    /// </summary>
    protected override SSPGetDeviceInfoResponse ThisMessage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return this; }
    }
    /// <summary>
    /// The comparison result is discarded; the statement reads IxdeZoProtocol.Descriptor so that
    /// IxdeZoProtocol's static initialisation runs when this type is initialised.
    /// </summary>
    static SSPGetDeviceInfoResponse() { object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null); }
    
    /// <summary>
    /// Mutable side of the message. The result field is either a shared read-only message
    /// (resultIsReadOnly true) or a private working copy (false). Every mutator calls
    /// PrepareBuilder first, and that is what keeps shared and already-built messages unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPGetDeviceInfoResponse, Builder> {
      /// <summary>
      /// True while result may be shared with DefaultInstance, with a prototype passed to the
      /// internal constructor, or with a message already returned by BuildPartial; writing to
      /// result in that state would change those objects too.
      /// </summary>
      private bool resultIsReadOnly = true;
      /// <summary>
      /// Message being built. Field setters and the parsing code write its fields directly, so it
      /// must be a private copy (resultIsReadOnly false) before any write.
      /// </summary>
      private SSPGetDeviceInfoResponse result;
      
      protected override Builder ThisBuilder {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return this; }
      }
      
      /// <summary>
      /// Starts read-only on the shared default instance; the first edit triggers the copy.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message until the first edit, which is what makes ToBuilder cheap and
      /// leaves the source message unchanged.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Builder(SSPGetDeviceInfoResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step: if result is shared, replace it with a new instance and copy the old
      /// one's set fields and unknown fields into it. The flag must be cleared before
      /// MergeFrom(original), because MergeFrom calls PrepareBuilder again; with the flag still
      /// true, each call would start another copy and recurse without end. Example:
      /// CreateBuilder().SetPhoneId("x") finds DefaultInstance, makes a fresh message, MergeFrom
      /// returns at once for the default, then sets the field on the copy.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private SSPGetDeviceInfoResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPGetDeviceInfoResponse original = result;
          result = new SSPGetDeviceInfoResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        // After this call, result is always a private, writable instance.
        return result;
      }
      
      /// <summary>
      /// Delegates to the message, which always answers true, so a builder is initialized whatever
      /// is set.
      /// </summary>
      public override bool IsInitialized {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Going through PrepareBuilder means the base class always receives a writable private copy,
      /// never the shared instance.
      /// </summary>
      protected override SSPGetDeviceInfoResponse MessageBeingBuilt {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at DefaultInstance instead of resetting fields one by one. A message
      /// previously returned by BuildPartial is therefore left untouched, and the next edit starts
      /// again from a fresh copy.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// When result is read-only, both builders can share it, because each copies before writing.
      /// Otherwise the working copy is duplicated through MergeFrom so that the two builders never
      /// edit the same object.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      /// <summary>
      /// Same descriptor as the message's static Descriptor property.
      /// </summary>
      public override pbd::MessageDescriptor DescriptorForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPGetDeviceInfoResponse.Descriptor; }
      }
      
      /// <summary>
      /// Same shared empty instance that a new builder starts from.
      /// </summary>
      public override SSPGetDeviceInfoResponse DefaultInstanceForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPGetDeviceInfoResponse.DefaultInstance; }
      }
      
      /// <summary>
      /// Does not consult IsInitialized. If nothing was edited since the last build, or ever, it
      /// returns the shared instance unchanged; otherwise it marks result read-only and returns it,
      /// so the next edit on this builder copies it first. Example: SetRamSize(1); m1 =
      /// BuildPartial(); SetRamSize(2); m2 = BuildPartial() leaves m1.RamSize at 1 and gives
      /// m2.RamSize 2.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override SSPGetDeviceInfoResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// A message of this exact type goes to the typed merge below; any other IMessage is handed
      /// to the base class's general merge.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPGetDeviceInfoResponse) {
          return MergeFrom((SSPGetDeviceInfoResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only the fields that other has set. Fields set here are kept where other is unset
      /// and replaced where other is set, and unknown fields are combined. Example: this builder
      /// has PhoneName "a" and RamSize 4, other has only RamSize 8, so the result is PhoneName "a"
      /// and RamSize 8.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(SSPGetDeviceInfoResponse other) {
        // The shared default has no has-flag set, so merging it would change nothing; returning
        // early also avoids a needless copy.
        if (other == global::ixdezo.SSPGetDeviceInfoResponse.DefaultInstance) return this;
        // Makes result writable once, up front; the property setters used below call
        // PrepareBuilder again, which is then a no-op.
        PrepareBuilder();
        if (other.HasType) {
          // Assignments go through the builder's property setters, so each one also sets the
          // matching has-flag on result.
          Type = other.Type;
        }
        if (other.HasHostTimestamp) {
          HostTimestamp = other.HostTimestamp;
        }
        if (other.HasHostIxdeZoProtocolVersion) {
          // String values come from a message whose strings were accepted by the null-rejecting
          // setters or read by the parser, so the setter's null check passes here.
          HostIxdeZoProtocolVersion = other.HostIxdeZoProtocolVersion;
        }
        if (other.HasApkVersion) {
          ApkVersion = other.ApkVersion;
        }
        if (other.HasClientTimestamp) {
          ClientTimestamp = other.ClientTimestamp;
        }
        if (other.HasClientIxdeZoProtocolVersion) {
          ClientIxdeZoProtocolVersion = other.ClientIxdeZoProtocolVersion;
        }
        if (other.HasHostAppVersion) {
          HostAppVersion = other.HostAppVersion;
        }
        if (other.HasHostMinClientVersion) {
          HostMinClientVersion = other.HostMinClientVersion;
        }
        if (other.HasPhoneModel) {
          PhoneModel = other.PhoneModel;
        }
        if (other.HasPhoneColor) {
          PhoneColor = other.PhoneColor;
        }
        if (other.HasDiskSize) {
          DiskSize = other.DiskSize;
        }
        if (other.HasRamSize) {
          RamSize = other.RamSize;
        }
        if (other.HasBatteryCapacity) {
          // Copied bit-for-bit as a double; no rounding takes place.
          BatteryCapacity = other.BatteryCapacity;
        }
        if (other.HasBatteryPercentage) {
          BatteryPercentage = other.BatteryPercentage;
        }
        if (other.HasPhoneName) {
          PhoneName = other.PhoneName;
        }
        if (other.HasUsedDiskSize) {
          UsedDiskSize = other.UsedDiskSize;
        }
        if (other.HasRootPath) {
          RootPath = other.RootPath;
        }
        if (other.HasProductBrand) {
          ProductBrand = other.ProductBrand;
        }
        if (other.HasProductManufacturer) {
          ProductManufacturer = other.ProductManufacturer;
        }
        if (other.HasValvodexVersion) {
          ValvodexVersion = other.ValvodexVersion;
        }
        if (other.HasPhoneLocked) {
          // Copied whenever other has the flag set, including an explicit false.
          PhoneLocked = other.PhoneLocked;
        }
        if (other.HasClientMinHostVersion) {
          ClientMinHostVersion = other.ClientMinHostVersion;
        }
        if (other.HasApkVersionName) {
          ApkVersionName = other.ApkVersionName;
        }
        if (other.HasExternalStoragePath) {
          ExternalStoragePath = other.ExternalStoragePath;
        }
        if (other.HasExternalStoragePermission) {
          // Copied as the enum value, with no check that it is one of the named members.
          ExternalStoragePermission = other.ExternalStoragePermission;
        }
        if (other.HasExtDiskSize) {
          ExtDiskSize = other.ExtDiskSize;
        }
        if (other.HasExtUsedDiskSize) {
          ExtUsedDiskSize = other.ExtUsedDiskSize;
        }
        if (other.HasPhoneId) {
          PhoneId = other.PhoneId;
        }
        if (other.HasAudioSize) {
          AudioSize = other.AudioSize;
        }
        if (other.HasPicVideoSize) {
          PicVideoSize = other.PicVideoSize;
        }
        if (other.HasDownloadSize) {
          DownloadSize = other.DownloadSize;
        }
        if (other.HasOtherSize) {
          OtherSize = other.OtherSize;
        }
        if (other.HasAppSize) {
          AppSize = other.AppSize;
        }
        if (other.HasCacheSize) {
          CacheSize = other.CacheSize;
        }
        if (other.HasDebugBuildTime) {
          DebugBuildTime = other.DebugBuildTime;
        }
        if (other.HasClientMinHostVersionCode) {
          ClientMinHostVersionCode = other.ClientMinHostVersionCode;
        }
        // Unknown fields from both messages are combined rather than replaced, so data neither
        // side recognises is carried along.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      /// <summary>
      /// Uses an empty extension registry, which this message does not need for its own fields.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, and stores each recognised
      /// field straight into result. A field that repeats in the input ends with its last value,
      /// because each read overwrites the backing field.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Needed because the cases below write result.xxx_ directly, bypassing the setters;
        // without it, parsing a fresh builder would write into the shared DefaultInstance.
        PrepareBuilder();
        // Created lazily on the first unrecognised field, starting from the current UnknownFields
        // so that earlier unknown data is kept; it stays null when every field is recognised.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // Input streams that identify fields by name report tag 0 and the name instead; the name
          // is mapped back to a numeric tag so the same switch handles both kinds of stream.
          if(tag == 0 && field_name != null) {
            // Works only because _fieldNames is in ordinal order. Example: "DiskSize" is found at
            // index 12, _fieldTags[12] is 88, and the field is read by case 88.
            int field_ordinal = global::System.Array.BinarySearch(_fieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fieldTags[field_ordinal];
            else {
              // A name that is not in the table goes to the unknown-field set, and continue skips
              // the switch so it is not handled twice.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A tag of 0 that is still unmapped at this point is malformed input, and parsing
            // stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was being read as a group inside an outer
              // message; the merge stops there. The pending unknown fields are stored first,
              // because the early return skips the flush after the loop.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including a known field number with the wrong wire type, is kept as
              // an unknown field rather than dropped.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum stores the value and returns true when SSPRequestType accepts it.
              // Otherwise it returns false and may hand the raw number back in unknown.
              if(input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // An unaccepted enum number is saved under field 1 as a varint, so WriteTo sends
                // it again instead of losing it; HasType stays as it was.
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16: {
              // The flag takes the read's return value directly.
              result.hasHostTimestamp = input.ReadUInt64(ref result.hostTimestamp_);
              break;
            }
            case 26: {
              // Strings are read into the backing field by reference; the has-flag takes the
              // read's return value.
              result.hasHostIxdeZoProtocolVersion = input.ReadString(ref result.hostIxdeZoProtocolVersion_);
              break;
            }
            case 34: {
              result.hasApkVersion = input.ReadString(ref result.apkVersion_);
              break;
            }
            case 40: {
              result.hasClientTimestamp = input.ReadUInt64(ref result.clientTimestamp_);
              break;
            }
            case 50: {
              result.hasClientIxdeZoProtocolVersion = input.ReadString(ref result.clientIxdeZoProtocolVersion_);
              break;
            }
            case 58: {
              result.hasHostAppVersion = input.ReadString(ref result.hostAppVersion_);
              break;
            }
            case 66: {
              result.hasHostMinClientVersion = input.ReadString(ref result.hostMinClientVersion_);
              break;
            }
            case 74: {
              result.hasPhoneModel = input.ReadString(ref result.phoneModel_);
              break;
            }
            case 82: {
              result.hasPhoneColor = input.ReadString(ref result.phoneColor_);
              break;
            }
            case 88: {
              result.hasDiskSize = input.ReadUInt64(ref result.diskSize_);
              break;
            }
            case 96: {
              result.hasRamSize = input.ReadUInt64(ref result.ramSize_);
              break;
            }
            // Tag 105 is field 13 with wire type 1, so eight fixed bytes are read as a double.
            case 105: {
              result.hasBatteryCapacity = input.ReadDouble(ref result.batteryCapacity_);
              break;
            }
            // Field 14 is read as a 32-bit unsigned varint.
            case 112: {
              result.hasBatteryPercentage = input.ReadUInt32(ref result.batteryPercentage_);
              break;
            }
            case 122: {
              result.hasPhoneName = input.ReadString(ref result.phoneName_);
              break;
            }
            // Tag 128 is the first tag value that is 2 bytes long on the wire; the switch compares
            // the decoded number, so tag length makes no difference here.
            case 128: {
              result.hasUsedDiskSize = input.ReadUInt64(ref result.usedDiskSize_);
              break;
            }
            case 138: {
              result.hasRootPath = input.ReadString(ref result.rootPath_);
              break;
            }
            case 146: {
              result.hasProductBrand = input.ReadString(ref result.productBrand_);
              break;
            }
            case 154: {
              result.hasProductManufacturer = input.ReadString(ref result.productManufacturer_);
              break;
            }
            case 162: {
              result.hasValvodexVersion = input.ReadString(ref result.valvodexVersion_);
              break;
            }
            // Field 21 is read as a varint and stored as a bool.
            case 168: {
              result.hasPhoneLocked = input.ReadBool(ref result.phoneLocked_);
              break;
            }
            case 178: {
              result.hasClientMinHostVersion = input.ReadString(ref result.clientMinHostVersion_);
              break;
            }
            case 186: {
              result.hasApkVersionName = input.ReadString(ref result.apkVersionName_);
              break;
            }
            case 194: {
              result.hasExternalStoragePath = input.ReadString(ref result.externalStoragePath_);
              break;
            }
            case 200: {
              object unknown;
              // Same pattern as case 8, for the SSPFileIOPermission enum in field 25.
              if(input.ReadEnum(ref result.externalStoragePermission_, out unknown)) {
                result.hasExternalStoragePermission = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // An unaccepted permission number is kept as an unknown varint under field 25.
                unknownFields.MergeVarintField(25, (ulong)(int)unknown);
              }
              break;
            }
            case 208: {
              result.hasExtDiskSize = input.ReadUInt64(ref result.extDiskSize_);
              break;
            }
            case 216: {
              result.hasExtUsedDiskSize = input.ReadUInt64(ref result.extUsedDiskSize_);
              break;
            }
            case 226: {
              result.hasPhoneId = input.ReadString(ref result.phoneId_);
              break;
            }
            // From here to case 272 the fields are signed 64-bit, so negative sizes read back as
            // they were written.
            case 232: {
              result.hasAudioSize = input.ReadInt64(ref result.audioSize_);
              break;
            }
            case 240: {
              result.hasPicVideoSize = input.ReadInt64(ref result.picVideoSize_);
              break;
            }
            case 248: {
              result.hasDownloadSize = input.ReadInt64(ref result.downloadSize_);
              break;
            }
            case 256: {
              result.hasOtherSize = input.ReadInt64(ref result.otherSize_);
              break;
            }
            case 264: {
              result.hasAppSize = input.ReadInt64(ref result.appSize_);
              break;
            }
            case 272: {
              result.hasCacheSize = input.ReadInt64(ref result.cacheSize_);
              break;
            }
            case 282: {
              result.hasDebugBuildTime = input.ReadString(ref result.debugBuildTime_);
              break;
            }
            // Tag 288 is field 36, varint; it is also the last entry reached through name lookup
            // at index 9.
            case 288: {
              result.hasClientMinHostVersionCode = input.ReadInt64(ref result.clientMinHostVersionCode_);
              break;
            }
          }
        }
        
        // Stores the collected unknown fields only if any were seen, so a fully recognised input
        // leaves UnknownFields as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      #region Properties
      /// <summary>
      /// Reads go straight to result and never trigger a copy; only writes go through
      /// PrepareBuilder.
      /// </summary>
      public bool HasType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasType; }
      }
      /// <summary>
      /// The getter shows the current value even while result is still the shared instance.
      /// </summary>
      public global::ixdezo.SSPRequestType Type {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Type; }
        // The setter goes through SetType, so assigning the property and calling the method behave
        // the same, copy-on-write included.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetType(value); }
      }
      /// <summary>
      /// No range check is made: an int cast to SSPRequestType outside its named members is stored,
      /// and WriteTo sends it as that number.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      /// <summary>
      /// Restores the same default as the field initializer and clears the flag, so the field is
      /// omitted from output again.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.GET_DEVICE_INFO_REQUEST;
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
      /// <summary>
      /// Accepts the full ulong range; values of 2^63 and above take 10 varint bytes.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::System.CLSCompliant(false)]
      public Builder SetHostTimestamp(ulong value) {
        PrepareBuilder();
        result.hasHostTimestamp = true;
        result.hostTimestamp_ = value;
        return this;
      }
      /// <summary>
      /// After this call, HostTimestamp reads 0 and HasHostTimestamp reads false, the same as a
      /// builder that never set it.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearHostTimestamp() {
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
      /// <summary>
      /// Null is rejected before PrepareBuilder, so a rejected call leaves the builder's sharing
      /// state unchanged. An empty string is accepted and counts as set: WriteTo then emits the
      /// 1-byte tag plus a zero length byte, 2 bytes in all.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetHostIxdeZoProtocolVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHostIxdeZoProtocolVersion = true;
        result.hostIxdeZoProtocolVersion_ = value;
        return this;
      }
      /// <summary>
      /// Clearing a string stores "" rather than null, so the getter keeps returning a non-null
      /// value.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearHostIxdeZoProtocolVersion() {
        PrepareBuilder();
        result.hasHostIxdeZoProtocolVersion = false;
        result.hostIxdeZoProtocolVersion_ = "";
        return this;
      }
      
      public bool HasApkVersion {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasApkVersion; }
      }
      public string ApkVersion {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.ApkVersion; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetApkVersion(value); }
      }
      /// <summary>
      /// The string reference is stored as given; .NET strings are immutable, so the caller cannot
      /// change the stored value afterwards.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetApkVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasApkVersion = true;
        result.apkVersion_ = value;
        return this;
      }
      /// <summary>
      /// Clearing only drops the value from output; other fields are unaffected.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearApkVersion() {
        PrepareBuilder();
        result.hasApkVersion = false;
        result.apkVersion_ = "";
        return this;
      }
      
      public bool HasClientTimestamp {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasClientTimestamp; }
      }
      [global::System.CLSCompliant(false)]
      public ulong ClientTimestamp {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.ClientTimestamp; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetClientTimestamp(value); }
      }
      /// <summary>
      /// Stored unconverted; the builder applies no clock or unit handling.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::System.CLSCompliant(false)]
      public Builder SetClientTimestamp(ulong value) {
        PrepareBuilder();
        result.hasClientTimestamp = true;
        result.clientTimestamp_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearClientTimestamp() {
        PrepareBuilder();
        result.hasClientTimestamp = false;
        result.clientTimestamp_ = 0UL;
        return this;
      }
      
      public bool HasClientIxdeZoProtocolVersion {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasClientIxdeZoProtocolVersion; }
      }
      public string ClientIxdeZoProtocolVersion {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.ClientIxdeZoProtocolVersion; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetClientIxdeZoProtocolVersion(value); }
      }
      /// <summary>
      /// Returns this, so calls can be chained:
      /// CreateBuilder().SetClientIxdeZoProtocolVersion(v).SetClientTimestamp(t).Build().
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetClientIxdeZoProtocolVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasClientIxdeZoProtocolVersion = true;
        result.clientIxdeZoProtocolVersion_ = value;
        return this;
      }
      /// <summary>
      /// Removes the field from output and resets the value to "".
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearClientIxdeZoProtocolVersion() {
        PrepareBuilder();
        result.hasClientIxdeZoProtocolVersion = false;
        result.clientIxdeZoProtocolVersion_ = "";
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
      /// <summary>
      /// Same null rule as the other string setters; an empty value still sets HasHostAppVersion.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetHostAppVersion(string value) {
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
      /// <summary>
      /// The value is stored and sent as given; no comparison with any other version field happens
      /// in this class.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetHostMinClientVersion(string value) {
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
      
      public bool HasPhoneModel {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasPhoneModel; }
      }
      public string PhoneModel {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.PhoneModel; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetPhoneModel(value); }
      }
      /// <summary>
      /// Replaces any earlier value; unlike the typed MergeFrom, a setter has no keep-if-unset
      /// behaviour.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetPhoneModel(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPhoneModel = true;
        result.phoneModel_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearPhoneModel() {
        PrepareBuilder();
        result.hasPhoneModel = false;
        result.phoneModel_ = "";
        return this;
      }
      
      public bool HasPhoneColor {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasPhoneColor; }
      }
      public string PhoneColor {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.PhoneColor; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetPhoneColor(value); }
      }
      /// <summary>
      /// Null is rejected; "" is accepted and sent.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetPhoneColor(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPhoneColor = true;
        result.phoneColor_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearPhoneColor() {
        PrepareBuilder();
        result.hasPhoneColor = false;
        result.phoneColor_ = "";
        return this;
      }
      
      public bool HasDiskSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasDiskSize; }
      }
      [global::System.CLSCompliant(false)]
      public ulong DiskSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.DiskSize; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetDiskSize(value); }
      }
      /// <summary>
      /// Example: 300 encodes as a 2-byte varint, so the field costs 3 bytes with its 1-byte tag.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::System.CLSCompliant(false)]
      public Builder SetDiskSize(ulong value) {
        PrepareBuilder();
        result.hasDiskSize = true;
        result.diskSize_ = value;
        return this;
      }
      /// <summary>
      /// Resets to 0 and clears the flag; a later SetDiskSize(0) would send an explicit zero.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearDiskSize() {
        PrepareBuilder();
        result.hasDiskSize = false;
        result.diskSize_ = 0UL;
        return this;
      }
      
      public bool HasRamSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasRamSize; }
      }
      [global::System.CLSCompliant(false)]
      public ulong RamSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.RamSize; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetRamSize(value); }
      }
      /// <summary>
      /// Any ulong is accepted; the size in bytes on the wire grows with the value.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::System.CLSCompliant(false)]
      public Builder SetRamSize(ulong value) {
        PrepareBuilder();
        result.hasRamSize = true;
        result.ramSize_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearRamSize() {
        PrepareBuilder();
        result.hasRamSize = false;
        result.ramSize_ = 0UL;
        return this;
      }
      
      public bool HasBatteryCapacity {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasBatteryCapacity; }
      }
      public double BatteryCapacity {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.BatteryCapacity; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetBatteryCapacity(value); }
      }
      /// <summary>
      /// Any double is stored as given, NaN and infinities included, and always costs 9 bytes on
      /// the wire.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetBatteryCapacity(double value) {
        PrepareBuilder();
        result.hasBatteryCapacity = true;
        result.batteryCapacity_ = value;
        return this;
      }
      /// <summary>
      /// Resets to 0D, the same value the field starts with.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearBatteryCapacity() {
        PrepareBuilder();
        result.hasBatteryCapacity = false;
        result.batteryCapacity_ = 0D;
        return this;
      }
      
      public bool HasBatteryPercentage {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasBatteryPercentage; }
      }
      [global::System.CLSCompliant(false)]
      public uint BatteryPercentage {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.BatteryPercentage; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetBatteryPercentage(value); }
      }
      /// <summary>
      /// No upper bound is enforced, so values above 100 are stored and sent.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::System.CLSCompliant(false)]
      public Builder SetBatteryPercentage(uint value) {
        PrepareBuilder();
        result.hasBatteryPercentage = true;
        result.batteryPercentage_ = value;
        return this;
      }
      /// <summary>
      /// After clearing, the field is omitted even though the value 0 could also have been sent
      /// explicitly.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearBatteryPercentage() {
        PrepareBuilder();
        result.hasBatteryPercentage = false;
        result.batteryPercentage_ = 0;
        return this;
      }
      
      public bool HasPhoneName {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasPhoneName; }
      }
      public string PhoneName {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.PhoneName; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetPhoneName(value); }
      }
      /// <summary>
      /// Field 15 still has a 1-byte tag, so a 3-character ASCII value costs 1 + 1 + 3 = 5 bytes.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetPhoneName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPhoneName = true;
        result.phoneName_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearPhoneName() {
        PrepareBuilder();
        result.hasPhoneName = false;
        result.phoneName_ = "";
        return this;
      }
      
      public bool HasUsedDiskSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasUsedDiskSize; }
      }
      [global::System.CLSCompliant(false)]
      public ulong UsedDiskSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.UsedDiskSize; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetUsedDiskSize(value); }
      }
      /// <summary>
      /// Stored independently of DiskSize; no check that used is at most total.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::System.CLSCompliant(false)]
      public Builder SetUsedDiskSize(ulong value) {
        PrepareBuilder();
        result.hasUsedDiskSize = true;
        result.usedDiskSize_ = value;
        return this;
      }
      /// <summary>
      /// Resets only this field's value and flag.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearUsedDiskSize() {
        PrepareBuilder();
        result.hasUsedDiskSize = false;
        result.usedDiskSize_ = 0UL;
        return this;
      }
      
      public bool HasRootPath {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasRootPath; }
      }
      public string RootPath {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.RootPath; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetRootPath(value); }
      }
      /// <summary>
      /// From field 17 on, string fields pay a 2-byte tag: a 4-character ASCII value costs 2 + 1 +
      /// 4 = 7 bytes.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetRootPath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRootPath = true;
        result.rootPath_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearRootPath() {
        PrepareBuilder();
        result.hasRootPath = false;
        result.rootPath_ = "";
        return this;
      }
      
      public bool HasProductBrand {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasProductBrand; }
      }
      public string ProductBrand {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.ProductBrand; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetProductBrand(value); }
      }
      /// <summary>
      /// Null is rejected before any copy is made.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetProductBrand(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasProductBrand = true;
        result.productBrand_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearProductBrand() {
        PrepareBuilder();
        result.hasProductBrand = false;
        result.productBrand_ = "";
        return this;
      }
      
      public bool HasProductManufacturer {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasProductManufacturer; }
      }
      public string ProductManufacturer {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.ProductManufacturer; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetProductManufacturer(value); }
      }
      /// <summary>
      /// Stores the reference; an empty string still sets HasProductManufacturer.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetProductManufacturer(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasProductManufacturer = true;
        result.productManufacturer_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearProductManufacturer() {
        PrepareBuilder();
        result.hasProductManufacturer = false;
        result.productManufacturer_ = "";
        return this;
      }
      
      public bool HasValvodexVersion {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasValvodexVersion; }
      }
      public string ValvodexVersion {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.ValvodexVersion; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetValvodexVersion(value); }
      }
      /// <summary>
      /// The value is treated as opaque text; no version parsing takes place.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetValvodexVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasValvodexVersion = true;
        result.valvodexVersion_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearValvodexVersion() {
        PrepareBuilder();
        result.hasValvodexVersion = false;
        result.valvodexVersion_ = "";
        return this;
      }
      
      public bool HasPhoneLocked {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasPhoneLocked; }
      }
      public bool PhoneLocked {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.PhoneLocked; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetPhoneLocked(value); }
      }
      /// <summary>
      /// False counts as a set value: HasPhoneLocked becomes true and 3 bytes are written (a 2-byte
      /// tag and 1 value byte).
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetPhoneLocked(bool value) {
        PrepareBuilder();
        result.hasPhoneLocked = true;
        result.phoneLocked_ = value;
        return this;
      }
      /// <summary>
      /// Differs from SetPhoneLocked(false): the value is false in both cases, but only here does
      /// the flag clear, so the field is left out of the output.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearPhoneLocked() {
        PrepareBuilder();
        result.hasPhoneLocked = false;
        result.phoneLocked_ = false;
        return this;
      }
      
      public bool HasClientMinHostVersion {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasClientMinHostVersion; }
      }
      public string ClientMinHostVersion {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.ClientMinHostVersion; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetClientMinHostVersion(value); }
      }
      /// <summary>
      /// Independent of ClientMinHostVersionCode (field 36); setting one does not set the other.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetClientMinHostVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasClientMinHostVersion = true;
        result.clientMinHostVersion_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearClientMinHostVersion() {
        PrepareBuilder();
        result.hasClientMinHostVersion = false;
        result.clientMinHostVersion_ = "";
        return this;
      }
      
      public bool HasApkVersionName {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasApkVersionName; }
      }
      public string ApkVersionName {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.ApkVersionName; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetApkVersionName(value); }
      }
      /// <summary>
      /// Replaces any earlier value and sets HasApkVersionName.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetApkVersionName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasApkVersionName = true;
        result.apkVersionName_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearApkVersionName() {
        PrepareBuilder();
        result.hasApkVersionName = false;
        result.apkVersionName_ = "";
        return this;
      }
      
      public bool HasExternalStoragePath {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasExternalStoragePath; }
      }
      public string ExternalStoragePath {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.ExternalStoragePath; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetExternalStoragePath(value); }
      }
      /// <summary>
      /// Stored as given; no path validation is done here.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetExternalStoragePath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExternalStoragePath = true;
        result.externalStoragePath_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearExternalStoragePath() {
        PrepareBuilder();
        result.hasExternalStoragePath = false;
        result.externalStoragePath_ = "";
        return this;
      }
      
      public bool HasExternalStoragePermission {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasExternalStoragePermission; }
      }
      public global::ixdezo.SSPFileIOPermission ExternalStoragePermission {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.ExternalStoragePermission; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetExternalStoragePermission(value); }
      }
      /// <summary>
      /// No check that the value is a named SSPFileIOPermission member; it is sent as its int
      /// value.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetExternalStoragePermission(global::ixdezo.SSPFileIOPermission value) {
        PrepareBuilder();
        result.hasExternalStoragePermission = true;
        result.externalStoragePermission_ = value;
        return this;
      }
      /// <summary>
      /// Back to ALLOW_NONE with the flag cleared, matching the field initializer.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearExternalStoragePermission() {
        PrepareBuilder();
        result.hasExternalStoragePermission = false;
        result.externalStoragePermission_ = global::ixdezo.SSPFileIOPermission.ALLOW_NONE;
        return this;
      }
      
      public bool HasExtDiskSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasExtDiskSize; }
      }
      [global::System.CLSCompliant(false)]
      public ulong ExtDiskSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.ExtDiskSize; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetExtDiskSize(value); }
      }
      /// <summary>
      /// Accepts any ulong, with no relation to ExtUsedDiskSize enforced.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::System.CLSCompliant(false)]
      public Builder SetExtDiskSize(ulong value) {
        PrepareBuilder();
        result.hasExtDiskSize = true;
        result.extDiskSize_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearExtDiskSize() {
        PrepareBuilder();
        result.hasExtDiskSize = false;
        result.extDiskSize_ = 0UL;
        return this;
      }
      
      public bool HasExtUsedDiskSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasExtUsedDiskSize; }
      }
      [global::System.CLSCompliant(false)]
      public ulong ExtUsedDiskSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.ExtUsedDiskSize; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetExtUsedDiskSize(value); }
      }
      /// <summary>
      /// Stored independently; the has-flag is set even for 0.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::System.CLSCompliant(false)]
      public Builder SetExtUsedDiskSize(ulong value) {
        PrepareBuilder();
        result.hasExtUsedDiskSize = true;
        result.extUsedDiskSize_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearExtUsedDiskSize() {
        PrepareBuilder();
        result.hasExtUsedDiskSize = false;
        result.extUsedDiskSize_ = 0UL;
        return this;
      }
      
      public bool HasPhoneId {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasPhoneId; }
      }
      public string PhoneId {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.PhoneId; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetPhoneId(value); }
      }
      /// <summary>
      /// Example: a 5-character ASCII value makes the field 8 bytes, as traced in
      /// CalcSerializedSize.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetPhoneId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPhoneId = true;
        result.phoneId_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearPhoneId() {
        PrepareBuilder();
        result.hasPhoneId = false;
        result.phoneId_ = "";
        return this;
      }
      
      public bool HasAudioSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasAudioSize; }
      }
      public long AudioSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.AudioSize; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetAudioSize(value); }
      }
      /// <summary>
      /// Negative values are accepted; -1 costs 2 tag bytes plus a 10-byte varint, 12 bytes in all.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetAudioSize(long value) {
        PrepareBuilder();
        result.hasAudioSize = true;
        result.audioSize_ = value;
        return this;
      }
      /// <summary>
      /// Resets to 0L and clears the flag.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearAudioSize() {
        PrepareBuilder();
        result.hasAudioSize = false;
        result.audioSize_ = 0L;
        return this;
      }
      
      public bool HasPicVideoSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasPicVideoSize; }
      }
      public long PicVideoSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.PicVideoSize; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetPicVideoSize(value); }
      }
      /// <summary>
      /// Same signed-varint sizing as SetAudioSize.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetPicVideoSize(long value) {
        PrepareBuilder();
        result.hasPicVideoSize = true;
        result.picVideoSize_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearPicVideoSize() {
        PrepareBuilder();
        result.hasPicVideoSize = false;
        result.picVideoSize_ = 0L;
        return this;
      }
      
      public bool HasDownloadSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasDownloadSize; }
      }
      public long DownloadSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.DownloadSize; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetDownloadSize(value); }
      }
      /// <summary>
      /// Signed; a value of 0 set here is still sent because the flag is true.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetDownloadSize(long value) {
        PrepareBuilder();
        result.hasDownloadSize = true;
        result.downloadSize_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearDownloadSize() {
        PrepareBuilder();
        result.hasDownloadSize = false;
        result.downloadSize_ = 0L;
        return this;
      }
      
      public bool HasOtherSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasOtherSize; }
      }
      public long OtherSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.OtherSize; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetOtherSize(value); }
      }
      /// <summary>
      /// Signed 64-bit, with no relation to the other size fields checked.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetOtherSize(long value) {
        PrepareBuilder();
        result.hasOtherSize = true;
        result.otherSize_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearOtherSize() {
        PrepareBuilder();
        result.hasOtherSize = false;
        result.otherSize_ = 0L;
        return this;
      }
      
      public bool HasAppSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasAppSize; }
      }
      public long AppSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.AppSize; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetAppSize(value); }
      }
      /// <summary>
      /// Signed 64-bit; small positive values take a 1-byte varint.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetAppSize(long value) {
        PrepareBuilder();
        result.hasAppSize = true;
        result.appSize_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearAppSize() {
        PrepareBuilder();
        result.hasAppSize = false;
        result.appSize_ = 0L;
        return this;
      }
      
      public bool HasCacheSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasCacheSize; }
      }
      public long CacheSize {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.CacheSize; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetCacheSize(value); }
      }
      /// <summary>
      /// Signed 64-bit; replaces any earlier value.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetCacheSize(long value) {
        PrepareBuilder();
        result.hasCacheSize = true;
        result.cacheSize_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearCacheSize() {
        PrepareBuilder();
        result.hasCacheSize = false;
        result.cacheSize_ = 0L;
        return this;
      }
      
      public bool HasDebugBuildTime {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasDebugBuildTime; }
      }
      public string DebugBuildTime {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.DebugBuildTime; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetDebugBuildTime(value); }
      }
      /// <summary>
      /// Stored as opaque text; no date or time parsing takes place here.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetDebugBuildTime(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDebugBuildTime = true;
        result.debugBuildTime_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearDebugBuildTime() {
        PrepareBuilder();
        result.hasDebugBuildTime = false;
        result.debugBuildTime_ = "";
        return this;
      }
      
      public bool HasClientMinHostVersionCode {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasClientMinHostVersionCode; }
      }
      public long ClientMinHostVersionCode {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.ClientMinHostVersionCode; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetClientMinHostVersionCode(value); }
      }
      /// <summary>
      /// Signed 64-bit, separate from the string ClientMinHostVersion; a negative value is sent as
      /// a 10-byte varint.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetClientMinHostVersionCode(long value) {
        PrepareBuilder();
        result.hasClientMinHostVersionCode = true;
        result.clientMinHostVersionCode_ = value;
        return this;
      }
      /// <summary>
      /// Restores the unset state: 0L with the flag false.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearClientMinHostVersionCode() {
        PrepareBuilder();
        result.hasClientMinHostVersionCode = false;
        result.clientMinHostVersionCode_ = 0L;
        return this;
      }
      #endregion
    }
    
  }
}

#endregion Designer generated code
