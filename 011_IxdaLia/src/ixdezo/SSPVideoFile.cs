/*
 * Defines an immutable protocol-buffer message with thirteen optional values about a video file,
 * plus a nested Builder that assembles it. Each value is paired with a has-flag, and sizing,
 * writing and merging act on a value only when its flag is set. Data arrives through the static
 * ParseFrom overloads or through Builder setters. Both paths lead into the Builder's copy-on-write
 * result instance, which BuildPartial marks read-only and hands out. WriteTo first fills the
 * cached size, then emits the set fields in field-number order, then any unknown fields. The
 * static constructor builds the shared default instance and the parallel name and tag tables used
 * when input names its fields.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace ixdezo {
    /// <summary>
    /// Read-side message: every value is exposed through a getter only, so callers change data
    /// through the nested Builder. Each value has a backing field, a has-flag and a field-number
    /// constant.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class SSPVideoFile : pb::GeneratedMessage<SSPVideoFile, SSPVideoFile.Builder> {
        
        /// <summary>
        /// Strings start as "" and the thumbnail as ByteString.Empty, so getters on an unset field
        /// return an empty value rather than null. The has-flags keep their default of false. A
        /// cached size of -1 means "not yet computed", which ComputeSerializedSize relies on.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private SSPVideoFile() { 
            path_ = "";
            mimeType_ = "";
            thumbnail_ = pb::ByteString.Empty;
            memoizedSerializedSize = -1;
        }
        
        /// <summary>
        /// Created once by the static constructor and shared by every Builder that has not yet
        /// changed anything. MergeFrom compares against it by reference to skip work.
        /// </summary>
        private static readonly SSPVideoFile defaultInstance;
        /// <summary>
        /// Must stay in ordinal sort order, because the streaming MergeFrom finds names here with
        /// Array.BinarySearch and StringComparer.Ordinal. Entry i belongs to the same field as
        /// entry i of the tag table.
        /// </summary>
        private static readonly string[] _sSPVideoFileFieldNames;
        /// <summary>
        /// Wire tags aligned index-for-index with the name table. A name found at index i is turned
        /// into the tag at index i before dispatch.
        /// </summary>
        private static readonly uint[] _sSPVideoFileFieldTags;
        /// <summary>
        /// Separates "absent" from "present but empty": a path set to "" still has this flag true
        /// and is still written.
        /// </summary>
        private bool hasPath;
        private string path_;
        /// <summary>
        /// The wire tag is the field number shifted left three bits, ORed with the wire type. A
        /// string is length-delimited (type 2), so field 1 gives 1&lt;&lt;3|2 = 10, the case label
        /// the parser uses for Path.
        /// </summary>
        public const int PathFieldNumber = 1;
        public bool HasPath {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return hasPath; }
        }
        public string Path {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return path_; }
        }
        
        private bool hasFileSize;
        private ulong fileSize_;
        /// <summary>
        /// An unsigned 64-bit varint uses wire type 0, so field 2 gives tag 2&lt;&lt;3 = 16.
        /// </summary>
        public const int FileSizeFieldNumber = 2;
        public bool HasFileSize {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return hasFileSize; }
        }
        /// <summary>
        /// Unsigned types are not part of the Common Language Specification, so the unsigned
        /// getters carry CLSCompliant(false).
        /// </summary>
        [global::System.CLSCompliant(false)]
        public ulong FileSize {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return fileSize_; }
        }
        
        private bool hasCreatedTimestamp;
        private uint createdTimestamp_;
        /// <summary>
        /// Field 3 is an unsigned 32-bit varint, giving tag 3&lt;&lt;3 = 24. Its value is stored
        /// and written exactly as given.
        /// </summary>
        public const int CreatedTimestampFieldNumber = 3;
        public bool HasCreatedTimestamp {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return hasCreatedTimestamp; }
        }
        [global::System.CLSCompliant(false)]
        public uint CreatedTimestamp {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return createdTimestamp_; }
        }
        
        private bool hasModifiedTimestamp;
        private uint modifiedTimestamp_;
        /// <summary>
        /// Field 4 as a varint gives tag 32, the value the parser switch matches for this field.
        /// </summary>
        public const int ModifiedTimestampFieldNumber = 4;
        public bool HasModifiedTimestamp {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return hasModifiedTimestamp; }
        }
        [global::System.CLSCompliant(false)]
        public uint ModifiedTimestamp {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return modifiedTimestamp_; }
        }
        
        private bool hasWidth;
        private uint width_;
        /// <summary>
        /// Field 5 gives tag 40. Varint encoding makes small widths cheap: a value below 128 takes
        /// one byte after the tag.
        /// </summary>
        public const int WidthFieldNumber = 5;
        public bool HasWidth {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return hasWidth; }
        }
        [global::System.CLSCompliant(false)]
        public uint Width {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return width_; }
        }
        
        private bool hasHeight;
        private uint height_;
        /// <summary>
        /// Field 6 gives tag 48.
        /// </summary>
        public const int HeightFieldNumber = 6;
        public bool HasHeight {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return hasHeight; }
        }
        [global::System.CLSCompliant(false)]
        public uint Height {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return height_; }
        }
        
        private bool hasOrientation;
        private uint orientation_;
        /// <summary>
        /// Field 7 gives tag 56. The value is kept as a plain unsigned number, and nothing in the
        /// shown code restricts its range.
        /// </summary>
        public const int OrientationFieldNumber = 7;
        public bool HasOrientation {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return hasOrientation; }
        }
        [global::System.CLSCompliant(false)]
        public uint Orientation {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return orientation_; }
        }
        
        private bool hasMediaId;
        private ulong mediaId_;
        /// <summary>
        /// Field 8 is an unsigned 64-bit varint, giving tag 64. A large identifier can take up to
        /// ten varint bytes.
        /// </summary>
        public const int MediaIdFieldNumber = 8;
        public bool HasMediaId {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return hasMediaId; }
        }
        [global::System.CLSCompliant(false)]
        public ulong MediaId {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return mediaId_; }
        }
        
        private bool hasAlbumId;
        private ulong albumId_;
        /// <summary>
        /// Field 9 gives tag 72, which sits at index 0 of the tag table.
        /// </summary>
        public const int AlbumIdFieldNumber = 9;
        public bool HasAlbumId {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return hasAlbumId; }
        }
        [global::System.CLSCompliant(false)]
        public ulong AlbumId {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return albumId_; }
        }
        
        private bool hasMimeType;
        private string mimeType_;
        /// <summary>
        /// Field 10 is length-delimited, giving tag 10&lt;&lt;3|2 = 82.
        /// </summary>
        public const int MimeTypeFieldNumber = 10;
        public bool HasMimeType {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return hasMimeType; }
        }
        public string MimeType {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return mimeType_; }
        }
        
        /// <summary>
        /// Raw bytes held as an immutable ByteString. The constructor and ClearThumbnail use
        /// ByteString.Empty, never null.
        /// </summary>
        private bool hasThumbnail;
        private pb::ByteString thumbnail_;
        /// <summary>
        /// Field 11 is length-delimited bytes, giving tag 11&lt;&lt;3|2 = 90.
        /// </summary>
        public const int ThumbnailFieldNumber = 11;
        public bool HasThumbnail {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return hasThumbnail; }
        }
        public pb::ByteString Thumbnail {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return thumbnail_; }
        }
        
        /// <summary>
        /// Because of the has-flag, an explicit false is written to the wire, while an unset flag
        /// writes nothing.
        /// </summary>
        private bool hasGetThumbnailError;
        private bool getThumbnailError_;
        /// <summary>
        /// Field 12 as a varint boolean gives tag 96. It takes one value byte after the tag.
        /// </summary>
        public const int GetThumbnailErrorFieldNumber = 12;
        public bool HasGetThumbnailError {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return hasGetThumbnailError; }
        }
        public bool GetThumbnailError {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return getThumbnailError_; }
        }
        
        private bool hasDuration;
        /// <summary>
        /// Stored as a 64-bit IEEE double. On the wire it is fixed-width, not a varint.
        /// </summary>
        private double duration_;
        /// <summary>
        /// A double uses wire type 1, so field 13 gives 13&lt;&lt;3|1 = 105. It is the only tag in
        /// the tables that is not a multiple of 8 or of the form 8n+2.
        /// </summary>
        public const int DurationFieldNumber = 13;
        public bool HasDuration {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return hasDuration; }
        }
        public double Duration {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return duration_; }
        }
        
        /// <summary>
        /// The empty message, with no has-flags set. It is used as the starting point for new
        /// builders.
        /// </summary>
        public static SSPVideoFile DefaultInstance {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return defaultInstance; }
        }
        
        public override SSPVideoFile DefaultInstanceForType {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return DefaultInstance; }
        }
        
        protected override SSPVideoFile ThisMessage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this; }
        }
        
        /// <summary>
        /// Comes from static fields on IxdeZoProtocol, which the static constructor touches so that
        /// the descriptor data is initialised before use.
        /// </summary>
        public static pbd::MessageDescriptor Descriptor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPVideoFile__Descriptor; }
        }
        
        /// <summary>
        /// The accessor table lets the base GeneratedMessage read fields by descriptor rather than
        /// through the typed getters.
        /// </summary>
        protected override pb::FieldAccess.FieldAccessorTable<SSPVideoFile, SSPVideoFile.Builder> InternalFieldAccessors {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPVideoFile__FieldAccessorTable; }
        }
        
        /// <summary>
        /// No field is required, so any combination of set and unset values counts as complete, and
        /// building never fails on missing data.
        /// </summary>
        public override bool IsInitialized {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return true;
            }
        }
        
        /// <summary>
        /// Writes each set field with its number, its name from the name table and its typed
        /// writer, in ascending field-number order, then appends unknown fields.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void WriteTo(pb::ICodedOutputStream output) {
            // Fills the memoized size before any bytes go out; the return value is discarded here.
            ComputeSerializedSize();
            // Names are looked up by fixed index so that each write pairs the right name with its
            // field number. For example, fields[10] goes with field 1, matching tag table entry
            // 10, which is 10.
            string[] fields = _sSPVideoFileFieldNames;
            if (hasPath) {
                // Only set fields are written, so an unset field takes no space at all, not even a
                // tag.
                output.WriteString(1, fields[10], Path);
            }
            if (hasFileSize) {
                output.WriteUInt64(2, fields[3], FileSize);
            }
            if (hasCreatedTimestamp) {
                output.WriteUInt32(3, fields[1], CreatedTimestamp);
            }
            if (hasModifiedTimestamp) {
                output.WriteUInt32(4, fields[8], ModifiedTimestamp);
            }
            if (hasWidth) {
                output.WriteUInt32(5, fields[12], Width);
            }
            if (hasHeight) {
                output.WriteUInt32(6, fields[5], Height);
            }
            if (hasOrientation) {
                output.WriteUInt32(7, fields[9], Orientation);
            }
            if (hasMediaId) {
                // Index 6 of both tables belongs to field 8, the tag table holding 64 = 8<<3.
                output.WriteUInt64(8, fields[6], MediaId);
            }
            if (hasAlbumId) {
                // Index 0 pairs with field 9: tag table entry 0 is 72 = 9<<3.
                output.WriteUInt64(9, fields[0], AlbumId);
            }
            if (hasMimeType) {
                output.WriteString(10, fields[7], MimeType);
            }
            if (hasThumbnail) {
                // Index 11 pairs with field 11: tag table entry 11 is 90 = 11<<3|2.
                output.WriteBytes(11, fields[11], Thumbnail);
            }
            if (hasGetThumbnailError) {
                output.WriteBool(12, fields[4], GetThumbnailError);
            }
            if (hasDuration) {
                // Index 2 pairs with field 13: tag table entry 2 is 105 = 13<<3|1.
                output.WriteDouble(13, fields[2], Duration);
            }
            // Unknown fields kept from parsing are re-emitted after the known ones, so data from
            // fields this class does not know survives a parse-and-write round trip.
            UnknownFields.WriteTo(output);
        }
        
        /// <summary>
        /// Returns the cached size if one exists and computes it otherwise. The -1 check here
        /// duplicates the one inside ComputeSerializedSize.
        /// </summary>
        public override int SerializedSize {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                int size = memoizedSerializedSize;
                if (size != -1) return size;
                return ComputeSerializedSize();
            }
        }

        /// <summary>
        /// Sums, for each set field, its tag bytes plus its encoded value, then adds the unknown
        /// fields, and caches the total.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int ComputeSerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            // Worked example: Path "abc" adds 1 tag + 1 length + 3 = 5 bytes. Width 300 adds 1 tag
            // + 2 varint bytes = 3. Duration adds 1 + 8 = 9. With nothing else set the total is
            // 17.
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
            if (hasMimeType) {
                size += pb::CodedOutputStream.ComputeStringSize(10, MimeType);
            }
            if (hasThumbnail) {
                size += pb::CodedOutputStream.ComputeBytesSize(11, Thumbnail);
            }
            if (hasGetThumbnailError) {
                // A boolean always costs 2 bytes here: one tag byte plus one value byte.
                size += pb::CodedOutputStream.ComputeBoolSize(12, GetThumbnailError);
            }
            if (hasDuration) {
                // A double always costs 9 bytes, one tag byte plus eight fixed bytes, whatever its
                // value.
                size += pb::CodedOutputStream.ComputeDoubleSize(13, Duration);
            }
            // Unknown fields count toward the total because WriteTo emits them too.
            size += UnknownFields.SerializedSize;
            // Nothing shown resets this cache, so the size is taken once. A message must not
            // change after its size has been read.
            memoizedSerializedSize = size;
            return size;
        }
        /// <summary>
        /// -1 is the "not computed" sentinel. Real sizes are never negative, so it cannot clash
        /// with a valid size.
        /// </summary>
        private int memoizedSerializedSize = -1;
        
        /// <summary>
        /// Each ParseFrom overload starts a fresh builder, merges the input into it and builds the
        /// result. Bytes with no known tag end up in the unknown field set rather than being
        /// dropped.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SSPVideoFile ParseFrom(pb::ByteString data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SSPVideoFile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SSPVideoFile ParseFrom(byte[] data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SSPVideoFile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SSPVideoFile ParseFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SSPVideoFile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Reads a varint length prefix first and then exactly that many bytes, so several messages
        /// can sit back to back in one stream.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SSPVideoFile ParseDelimitedFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SSPVideoFile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Works on an already open coded stream. This overload ends up in the same parsing loop as
        /// every other ParseFrom.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SSPVideoFile ParseFrom(pb::ICodedInputStream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SSPVideoFile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }

        /// <summary>
        /// Returns the same instance unchanged. Read-only status is tracked by the Builder's
        /// resultIsReadOnly flag, not by the message itself.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private SSPVideoFile MakeReadOnly() { 
            return this;
        }

        /// <summary>
        /// A new builder shares the default instance and copies it only when something is first
        /// changed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// The returned builder shares this message until its first change, at which point it
        /// copies the message's values into a new instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Builder ToBuilder() { return CreateBuilder(this); }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Builder CreateBuilderForType() { return new Builder(); }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Builder CreateBuilder(SSPVideoFile prototype) {
            return new Builder(prototype);
        }

        /// <summary>
        /// Runs once, before first use of the type. It creates the shared default instance and the
        /// name and tag tables that the parser depends on.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static SSPVideoFile() {
            defaultInstance = new SSPVideoFile().MakeReadOnly();
            // The order of this array is tied to the binary search in MergeFrom and to the fixed
            // indices used in WriteTo. Reordering it requires the same change in the tag table and
            // in WriteTo.
            _sSPVideoFileFieldNames = new string[] { StringDecryptor.Decrypt(41512), StringDecryptor.Decrypt(41240), StringDecryptor.Decrypt(42094), StringDecryptor.Decrypt(41322), StringDecryptor.Decrypt(41580), StringDecryptor.Decrypt(41622), StringDecryptor.Decrypt(41680), StringDecryptor.Decrypt(41700), StringDecryptor.Decrypt(41420), StringDecryptor.Decrypt(41758), StringDecryptor.Decrypt(41460), StringDecryptor.Decrypt(41802), StringDecryptor.Decrypt(41838) };
            // Each entry is field number << 3 | wire type. For example, 24 = 3<<3 for field 3, 82
            // = 10<<3|2 for field 10, and 105 = 13<<3|1 for field 13.
            _sSPVideoFileFieldTags = new uint[] { 72, 24, 105, 16, 96, 48, 64, 82, 32, 56, 10, 90, 40 };
            // Reading IxdeZoProtocol.Descriptor makes the runtime run that class's static
            // initialisation now. The comparison result itself is discarded.
            object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
        }

        /// <summary>
        /// Mutable companion to SSPVideoFile built on copy-on-write. It shares a read-only message
        /// until the first change, then works on a private copy until BuildPartial marks it
        /// read-only again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilder<SSPVideoFile, Builder> {
            
            /// <summary>
            /// Starts by sharing the default instance; the flag marks it as not writable in place.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder() {
                result = SSPVideoFile.DefaultInstance;
                resultIsReadOnly = true;
            }
            
            /// <summary>
            /// Shares the given message read-only. The first setter or merge copies it instead of
            /// altering it.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Builder(SSPVideoFile cloneFrom) {
                result = cloneFrom;
                resultIsReadOnly = true;
            }
            
            /// <summary>
            /// True while result is shared, such as the default instance, a prototype or a message
            /// already built. Every mutating path calls PrepareBuilder, which copies result while
            /// this is true.
            /// </summary>
            private bool resultIsReadOnly;
            /// <summary>
            /// The message being assembled. Setters write its private fields directly once
            /// PrepareBuilder has made it private.
            /// </summary>
            private SSPVideoFile result;
            
            /// <summary>
            /// Copy-on-write step: when result is shared, replaces it with a new empty message and
            /// merges the old values in. Afterwards result is private and can be written directly.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private SSPVideoFile PrepareBuilder() {
                if (resultIsReadOnly) {
                    SSPVideoFile original = result;
                    result = new SSPVideoFile();
                    // The flag must be cleared before MergeFrom, because MergeFrom calls
                    // PrepareBuilder again. Left true, that inner call would copy again and
                    // recurse without end.
                    resultIsReadOnly = false;
                    MergeFrom(original);
                }
                return result;
            }

            /// <summary>
            /// Forwards to the message, which reports true for any field combination.
            /// </summary>
            public override bool IsInitialized {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.IsInitialized; }
            }
            
            /// <summary>
            /// Reading this forces a private copy through PrepareBuilder, so the base class may
            /// change the returned instance without touching a shared message.
            /// </summary>
            protected override SSPVideoFile MessageBeingBuilt {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return PrepareBuilder(); }
            }

            /// <summary>
            /// Goes back to sharing the default instance instead of clearing fields one by one. The
            /// next change copies again.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Builder Clear() {
                result = SSPVideoFile.DefaultInstance;
                resultIsReadOnly = true;
                return this;
            }

            /// <summary>
            /// A shared result can be shared again without copying. A private result is merged into
            /// a fresh builder, so the two builders never write to the same instance.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Builder Clone() {
                if (resultIsReadOnly) {
                    return new Builder(result);
                } else {
                    return new Builder().MergeFrom(result);
                }
            }
            
            protected override Builder ThisBuilder {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return this; }
            }

            public override pbd::MessageDescriptor DescriptorForType {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return global::ixdezo.SSPVideoFile.Descriptor; }
            }
            
            public override SSPVideoFile DefaultInstanceForType {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return global::ixdezo.SSPVideoFile.DefaultInstance; }
            }
            
            /// <summary>
            /// Marks result read-only and returns it. A later setter on this builder then copies
            /// first, so the returned message stays unchanged.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override SSPVideoFile BuildPartial() {
                // Already read-only means nothing has changed since the last build or reset, so
                // the same shared instance is returned.
                if (resultIsReadOnly) {
                    return result;
                }
                resultIsReadOnly = true;
                return result.MakeReadOnly();
            }

            /// <summary>
            /// A message of this type takes the typed field-by-field path. Any other message goes
            /// to the base class's generic merge.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Builder MergeFrom(pb::IMessage other) {
                if (other is SSPVideoFile) {
                    return MergeFrom((SSPVideoFile) other);
                } else {
                    base.MergeFrom(other);
                    return this;
                }
            }
            
            /// <summary>
            /// Copies every field that other has set, replacing any current value, and leaves the
            /// other fields untouched. For example, merging a message with only Width set changes
            /// just Width here.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Builder MergeFrom(SSPVideoFile other) {
                // Merging the empty default cannot change anything, so the reference check returns
                // before a copy is made.
                if (other == global::ixdezo.SSPVideoFile.DefaultInstance) return this;
                // Makes result private before the setters below, although each setter also calls
                // PrepareBuilder.
                PrepareBuilder();
                if (other.HasPath) {
                    // Assignment goes through SetPath, so a null here would be rejected by the
                    // same check as a direct call.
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
                if (other.HasMimeType) {
                    MimeType = other.MimeType;
                }
                if (other.HasThumbnail) {
                    // The ByteString is assigned by reference, as an immutable value, not copied
                    // byte by byte.
                    Thumbnail = other.Thumbnail;
                }
                if (other.HasGetThumbnailError) {
                    GetThumbnailError = other.GetThumbnailError;
                }
                if (other.HasDuration) {
                    Duration = other.Duration;
                }
                // Unknown fields from other are added to this builder's own, so neither set is
                // lost.
                this.MergeUnknownFields(other.UnknownFields);
                return this;
            }
            
            /// <summary>
            /// Parses with an empty extension registry, so any extension data is kept as unknown
            /// fields.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Builder MergeFrom(pb::ICodedInputStream input) {
                return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            /// <summary>
            /// Reads tags until the input ends or an end-group tag appears. Each known tag fills
            /// one field, and anything else is stored as an unknown field. A field that appears
            /// twice keeps its last value.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                // The reads below write through result's private fields, so the copy must exist
                // before the first read.
                PrepareBuilder();
                // Created only on the first unknown field. It is seeded from the existing unknown
                // fields so that earlier ones are kept.
                pb::UnknownFieldSet.Builder unknownFields = null;
                uint tag;
                string fieldName;
                // ReadTag yields either a numeric tag, or a zero tag with a field name for input
                // that identifies fields by name.
                while (input.ReadTag(out tag, out fieldName)) {
                    // The name is turned into the matching numeric tag, so name-keyed and numeric
                    // input share the same switch below.
                    if(tag == 0 && fieldName != null) {
                        // A non-negative result is the index shared by both tables. For example,
                        // the name at index 3 becomes tag 16, field 2.
                        int field_ordinal = global::System.Array.BinarySearch(_sSPVideoFileFieldNames, fieldName, global::System.StringComparer.Ordinal);
                        if(field_ordinal >= 0)
                            tag = _sSPVideoFileFieldTags[field_ordinal];
                        else {
                            // A name that is not in the table is stored through ParseUnknownField,
                            // and the loop moves on without reaching the switch.
                            if (unknownFields == null) {
                                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                            }
                            ParseUnknownField(input, unknownFields, extensionRegistry, tag, fieldName);
                            continue;
                        }
                    }
                    // Dispatch is on the full tag, wire type included. A known field number with
                    // the wrong wire type, such as field 1 read as tag 8, matches no case and goes
                    // to the unknown fields.
                    switch (tag) {
                        // A zero tag that could not be resolved from a name cannot be decoded, so
                        // parsing stops with an exception.
                        case 0: {
                            throw pb::InvalidProtocolBufferException.InvalidTag();
                        }
                        default: {
                            // An end-group tag ends this message early when it is read as a group
                            // inside another message. Unknown fields gathered so far are still
                            // saved.
                            if (pb::WireFormat.IsEndGroupTag(tag)) {
                                if (unknownFields != null) {
                                    this.UnknownFields = unknownFields.Build();
                                }
                                return this;
                            }
                            // Any other unrecognised tag is kept, so it can be written back out
                            // later by WriteTo.
                            if (unknownFields == null) {
                                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                            }
                            ParseUnknownField(input, unknownFields, extensionRegistry, tag, fieldName);
                            break;
                        }
                        // Each read returns whether it stored a value, and that result becomes the
                        // has-flag for the field.
                        case 10: {
                            result.hasPath = input.ReadString(ref result.path_);
                            break;
                        }
                        // Tag 16 is field 2 as a varint.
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
                        // Tag 72 is field 9 as a varint.
                        case 72: {
                            result.hasAlbumId = input.ReadUInt64(ref result.albumId_);
                            break;
                        }
                        // Tag 82 is field 10, length-delimited.
                        case 82: {
                            result.hasMimeType = input.ReadString(ref result.mimeType_);
                            break;
                        }
                        // Tag 90 is field 11, length-delimited bytes.
                        case 90: {
                            result.hasThumbnail = input.ReadBytes(ref result.thumbnail_);
                            break;
                        }
                        case 96: {
                            result.hasGetThumbnailError = input.ReadBool(ref result.getThumbnailError_);
                            break;
                        }
                        // Tag 105 is field 13, a fixed 64-bit double.
                        case 105: {
                            result.hasDuration = input.ReadDouble(ref result.duration_);
                            break;
                        }
                    }
                }
                
                // Saves unknown fields when input ends normally. Without this, data gathered in
                // the builder would be lost.
                if (unknownFields != null) {
                    this.UnknownFields = unknownFields.Build();
                }
                return this;
            }

            /// <summary>
            /// Forwards to result, so before any change it reports the state of the shared message.
            /// </summary>
            public bool HasPath {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.HasPath; }
            }
            public string Path {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.Path; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { SetPath(value); }
            }
            /// <summary>
            /// Sets the value and its has-flag together, so even "" counts as present.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder SetPath(string value) {
                // Rejects null before PrepareBuilder runs, so a failed call leaves the builder
                // unchanged.
                pb::ThrowHelper.ThrowIfNull(value, StringDecryptor.Decrypt(56870));
                PrepareBuilder();
                result.hasPath = true;
                result.path_ = value;
                return this;
            }
            /// <summary>
            /// Restores the constructor's empty string and clears the flag, so the field is left
            /// out of size and output.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder ClearPath() {
                PrepareBuilder();
                result.hasPath = false;
                result.path_ = "";
                return this;
            }
            
            public bool HasFileSize {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.HasFileSize; }
            }
            [global::System.CLSCompliant(false)]
            public ulong FileSize {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.FileSize; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { SetFileSize(value); }
            }
            /// <summary>
            /// Value types cannot be null, so there is no null check. Any ulong, including 0, is
            /// stored and marked present.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::System.CLSCompliant(false)]
            public Builder SetFileSize(ulong value) {
                PrepareBuilder();
                result.hasFileSize = true;
                result.fileSize_ = value;
                return this;
            }
            /// <summary>
            /// Resets to zero and clears the flag, so zero is no longer written.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder ClearFileSize() {
                PrepareBuilder();
                result.hasFileSize = false;
                result.fileSize_ = 0UL;
                return this;
            }
            
            public bool HasCreatedTimestamp {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.HasCreatedTimestamp; }
            }
            [global::System.CLSCompliant(false)]
            public uint CreatedTimestamp {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.CreatedTimestamp; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { SetCreatedTimestamp(value); }
            }
            /// <summary>
            /// Marking 0 as present still writes it: 1 tag byte plus 1 value byte.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::System.CLSCompliant(false)]
            public Builder SetCreatedTimestamp(uint value) {
                PrepareBuilder();
                result.hasCreatedTimestamp = true;
                result.createdTimestamp_ = value;
                return this;
            }
            /// <summary>
            /// Clearing drops both the value and the flag, unlike setting 0, which keeps the field
            /// on the wire.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder ClearCreatedTimestamp() {
                PrepareBuilder();
                result.hasCreatedTimestamp = false;
                result.createdTimestamp_ = 0;
                return this;
            }
            
            public bool HasModifiedTimestamp {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.HasModifiedTimestamp; }
            }
            [global::System.CLSCompliant(false)]
            public uint ModifiedTimestamp {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.ModifiedTimestamp; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { SetModifiedTimestamp(value); }
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::System.CLSCompliant(false)]
            public Builder SetModifiedTimestamp(uint value) {
                PrepareBuilder();
                result.hasModifiedTimestamp = true;
                result.modifiedTimestamp_ = value;
                return this;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder ClearModifiedTimestamp() {
                PrepareBuilder();
                result.hasModifiedTimestamp = false;
                result.modifiedTimestamp_ = 0;
                return this;
            }
            
            public bool HasWidth {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.HasWidth; }
            }
            [global::System.CLSCompliant(false)]
            public uint Width {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.Width; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { SetWidth(value); }
            }
            /// <summary>
            /// Stored as given. For example, 300 later costs 3 bytes: one tag byte and two varint
            /// bytes.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::System.CLSCompliant(false)]
            public Builder SetWidth(uint value) {
                PrepareBuilder();
                result.hasWidth = true;
                result.width_ = value;
                return this;
            }
            /// <summary>
            /// After this, HasWidth is false and the width takes no space in output.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder ClearWidth() {
                PrepareBuilder();
                result.hasWidth = false;
                result.width_ = 0;
                return this;
            }
            
            public bool HasHeight {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.HasHeight; }
            }
            [global::System.CLSCompliant(false)]
            public uint Height {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.Height; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { SetHeight(value); }
            }
            /// <summary>
            /// Each setter makes result private before writing it, so a shared or already built
            /// message is never changed in place.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::System.CLSCompliant(false)]
            public Builder SetHeight(uint value) {
                PrepareBuilder();
                result.hasHeight = true;
                result.height_ = value;
                return this;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder ClearHeight() {
                PrepareBuilder();
                result.hasHeight = false;
                result.height_ = 0;
                return this;
            }
            
            public bool HasOrientation {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.HasOrientation; }
            }
            [global::System.CLSCompliant(false)]
            public uint Orientation {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.Orientation; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { SetOrientation(value); }
            }
            /// <summary>
            /// No range is enforced, so any uint is accepted.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::System.CLSCompliant(false)]
            public Builder SetOrientation(uint value) {
                PrepareBuilder();
                result.hasOrientation = true;
                result.orientation_ = value;
                return this;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder ClearOrientation() {
                PrepareBuilder();
                result.hasOrientation = false;
                result.orientation_ = 0;
                return this;
            }
            
            public bool HasMediaId {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.HasMediaId; }
            }
            [global::System.CLSCompliant(false)]
            public ulong MediaId {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.MediaId; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { SetMediaId(value); }
            }
            /// <summary>
            /// Large values take more varint bytes, up to ten for a ulong.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::System.CLSCompliant(false)]
            public Builder SetMediaId(ulong value) {
                PrepareBuilder();
                result.hasMediaId = true;
                result.mediaId_ = value;
                return this;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder ClearMediaId() {
                PrepareBuilder();
                result.hasMediaId = false;
                result.mediaId_ = 0UL;
                return this;
            }
            
            public bool HasAlbumId {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.HasAlbumId; }
            }
            [global::System.CLSCompliant(false)]
            public ulong AlbumId {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.AlbumId; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { SetAlbumId(value); }
            }
            /// <summary>
            /// Like the other numeric setters, this writes the field and its flag directly on the
            /// private result.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::System.CLSCompliant(false)]
            public Builder SetAlbumId(ulong value) {
                PrepareBuilder();
                result.hasAlbumId = true;
                result.albumId_ = value;
                return this;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder ClearAlbumId() {
                PrepareBuilder();
                result.hasAlbumId = false;
                result.albumId_ = 0UL;
                return this;
            }
            
            public bool HasMimeType {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.HasMimeType; }
            }
            public string MimeType {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.MimeType; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { SetMimeType(value); }
            }
            /// <summary>
            /// Same null rule as SetPath: null throws before any state changes.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder SetMimeType(string value) {
                pb::ThrowHelper.ThrowIfNull(value, StringDecryptor.Decrypt(56870));
                PrepareBuilder();
                result.hasMimeType = true;
                result.mimeType_ = value;
                return this;
            }
            /// <summary>
            /// Goes back to "" and clears the flag, so the field is left out of output.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder ClearMimeType() {
                PrepareBuilder();
                result.hasMimeType = false;
                result.mimeType_ = "";
                return this;
            }
            
            public bool HasThumbnail {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.HasThumbnail; }
            }
            public pb::ByteString Thumbnail {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.Thumbnail; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { SetThumbnail(value); }
            }
            /// <summary>
            /// Keeps the given ByteString instance. Any length is accepted, and the length adds to
            /// the serialized size.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder SetThumbnail(pb::ByteString value) {
                // Null is rejected before PrepareBuilder, so the builder stays as it was when the
                // check fails.
                pb::ThrowHelper.ThrowIfNull(value, StringDecryptor.Decrypt(56870));
                PrepareBuilder();
                result.hasThumbnail = true;
                result.thumbnail_ = value;
                return this;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder ClearThumbnail() {
                // Restores ByteString.Empty, the same value the constructor uses, so Thumbnail
                // never returns null.
                PrepareBuilder();
                result.hasThumbnail = false;
                result.thumbnail_ = pb::ByteString.Empty;
                return this;
            }
            
            public bool HasGetThumbnailError {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.HasGetThumbnailError; }
            }
            public bool GetThumbnailError {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.GetThumbnailError; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { SetGetThumbnailError(value); }
            }
            /// <summary>
            /// The has-flag lets an explicit false be told apart from never set. Both read false
            /// through the getter.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder SetGetThumbnailError(bool value) {
                PrepareBuilder();
                result.hasGetThumbnailError = true;
                result.getThumbnailError_ = value;
                return this;
            }
            /// <summary>
            /// Clears the flag, so HasGetThumbnailError reports false and nothing is written for
            /// this field.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder ClearGetThumbnailError() {
                PrepareBuilder();
                result.hasGetThumbnailError = false;
                result.getThumbnailError_ = false;
                return this;
            }
            
            public bool HasDuration {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.HasDuration; }
            }
            public double Duration {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return result.Duration; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { SetDuration(value); }
            }
            /// <summary>
            /// Any double is accepted and stored as given. It always costs 9 bytes on output.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder SetDuration(double value) {
                PrepareBuilder();
                result.hasDuration = true;
                result.duration_ = value;
                return this;
            }
            /// <summary>
            /// Resets to 0 and clears the flag, so the field is left out of size and output.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder ClearDuration() {
                PrepareBuilder();
                result.hasDuration = false;
                result.duration_ = 0D;
                return this;
            }
        }
    }
}
