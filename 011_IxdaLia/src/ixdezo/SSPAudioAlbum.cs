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
  public sealed class SSPAudioAlbum : pb::GeneratedMessage<SSPAudioAlbum, SSPAudioAlbum.Builder> {
    /// <summary>
    /// Instances come only from this type and its Builder; other code goes through CreateBuilder or
    /// ParseFrom.
    /// </summary>
    private SSPAudioAlbum() { }
    /// <summary>
    /// All fields are unset. Every new builder shares this instance, and it is never changed,
    /// because builders copy before their first change.
    /// </summary>
    private static readonly SSPAudioAlbum defaultInstance = new SSPAudioAlbum().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal order: MergeFrom looks names up by binary search.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "album_id", "album_name", "album_path", "artist", "artist_id", "thumbnail", "year" };
    /// <summary>
    /// Runs parallel to _fieldNames, so year sits last with tag 48. A tag is the field number × 8
    /// plus the wire type; e.g. thumbnail is 7 × 8 + 2 = 58.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 8, 18, 26, 34, 40, 58, 48 };
    public static SSPAudioAlbum DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPAudioAlbum DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPAudioAlbum ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPAudioAlbum__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPAudioAlbum, SSPAudioAlbum.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPAudioAlbum__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Unset reads as 0; HasAlbumId tells that apart from an explicit 0.
    /// </summary>
    public const int AlbumIdFieldNumber = 1;
    private bool hasAlbumId;
    private ulong albumId_;
    public bool HasAlbumId {
      get { return hasAlbumId; }
    }
    /// <summary>
    /// ulong is not CLS-compliant, hence the attribute on every unsigned member.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public ulong AlbumId {
      get { return albumId_; }
    }
    
    public const int AlbumNameFieldNumber = 2;
    private bool hasAlbumName;
    private string albumName_ = "";
    public bool HasAlbumName {
      get { return hasAlbumName; }
    }
    public string AlbumName {
      get { return albumName_; }
    }
    
    public const int AlbumPathFieldNumber = 3;
    private bool hasAlbumPath;
    private string albumPath_ = "";
    public bool HasAlbumPath {
      get { return hasAlbumPath; }
    }
    public string AlbumPath {
      get { return albumPath_; }
    }
    
    public const int ArtistFieldNumber = 4;
    private bool hasArtist;
    private string artist_ = "";
    public bool HasArtist {
      get { return hasArtist; }
    }
    public string Artist {
      get { return artist_; }
    }
    
    public const int ArtistIdFieldNumber = 5;
    private bool hasArtistId;
    private ulong artistId_;
    public bool HasArtistId {
      get { return hasArtistId; }
    }
    [global::System.CLSCompliant(false)]
    public ulong ArtistId {
      get { return artistId_; }
    }
    
    public const int YearFieldNumber = 6;
    private bool hasYear;
    private uint year_;
    public bool HasYear {
      get { return hasYear; }
    }
    [global::System.CLSCompliant(false)]
    public uint Year {
      get { return year_; }
    }
    
    public const int ThumbnailFieldNumber = 7;
    private bool hasThumbnail;
    /// <summary>
    /// Unset reads as an empty ByteString, not null.
    /// </summary>
    private pb::ByteString thumbnail_ = pb::ByteString.Empty;
    public bool HasThumbnail {
      get { return hasThumbnail; }
    }
    public pb::ByteString Thumbnail {
      get { return thumbnail_; }
    }
    
    /// <summary>
    /// No field is required, so every message counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before anything is written.
      CalculateSize();
      // The names are indexed in alphabetical order, not field order, so Year uses [6] and
      // Thumbnail uses [5].
      string[] field_names = _fieldNames;
      // Unset fields are left out; set ones are written in field-number order.
      if (hasAlbumId) {
        output.WriteUInt64(1, field_names[0], AlbumId);
      }
      if (hasAlbumName) {
        output.WriteString(2, field_names[1], AlbumName);
      }
      if (hasAlbumPath) {
        output.WriteString(3, field_names[2], AlbumPath);
      }
      if (hasArtist) {
        output.WriteString(4, field_names[3], Artist);
      }
      if (hasArtistId) {
        output.WriteUInt64(5, field_names[4], ArtistId);
      }
      if (hasYear) {
        output.WriteUInt32(6, field_names[6], Year);
      }
      if (hasThumbnail) {
        output.WriteBytes(7, field_names[5], Thumbnail);
      }
      // Fields that were read but are not known here are written back, so they survive a read and
      // a write.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet.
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
    /// Computed once and kept: a field changed after the size was read would not be counted.
    /// </summary>
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasAlbumId) {
        size += pb::CodedOutputStream.ComputeUInt64Size(1, AlbumId);
      }
      if (hasAlbumName) {
        size += pb::CodedOutputStream.ComputeStringSize(2, AlbumName);
      }
      if (hasAlbumPath) {
        size += pb::CodedOutputStream.ComputeStringSize(3, AlbumPath);
      }
      if (hasArtist) {
        size += pb::CodedOutputStream.ComputeStringSize(4, Artist);
      }
      if (hasArtistId) {
        size += pb::CodedOutputStream.ComputeUInt64Size(5, ArtistId);
      }
      if (hasYear) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, Year);
      }
      if (hasThumbnail) {
        size += pb::CodedOutputStream.ComputeBytesSize(7, Thumbnail);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Malformed input throws InvalidProtocolBufferException.
    /// </summary>
    public static SSPAudioAlbum ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPAudioAlbum ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPAudioAlbum ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPAudioAlbum ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPAudioAlbum ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPAudioAlbum ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length first, then exactly that many bytes as one message.
    /// </summary>
    public static SSPAudioAlbum ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPAudioAlbum ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPAudioAlbum ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPAudioAlbum ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There is nothing to freeze: the message has no repeated fields and no nested messages.
    /// </summary>
    private SSPAudioAlbum MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPAudioAlbum prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPAudioAlbum, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the default instance until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPAudioAlbum cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPAudioAlbum result;
      
      /// <summary>
      /// Copy on write: the shared message (the default, a prototype or one already built) is
      /// copied before the first change, so it never changes.
      /// </summary>
      private SSPAudioAlbum PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPAudioAlbum original = result;
          result = new SSPAudioAlbum();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPAudioAlbum MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Goes back to the shared default without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared; a writable one is copied so the two builders stay apart.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPAudioAlbum.Descriptor; }
      }
      
      public override SSPAudioAlbum DefaultInstanceForType {
        get { return global::ixdezo.SSPAudioAlbum.DefaultInstance; }
      }
      
      public override SSPAudioAlbum BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // From here on the built message is shared, and a later change on this builder copies it
        // first.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPAudioAlbum) {
          return MergeFrom((SSPAudioAlbum) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPAudioAlbum other) {
        // Merging the default changes nothing, so the copy is skipped.
        if (other == global::ixdezo.SSPAudioAlbum.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields that are set in other overwrite this builder's values; unset ones keep them.
        if (other.HasAlbumId) {
          AlbumId = other.AlbumId;
        }
        if (other.HasAlbumName) {
          AlbumName = other.AlbumName;
        }
        if (other.HasAlbumPath) {
          AlbumPath = other.AlbumPath;
        }
        if (other.HasArtist) {
          Artist = other.Artist;
        }
        if (other.HasArtistId) {
          ArtistId = other.ArtistId;
        }
        if (other.HasYear) {
          Year = other.Year;
        }
        if (other.HasThumbnail) {
          Thumbnail = other.Thumbnail;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when an unknown field turns up.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from readers keyed by field names; the name is mapped to its
          // tag.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_fieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unknown name is kept as an unknown field rather than dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name is never a valid protobuf tag.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // The message was read as a group, so its end tag ends this message.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unknown tags are kept so that WriteTo writes them back.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // 8 = field 1, wire type 0 (varint).
            case 8: {
              result.hasAlbumId = input.ReadUInt64(ref result.albumId_);
              break;
            }
            // 18 = field 2, wire type 2 (length-delimited).
            case 18: {
              result.hasAlbumName = input.ReadString(ref result.albumName_);
              break;
            }
            case 26: {
              result.hasAlbumPath = input.ReadString(ref result.albumPath_);
              break;
            }
            case 34: {
              result.hasArtist = input.ReadString(ref result.artist_);
              break;
            }
            case 40: {
              result.hasArtistId = input.ReadUInt64(ref result.artistId_);
              break;
            }
            // 48 = field 6, varint.
            case 48: {
              result.hasYear = input.ReadUInt32(ref result.year_);
              break;
            }
            // 58 = field 7, length-delimited bytes.
            case 58: {
              result.hasThumbnail = input.ReadBytes(ref result.thumbnail_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
      /// <summary>
      /// Resets the value to 0 and unsets the field, so WriteTo leaves it out.
      /// </summary>
      public Builder ClearAlbumId() {
        PrepareBuilder();
        result.hasAlbumId = false;
        result.albumId_ = 0UL;
        return this;
      }
      
      public bool HasAlbumName {
        get { return result.hasAlbumName; }
      }
      public string AlbumName {
        get { return result.AlbumName; }
        set { SetAlbumName(value); }
      }
      public Builder SetAlbumName(string value) {
        // A null value is refused; ClearAlbumName unsets the field instead.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAlbumName = true;
        result.albumName_ = value;
        return this;
      }
      public Builder ClearAlbumName() {
        PrepareBuilder();
        result.hasAlbumName = false;
        result.albumName_ = "";
        return this;
      }
      
      public bool HasAlbumPath {
        get { return result.hasAlbumPath; }
      }
      public string AlbumPath {
        get { return result.AlbumPath; }
        set { SetAlbumPath(value); }
      }
      public Builder SetAlbumPath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAlbumPath = true;
        result.albumPath_ = value;
        return this;
      }
      public Builder ClearAlbumPath() {
        PrepareBuilder();
        result.hasAlbumPath = false;
        result.albumPath_ = "";
        return this;
      }
      
      public bool HasArtist {
        get { return result.hasArtist; }
      }
      public string Artist {
        get { return result.Artist; }
        set { SetArtist(value); }
      }
      public Builder SetArtist(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasArtist = true;
        result.artist_ = value;
        return this;
      }
      public Builder ClearArtist() {
        PrepareBuilder();
        result.hasArtist = false;
        result.artist_ = "";
        return this;
      }
      
      public bool HasArtistId {
        get { return result.hasArtistId; }
      }
      [global::System.CLSCompliant(false)]
      public ulong ArtistId {
        get { return result.ArtistId; }
        set { SetArtistId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetArtistId(ulong value) {
        PrepareBuilder();
        result.hasArtistId = true;
        result.artistId_ = value;
        return this;
      }
      public Builder ClearArtistId() {
        PrepareBuilder();
        result.hasArtistId = false;
        result.artistId_ = 0UL;
        return this;
      }
      
      public bool HasYear {
        get { return result.hasYear; }
      }
      [global::System.CLSCompliant(false)]
      public uint Year {
        get { return result.Year; }
        set { SetYear(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetYear(uint value) {
        PrepareBuilder();
        result.hasYear = true;
        result.year_ = value;
        return this;
      }
      public Builder ClearYear() {
        PrepareBuilder();
        result.hasYear = false;
        result.year_ = 0U;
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
        // Null is refused; ClearThumbnail unsets the field and restores ByteString.Empty.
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
      
    }
    /// <summary>
    /// Reads IxdeZoProtocol.Descriptor only so that class's static setup runs before its descriptor
    /// fields are read; the comparison's result is unused.
    /// </summary>
    static SSPAudioAlbum() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
