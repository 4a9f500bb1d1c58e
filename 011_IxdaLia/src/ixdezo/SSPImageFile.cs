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
  public sealed class SSPImageFile : pb::GeneratedMessage<SSPImageFile, SSPImageFile.Builder> {
    private SSPImageFile() { }
    private static readonly SSPImageFile defaultInstance = new SSPImageFile().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal order for the binary search, not in field-number order. _fieldTags
    /// holds each name's tag at the same index. A new field needs its name inserted in sorted
    /// position and its tag at that same index.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "album_id", "created_timestamp", "date_taken", "file_size", "height", "media_id", "modified_timestamp", "orientation", "path", "thumbnail", "title", "width" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type. album_id, field 9 as a varint, gives 72.
    /// path, field 1 as length-delimited, gives (1 &lt;&lt; 3) | 2 = 10. thumbnail, field 10, gives
    /// 82.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 72, 24, 96, 16, 48, 64, 32, 56, 10, 82, 90, 40 };
    public static SSPImageFile DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPImageFile DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPImageFile ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPImageFile__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPImageFile, SSPImageFile.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPImageFile__FieldAccessorTable; }
    }
    
    public const int PathFieldNumber = 1;
    private bool hasPath;
    private string path_ = "";
    public bool HasPath {
      get { return hasPath; }
    }
    public string Path {
      get { return path_; }
    }
    
    public const int FileSizeFieldNumber = 2;
    private bool hasFileSize;
    private ulong fileSize_;
    public bool HasFileSize {
      get { return hasFileSize; }
    }
    [global::System.CLSCompliant(false)]
    public ulong FileSize {
      get { return fileSize_; }
    }
    
    public const int CreatedTimestampFieldNumber = 3;
    private bool hasCreatedTimestamp;
    private uint createdTimestamp_;
    public bool HasCreatedTimestamp {
      get { return hasCreatedTimestamp; }
    }
    [global::System.CLSCompliant(false)]
    public uint CreatedTimestamp {
      get { return createdTimestamp_; }
    }
    
    public const int ModifiedTimestampFieldNumber = 4;
    private bool hasModifiedTimestamp;
    private uint modifiedTimestamp_;
    public bool HasModifiedTimestamp {
      get { return hasModifiedTimestamp; }
    }
    [global::System.CLSCompliant(false)]
    public uint ModifiedTimestamp {
      get { return modifiedTimestamp_; }
    }
    
    public const int WidthFieldNumber = 5;
    private bool hasWidth;
    private uint width_;
    public bool HasWidth {
      get { return hasWidth; }
    }
    [global::System.CLSCompliant(false)]
    public uint Width {
      get { return width_; }
    }
    
    public const int HeightFieldNumber = 6;
    private bool hasHeight;
    private uint height_;
    public bool HasHeight {
      get { return hasHeight; }
    }
    [global::System.CLSCompliant(false)]
    public uint Height {
      get { return height_; }
    }
    
    public const int OrientationFieldNumber = 7;
    private bool hasOrientation;
    private uint orientation_;
    public bool HasOrientation {
      get { return hasOrientation; }
    }
    [global::System.CLSCompliant(false)]
    public uint Orientation {
      get { return orientation_; }
    }
    
    public const int MediaIdFieldNumber = 8;
    private bool hasMediaId;
    private ulong mediaId_;
    public bool HasMediaId {
      get { return hasMediaId; }
    }
    [global::System.CLSCompliant(false)]
    public ulong MediaId {
      get { return mediaId_; }
    }
    
    public const int AlbumIdFieldNumber = 9;
    private bool hasAlbumId;
    private ulong albumId_;
    public bool HasAlbumId {
      get { return hasAlbumId; }
    }
    [global::System.CLSCompliant(false)]
    public ulong AlbumId {
      get { return albumId_; }
    }
    
    public const int ThumbnailFieldNumber = 10;
    private bool hasThumbnail;
    /// <summary>
    /// An unset Thumbnail is ByteString.Empty, not null, so use HasThumbnail to tell absent from
    /// empty.
    /// </summary>
    private pb::ByteString thumbnail_ = pb::ByteString.Empty;
    public bool HasThumbnail {
      get { return hasThumbnail; }
    }
    public pb::ByteString Thumbnail {
      get { return thumbnail_; }
    }
    
    public const int TitleFieldNumber = 11;
    private bool hasTitle;
    private string title_ = "";
    public bool HasTitle {
      get { return hasTitle; }
    }
    public string Title {
      get { return title_; }
    }
    
    public const int DateTakenFieldNumber = 12;
    private bool hasDateTaken;
    private ulong dateTaken_;
    public bool HasDateTaken {
      get { return hasDateTaken; }
    }
    [global::System.CLSCompliant(false)]
    public ulong DateTaken {
      get { return dateTaken_; }
    }
    
    /// <summary>
    /// No field is required, so BuildParsed accepts any parse result, including an empty message.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // This fills the size cache. No field is a nested message, so the bytes written do not
      // depend on it.
      CalculateSize();
      string[] field_names = _fieldNames;
      // The field_names index follows the sorted array, not the field number. Path is field 1 but
      // field_names[8], and Width is field 5 but field_names[11]. Reordering _fieldNames means
      // redoing every index here.
      if (hasPath) {
        output.WriteString(1, field_names[8], Path);
      }
      if (hasFileSize) {
        output.WriteUInt64(2, field_names[3], FileSize);
      }
      if (hasCreatedTimestamp) {
        output.WriteUInt32(3, field_names[1], CreatedTimestamp);
      }
      if (hasModifiedTimestamp) {
        output.WriteUInt32(4, field_names[6], ModifiedTimestamp);
      }
      if (hasWidth) {
        output.WriteUInt32(5, field_names[11], Width);
      }
      if (hasHeight) {
        output.WriteUInt32(6, field_names[4], Height);
      }
      if (hasOrientation) {
        output.WriteUInt32(7, field_names[7], Orientation);
      }
      if (hasMediaId) {
        output.WriteUInt64(8, field_names[5], MediaId);
      }
      if (hasAlbumId) {
        output.WriteUInt64(9, field_names[0], AlbumId);
      }
      if (hasThumbnail) {
        output.WriteBytes(10, field_names[9], Thumbnail);
      }
      if (hasTitle) {
        output.WriteString(11, field_names[10], Title);
      }
      if (hasDateTaken) {
        output.WriteUInt64(12, field_names[2], DateTaken);
      }
      // Unknown fields are written last, so data this type could not name is kept across a round
      // trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed. A real size is never negative.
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
    /// For example, Width 1920 needs 11 bits, so it takes 1 tag byte plus 2 varint bytes, which is
    /// 3. A 1000-byte Thumbnail takes 1 tag byte, a 2-byte length and 1000 bytes of data, which is
    /// 1003. All twelve field numbers are below 16, so each tag fits in one byte.
    /// </summary>
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasPath) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Path);
      }
      if (hasFileSize) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, FileSize);
      }
      if (hasCreatedTimestamp) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, CreatedTimestamp);
      }
      if (hasModifiedTimestamp) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, ModifiedTimestamp);
      }
      if (hasWidth) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, Width);
      }
      if (hasHeight) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, Height);
      }
      if (hasOrientation) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, Orientation);
      }
      if (hasMediaId) {
        size += pb::CodedOutputStream.ComputeUInt64Size(8, MediaId);
      }
      if (hasAlbumId) {
        size += pb::CodedOutputStream.ComputeUInt64Size(9, AlbumId);
      }
      if (hasThumbnail) {
        size += pb::CodedOutputStream.ComputeBytesSize(10, Thumbnail);
      }
      if (hasTitle) {
        size += pb::CodedOutputStream.ComputeStringSize(11, Title);
      }
      if (hasDateTaken) {
        size += pb::CodedOutputStream.ComputeUInt64Size(12, DateTaken);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPImageFile ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPImageFile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPImageFile ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPImageFile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPImageFile ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPImageFile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPImageFile ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPImageFile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPImageFile ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPImageFile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There is nothing to freeze because no field is a collection. The builder's resultIsReadOnly
    /// flag is what prevents later changes.
    /// </summary>
    private SSPImageFile MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPImageFile prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPImageFile, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder shares the default instance until the first setter or merge copies it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPImageFile cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPImageFile result;
      
      /// <summary>
      /// This is copy-on-write for a shared or already-built result. resultIsReadOnly is cleared
      /// before MergeFrom because MergeFrom's setters call back into this method, and with the flag
      /// still set they would recurse without end.
      /// </summary>
      private SSPImageFile PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPImageFile original = result;
          result = new SSPImageFile();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPImageFile MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// This returns to the shared default without clearing fields in place, so messages built
      /// earlier keep their values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// Two builders may share a read-only result, since each copies before writing. A mutable
      /// result is copied so they never change the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPImageFile.Descriptor; }
      }
      
      public override SSPImageFile DefaultInstanceForType {
        get { return global::ixdezo.SSPImageFile.DefaultInstance; }
      }
      
      /// <summary>
      /// After this, the next setter copies result instead of changing the message just returned.
      /// </summary>
      public override SSPImageFile BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPImageFile) {
          return MergeFrom((SSPImageFile) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// The default instance carries nothing to merge, so no copy is made for it. Only fields set
      /// on other overwrite fields here; fields unset on other keep their current values.
      /// </summary>
      public override Builder MergeFrom(SSPImageFile other) {
        if (other == global::ixdezo.SSPImageFile.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPath) {
          Path = other.Path;
        }
        if (other.HasFileSize) {
          FileSize = other.FileSize;
        }
        if (other.HasCreatedTimestamp) {
          CreatedTimestamp = other.CreatedTimestamp;
        }
        if (other.HasModifiedTimestamp) {
          ModifiedTimestamp = other.ModifiedTimestamp;
        }
        if (other.HasWidth) {
          Width = other.Width;
        }
        if (other.HasHeight) {
          Height = other.Height;
        }
        if (other.HasOrientation) {
          Orientation = other.Orientation;
        }
        if (other.HasMediaId) {
          MediaId = other.MediaId;
        }
        if (other.HasAlbumId) {
          AlbumId = other.AlbumId;
        }
        if (other.HasThumbnail) {
          Thumbnail = other.Thumbnail;
        }
        if (other.HasTitle) {
          Title = other.Title;
        }
        if (other.HasDateTaken) {
          DateTaken = other.DateTaken;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // This is built only when needed and starts from the existing unknown fields, so those
        // merged earlier are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a reader that works by field name. A known name is
          // turned into its tag; an unknown name is stored as an unknown field and the loop moves
          // on.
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
          // A tag that matches no case goes to unknown fields. That includes a known field number
          // arriving with another wire type: field 5 as length-delimited is (5 << 3) | 2 = 42,
          // which is kept as unknown and does not set Width.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message is being read as a group. Parsing returns here
              // and leaves the rest of the input to the caller.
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
            // Each case reads straight into result, made private by PrepareBuilder above. When a
            // field is repeated in the input, the last value wins.
            case 10: {
              result.hasPath = input.ReadString(ref result.path_);
              break;
            }
            case 16: {
              result.hasFileSize = input.ReadUInt64(ref result.fileSize_);
              break;
            }
            case 24: {
              result.hasCreatedTimestamp = input.ReadUInt32(ref result.createdTimestamp_);
              break;
            }
            case 32: {
              result.hasModifiedTimestamp = input.ReadUInt32(ref result.modifiedTimestamp_);
              break;
            }
            case 40: {
              result.hasWidth = input.ReadUInt32(ref result.width_);
              break;
            }
            case 48: {
              result.hasHeight = input.ReadUInt32(ref result.height_);
              break;
            }
            case 56: {
              result.hasOrientation = input.ReadUInt32(ref result.orientation_);
              break;
            }
            case 64: {
              result.hasMediaId = input.ReadUInt64(ref result.mediaId_);
              break;
            }
            case 72: {
              result.hasAlbumId = input.ReadUInt64(ref result.albumId_);
              break;
            }
            case 82: {
              result.hasThumbnail = input.ReadBytes(ref result.thumbnail_);
              break;
            }
            case 90: {
              result.hasTitle = input.ReadString(ref result.title_);
              break;
            }
            case 96: {
              result.hasDateTaken = input.ReadUInt64(ref result.dateTaken_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasPath {
        get { return result.hasPath; }
      }
      public string Path {
        get { return result.Path; }
        set { SetPath(value); }
      }
      public Builder SetPath(string value) {
        // Null is rejected before PrepareBuilder, so a failed call makes no copy and changes
        // nothing.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPath = true;
        result.path_ = value;
        return this;
      }
      public Builder ClearPath() {
        PrepareBuilder();
        result.hasPath = false;
        result.path_ = "";
        return this;
      }
      
      public bool HasFileSize {
        get { return result.hasFileSize; }
      }
      [global::System.CLSCompliant(false)]
      public ulong FileSize {
        get { return result.FileSize; }
        set { SetFileSize(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFileSize(ulong value) {
        PrepareBuilder();
        result.hasFileSize = true;
        result.fileSize_ = value;
        return this;
      }
      public Builder ClearFileSize() {
        PrepareBuilder();
        result.hasFileSize = false;
        result.fileSize_ = 0UL;
        return this;
      }
      
      public bool HasCreatedTimestamp {
        get { return result.hasCreatedTimestamp; }
      }
      [global::System.CLSCompliant(false)]
      public uint CreatedTimestamp {
        get { return result.CreatedTimestamp; }
        set { SetCreatedTimestamp(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCreatedTimestamp(uint value) {
        PrepareBuilder();
        result.hasCreatedTimestamp = true;
        result.createdTimestamp_ = value;
        return this;
      }
      public Builder ClearCreatedTimestamp() {
        PrepareBuilder();
        result.hasCreatedTimestamp = false;
        result.createdTimestamp_ = 0U;
        return this;
      }
      
      public bool HasModifiedTimestamp {
        get { return result.hasModifiedTimestamp; }
      }
      [global::System.CLSCompliant(false)]
      public uint ModifiedTimestamp {
        get { return result.ModifiedTimestamp; }
        set { SetModifiedTimestamp(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetModifiedTimestamp(uint value) {
        PrepareBuilder();
        result.hasModifiedTimestamp = true;
        result.modifiedTimestamp_ = value;
        return this;
      }
      public Builder ClearModifiedTimestamp() {
        PrepareBuilder();
        result.hasModifiedTimestamp = false;
        result.modifiedTimestamp_ = 0U;
        return this;
      }
      
      public bool HasWidth {
        get { return result.hasWidth; }
      }
      [global::System.CLSCompliant(false)]
      public uint Width {
        get { return result.Width; }
        set { SetWidth(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetWidth(uint value) {
        PrepareBuilder();
        result.hasWidth = true;
        result.width_ = value;
        return this;
      }
      public Builder ClearWidth() {
        PrepareBuilder();
        result.hasWidth = false;
        result.width_ = 0U;
        return this;
      }
      
      public bool HasHeight {
        get { return result.hasHeight; }
      }
      [global::System.CLSCompliant(false)]
      public uint Height {
        get { return result.Height; }
        set { SetHeight(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetHeight(uint value) {
        PrepareBuilder();
        result.hasHeight = true;
        result.height_ = value;
        return this;
      }
      public Builder ClearHeight() {
        PrepareBuilder();
        result.hasHeight = false;
        result.height_ = 0U;
        return this;
      }
      
      public bool HasOrientation {
        get { return result.hasOrientation; }
      }
      [global::System.CLSCompliant(false)]
      public uint Orientation {
        get { return result.Orientation; }
        set { SetOrientation(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetOrientation(uint value) {
        PrepareBuilder();
        result.hasOrientation = true;
        result.orientation_ = value;
        return this;
      }
      public Builder ClearOrientation() {
        PrepareBuilder();
        result.hasOrientation = false;
        result.orientation_ = 0U;
        return this;
      }
      
      public bool HasMediaId {
        get { return result.hasMediaId; }
      }
      [global::System.CLSCompliant(false)]
      public ulong MediaId {
        get { return result.MediaId; }
        set { SetMediaId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMediaId(ulong value) {
        PrepareBuilder();
        result.hasMediaId = true;
        result.mediaId_ = value;
        return this;
      }
      public Builder ClearMediaId() {
        PrepareBuilder();
        result.hasMediaId = false;
        result.mediaId_ = 0UL;
        return this;
      }
      
      public bool HasAlbumId {
        get { return result.hasAlbumId; }
      }
      [global::System.CLSCompliant(false)]
      public ulong AlbumId {
        get { return result.AlbumId; }
        set { SetAlbumId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAlbumId(ulong value) {
        PrepareBuilder();
        result.hasAlbumId = true;
        result.albumId_ = value;
        return this;
      }
      public Builder ClearAlbumId() {
        PrepareBuilder();
        result.hasAlbumId = false;
        result.albumId_ = 0UL;
        return this;
      }
      
      public bool HasThumbnail {
        get { return result.hasThumbnail; }
      }
      public pb::ByteString Thumbnail {
        get { return result.Thumbnail; }
        set { SetThumbnail(value); }
      }
      public Builder SetThumbnail(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasThumbnail = true;
        result.thumbnail_ = value;
        return this;
      }
      public Builder ClearThumbnail() {
        PrepareBuilder();
        result.hasThumbnail = false;
        result.thumbnail_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasTitle {
        get { return result.hasTitle; }
      }
      public string Title {
        get { return result.Title; }
        set { SetTitle(value); }
      }
      public Builder SetTitle(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTitle = true;
        result.title_ = value;
        return this;
      }
      public Builder ClearTitle() {
        PrepareBuilder();
        result.hasTitle = false;
        result.title_ = "";
        return this;
      }
      
      public bool HasDateTaken {
        get { return result.hasDateTaken; }
      }
      [global::System.CLSCompliant(false)]
      public ulong DateTaken {
        get { return result.DateTaken; }
        set { SetDateTaken(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDateTaken(ulong value) {
        PrepareBuilder();
        result.hasDateTaken = true;
        result.dateTaken_ = value;
        return this;
      }
      public Builder ClearDateTaken() {
        PrepareBuilder();
        result.hasDateTaken = false;
        result.dateTaken_ = 0UL;
        return this;
      }
      
    }
    /// <summary>
    /// Reading IxdeZoProtocol.Descriptor forces that class's static setup to run before Descriptor
    /// or the accessor table here is read. The comparison result is discarded.
    /// </summary>
    static SSPImageFile() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
