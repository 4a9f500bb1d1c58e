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
  public sealed class SSPAudioFile : pb::GeneratedMessage<SSPAudioFile, SSPAudioFile.Builder> {
    /// <summary>
    /// Instances are created only here and by the builder. Once a builder has returned one, later
    /// builder edits go to a copy, so a message that has been handed out does not change.
    /// </summary>
    private SSPAudioFile() { }
    private static readonly SSPAudioFile defaultInstance = new SSPAudioFile().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom looks names up with Array.BinarySearch, and a
    /// name placed out of order would make lookups miss. Each entry lines up with the tag at the
    /// same index in _fieldTags.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "album_id", "artist", "artist_id", "duration", "file_size", "genre", "genre_name", "media_id", "path", "title", "track", "year" };
    /// <summary>
    /// Each tag is the field number shifted left by three, ORed with the wire type. Path is field
    /// 1, length-delimited (2), so 1&lt;&lt;3|2 = 10. Duration is field 12, fixed 64-bit (1), so
    /// 12&lt;&lt;3|1 = 97. File size is field 2, varint (0), giving 16.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 32, 50, 56, 97, 16, 80, 90, 24, 10, 42, 72, 64 };
    public static SSPAudioFile DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPAudioFile DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPAudioFile ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPAudioFile__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPAudioFile, SSPAudioFile.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPAudioFile__FieldAccessorTable; }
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
    
    public const int MediaIdFieldNumber = 3;
    private bool hasMediaId;
    private ulong mediaId_;
    public bool HasMediaId {
      get { return hasMediaId; }
    }
    [global::System.CLSCompliant(false)]
    public ulong MediaId {
      get { return mediaId_; }
    }
    
    public const int AlbumIdFieldNumber = 4;
    private bool hasAlbumId;
    private ulong albumId_;
    public bool HasAlbumId {
      get { return hasAlbumId; }
    }
    [global::System.CLSCompliant(false)]
    public ulong AlbumId {
      get { return albumId_; }
    }
    
    public const int TitleFieldNumber = 5;
    private bool hasTitle;
    private string title_ = "";
    public bool HasTitle {
      get { return hasTitle; }
    }
    public string Title {
      get { return title_; }
    }
    
    public const int ArtistFieldNumber = 6;
    private bool hasArtist;
    private string artist_ = "";
    public bool HasArtist {
      get { return hasArtist; }
    }
    public string Artist {
      get { return artist_; }
    }
    
    public const int ArtistIdFieldNumber = 7;
    private bool hasArtistId;
    private ulong artistId_;
    public bool HasArtistId {
      get { return hasArtistId; }
    }
    [global::System.CLSCompliant(false)]
    public ulong ArtistId {
      get { return artistId_; }
    }
    
    public const int YearFieldNumber = 8;
    private bool hasYear;
    private uint year_;
    public bool HasYear {
      get { return hasYear; }
    }
    [global::System.CLSCompliant(false)]
    public uint Year {
      get { return year_; }
    }
    
    public const int TrackFieldNumber = 9;
    private bool hasTrack;
    private uint track_;
    public bool HasTrack {
      get { return hasTrack; }
    }
    [global::System.CLSCompliant(false)]
    public uint Track {
      get { return track_; }
    }
    
    public const int GenreFieldNumber = 10;
    private bool hasGenre;
    private uint genre_;
    public bool HasGenre {
      get { return hasGenre; }
    }
    [global::System.CLSCompliant(false)]
    public uint Genre {
      get { return genre_; }
    }
    
    public const int GenreNameFieldNumber = 11;
    private bool hasGenreName;
    private string genreName_ = "";
    public bool HasGenreName {
      get { return hasGenreName; }
    }
    public string GenreName {
      get { return genreName_; }
    }
    
    public const int DurationFieldNumber = 12;
    private bool hasDuration;
    private double duration_;
    public bool HasDuration {
      get { return hasDuration; }
    }
    public double Duration {
      get { return duration_; }
    }
    
    /// <summary>
    /// No field is required, so any combination of set and unset fields is a complete message.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in field-number order, and only those whose has-flag is set appear. A
    /// field that was never set and one cleared back to its default both produce no bytes. Unknown
    /// fields kept from parsing follow at the end.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned size is not needed here.
      CalculateSize();
      // These indices refer to the sorted name array, not to field numbers: field_names[8] is
      // "path" and field_names[3] is "duration".
      string[] field_names = _fieldNames;
      if (hasPath) {
        output.WriteString(1, field_names[8], Path);
      }
      if (hasFileSize) {
        output.WriteUInt64(2, field_names[4], FileSize);
      }
      if (hasMediaId) {
        output.WriteUInt64(3, field_names[7], MediaId);
      }
      if (hasAlbumId) {
        output.WriteUInt64(4, field_names[0], AlbumId);
      }
      if (hasTitle) {
        output.WriteString(5, field_names[9], Title);
      }
      if (hasArtist) {
        output.WriteString(6, field_names[1], Artist);
      }
      if (hasArtistId) {
        output.WriteUInt64(7, field_names[2], ArtistId);
      }
      if (hasYear) {
        output.WriteUInt32(8, field_names[11], Year);
      }
      if (hasTrack) {
        output.WriteUInt32(9, field_names[10], Track);
      }
      if (hasGenre) {
        output.WriteUInt32(10, field_names[5], Genre);
      }
      if (hasGenreName) {
        output.WriteString(11, field_names[6], GenreName);
      }
      if (hasDuration) {
        output.WriteDouble(12, field_names[3], Duration);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed. Caching is sound because a message is not modified once built.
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
    /// Sums the tag plus the payload for each present field. A 5-character ASCII path costs 1 tag
    /// byte, 1 length byte and 5 data bytes, so 7. Duration always costs 1 + 8 = 9 bytes. A file
    /// size of 300 costs 1 + 2 = 3 bytes as a varint.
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
      if (hasMediaId) {
        size += pb::CodedOutputStream.ComputeUInt64Size(3, MediaId);
      }
      if (hasAlbumId) {
        size += pb::CodedOutputStream.ComputeUInt64Size(4, AlbumId);
      }
      if (hasTitle) {
        size += pb::CodedOutputStream.ComputeStringSize(5, Title);
      }
      if (hasArtist) {
        size += pb::CodedOutputStream.ComputeStringSize(6, Artist);
      }
      if (hasArtistId) {
        size += pb::CodedOutputStream.ComputeUInt64Size(7, ArtistId);
      }
      if (hasYear) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, Year);
      }
      if (hasTrack) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, Track);
      }
      if (hasGenre) {
        size += pb::CodedOutputStream.ComputeUInt32Size(10, Genre);
      }
      if (hasGenreName) {
        size += pb::CodedOutputStream.ComputeStringSize(11, GenreName);
      }
      if (hasDuration) {
        size += pb::CodedOutputStream.ComputeDoubleSize(12, Duration);
      }
      // Unknown fields are counted too, since WriteTo emits them.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPAudioFile ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPAudioFile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPAudioFile ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPAudioFile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPAudioFile ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPAudioFile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// follow one another in one stream.
    /// </summary>
    public static SSPAudioFile ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPAudioFile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPAudioFile ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPAudioFile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// No member holds mutable state of its own, so there is nothing to freeze. Immutability comes
    /// from the builder copying before any edit.
    /// </summary>
    private SSPAudioFile MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPAudioFile prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPAudioFile, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default instance; the first edit copies it in PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message without copying it. The message stays untouched because any edit
      /// first copies it.
      /// </summary>
      internal Builder(SSPAudioFile cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPAudioFile result;
      
      /// <summary>
      /// Copy-on-write: a shared or already built message is replaced by a fresh instance before
      /// any change is made.
      /// </summary>
      private SSPAudioFile PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPAudioFile original = result;
          result = new SSPAudioFile();
          // Cleared before the merge because MergeFrom calls PrepareBuilder again and would
          // otherwise re-enter this branch.
          resultIsReadOnly = false;
          // When the original is the default instance, MergeFrom returns at once, so the copy
          // costs only the new allocation.
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPAudioFile MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops all values, including unknown fields, by pointing back at the shared default;
      /// nothing already built is overwritten.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can simply be shared again. A result still being edited is copied, so
      /// the two builders never write into the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPAudioFile.Descriptor; }
      }
      
      public override SSPAudioFile DefaultInstanceForType {
        get { return global::ixdezo.SSPAudioFile.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result read-only so later setter calls copy it instead of changing the message
      /// just returned. Calling this twice with no edit in between returns the same instance.
      /// </summary>
      public override SSPAudioFile BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of any other type go through the reflective merge in the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPAudioFile) {
          return MergeFrom((SSPAudioFile) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only fields set in other overwrite this builder; fields unset there keep their current
      /// values here. Unknown fields are added to, not replaced.
      /// </summary>
      public override Builder MergeFrom(SSPAudioFile other) {
        // Reference comparison: the default has no field set, so merging it would change nothing.
        if (other == global::ixdezo.SSPAudioFile.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPath) {
          Path = other.Path;
        }
        if (other.HasFileSize) {
          FileSize = other.FileSize;
        }
        if (other.HasMediaId) {
          MediaId = other.MediaId;
        }
        if (other.HasAlbumId) {
          AlbumId = other.AlbumId;
        }
        if (other.HasTitle) {
          Title = other.Title;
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
        if (other.HasTrack) {
          Track = other.Track;
        }
        if (other.HasGenre) {
          Genre = other.Genre;
        }
        if (other.HasGenreName) {
          GenreName = other.GenreName;
        }
        if (other.HasDuration) {
          Duration = other.Duration;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// A field that appears more than once keeps the last value read. Fields absent from the
      /// input keep whatever the builder held before.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily and seeded with the unknown fields already held, so those survive and
        // newly read ones are appended.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 together with a name comes from readers that identify fields by name. The
          // name is mapped to its binary tag so the switch below handles both forms.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_fieldNames, field_name, global::System.StringComparer.Ordinal);
            // A negative result means the name is not a field of this message; it is stored as an
            // unknown field and parsing continues.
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
            // Field number 0 is not valid in the wire format.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // The end-group tag means this message was read as a group inside an enclosing
              // message. Parsing stops here and leaves the rest of the stream to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is a field this type does not define. It is kept so that a later
              // WriteTo reproduces it.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Case order has no effect in a C# switch, so the default above does not shadow these
            // cases.
            case 10: {
              result.hasPath = input.ReadString(ref result.path_);
              break;
            }
            case 16: {
              result.hasFileSize = input.ReadUInt64(ref result.fileSize_);
              break;
            }
            case 24: {
              result.hasMediaId = input.ReadUInt64(ref result.mediaId_);
              break;
            }
            case 32: {
              result.hasAlbumId = input.ReadUInt64(ref result.albumId_);
              break;
            }
            case 42: {
              result.hasTitle = input.ReadString(ref result.title_);
              break;
            }
            case 50: {
              result.hasArtist = input.ReadString(ref result.artist_);
              break;
            }
            case 56: {
              result.hasArtistId = input.ReadUInt64(ref result.artistId_);
              break;
            }
            case 64: {
              result.hasYear = input.ReadUInt32(ref result.year_);
              break;
            }
            case 72: {
              result.hasTrack = input.ReadUInt32(ref result.track_);
              break;
            }
            case 80: {
              result.hasGenre = input.ReadUInt32(ref result.genre_);
              break;
            }
            case 90: {
              result.hasGenreName = input.ReadString(ref result.genreName_);
              break;
            }
            // This is the only fixed-width field: tag 97 is always followed by exactly 8 payload
            // bytes.
            case 97: {
              result.hasDuration = input.ReadDouble(ref result.duration_);
              break;
            }
          }
        }
        
        // Unknown fields are stored once, at the end, rather than after each one is read.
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
      /// <summary>
      /// Null is rejected here, as in every string setter. An empty string is accepted and marks
      /// the field present, so it is written even though it equals the default.
      /// </summary>
      public Builder SetPath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPath = true;
        result.path_ = value;
        return this;
      }
      /// <summary>
      /// Resets to the empty default and clears the flag, so the field is left out of the output
      /// again.
      /// </summary>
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
      /// <summary>
      /// Any ulong is accepted. It is written as a varint of 1 to 10 bytes, with 300 taking 2.
      /// </summary>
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
      
      public bool HasTrack {
        get { return result.hasTrack; }
      }
      [global::System.CLSCompliant(false)]
      public uint Track {
        get { return result.Track; }
        set { SetTrack(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTrack(uint value) {
        PrepareBuilder();
        result.hasTrack = true;
        result.track_ = value;
        return this;
      }
      public Builder ClearTrack() {
        PrepareBuilder();
        result.hasTrack = false;
        result.track_ = 0U;
        return this;
      }
      
      public bool HasGenre {
        get { return result.hasGenre; }
      }
      [global::System.CLSCompliant(false)]
      public uint Genre {
        get { return result.Genre; }
        set { SetGenre(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetGenre(uint value) {
        PrepareBuilder();
        result.hasGenre = true;
        result.genre_ = value;
        return this;
      }
      public Builder ClearGenre() {
        PrepareBuilder();
        result.hasGenre = false;
        result.genre_ = 0U;
        return this;
      }
      
      public bool HasGenreName {
        get { return result.hasGenreName; }
      }
      public string GenreName {
        get { return result.GenreName; }
        set { SetGenreName(value); }
      }
      public Builder SetGenreName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGenreName = true;
        result.genreName_ = value;
        return this;
      }
      public Builder ClearGenreName() {
        PrepareBuilder();
        result.hasGenreName = false;
        result.genreName_ = "";
        return this;
      }
      
      public bool HasDuration {
        get { return result.hasDuration; }
      }
      public double Duration {
        get { return result.Duration; }
        set { SetDuration(value); }
      }
      /// <summary>
      /// Any double, including NaN, is stored and written in its 8-byte IEEE form.
      /// </summary>
      public Builder SetDuration(double value) {
        PrepareBuilder();
        result.hasDuration = true;
        result.duration_ = value;
        return this;
      }
      public Builder ClearDuration() {
        PrepareBuilder();
        result.hasDuration = false;
        result.duration_ = 0D;
        return this;
      }
      
    }
    /// <summary>
    /// Reading IxdeZoProtocol.Descriptor runs that class's static initializer, which builds the
    /// descriptor and accessor table this type uses. The comparison result is discarded.
    /// </summary>
    static SSPAudioFile() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
