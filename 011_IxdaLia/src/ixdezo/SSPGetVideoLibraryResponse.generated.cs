/*
 * Defines a protocol buffer message with an optional request-type enum (field 1) and two repeated
 * lists, videos (field 2) and albums (field 3), plus its Builder. Readers go through the static
 * ParseFrom overloads, which create a Builder, merge bytes or a stream into it and call
 * BuildParsed. Writers use WriteTo, which relies on SerializedSize, computed once and then
 * memoized. The Builder shares a read-only message until its first change, when PrepareBuilder
 * copies it into a fresh mutable one; BuildPartial freezes the lists and hands that instance out.
 * Fields the parser does not recognise are kept in UnknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SSPGetVideoLibraryResponse : pb::GeneratedMessage<SSPGetVideoLibraryResponse, SSPGetVideoLibraryResponse.Builder> {
    /// <summary>
    /// Shared empty message, frozen at type initialization; new builders start from it, and
    /// MergeFrom(other) skips it by reference.
    /// </summary>
    private static readonly SSPGetVideoLibraryResponse defaultInstance = new SSPGetVideoLibraryResponse().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal order ("album" &lt; "type" &lt; "video") because MergeFrom
    /// binary-searches them; _fieldTags is parallel, so "album" maps to 26, "type" to 8 and "video"
    /// to 18.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "album", "type", "video" };
    /// <summary>
    /// Each tag is the field number shifted left three bits OR the wire type: type is 1&lt;&lt;3|0
    /// = 8 (varint), video is 2&lt;&lt;3|2 = 18 and album 3&lt;&lt;3|2 = 26 (length-delimited).
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 26, 8, 18 };

    #region Constructors
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharp", "CA1801:ReviewUnusedParameters", MessageId = "extensionRegistry", Justification="Reserved for optimization")]
    private SSPGetVideoLibraryResponse() {
      // An unset type reads as GET_VIDEO_LIB_REQUEST, while HasType stays false, so the value is
      // not written.
      type_ = global::ixdezo.SSPRequestType.GET_VIDEO_LIB_REQUEST;
    }

    public static SSPGetVideoLibraryResponse DefaultInstance {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return defaultInstance; }
    }

    public override SSPGetVideoLibraryResponse DefaultInstanceForType {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return DefaultInstance; }
    }

    protected override SSPGetVideoLibraryResponse ThisMessage {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetVideoLibraryResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SSPGetVideoLibraryResponse, SSPGetVideoLibraryResponse.Builder> InternalFieldAccessors {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetVideoLibraryResponse__FieldAccessorTable; }
    }
    #endregion
    
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Separates an explicitly set type from the default; WriteTo and CalculateSize include field 1
    /// only when this is true.
    /// </summary>
    private bool hasType;
    private global::ixdezo.SSPRequestType type_;
    public bool HasType {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return type_; }
    }
    
    public const int VideoFieldNumber = 2;
    /// <summary>
    /// Mutable while a builder fills it, then frozen by MakeReadOnly once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::ixdezo.SSPVideoFile> video_ = new pbc::PopsicleList<global::ixdezo.SSPVideoFile>();
    public scg::IList<global::ixdezo.SSPVideoFile> VideoList {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return video_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int VideoCount {
      get { return video_.Count; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::ixdezo.SSPVideoFile GetVideo(int index) {
      return video_[index];
    }
    
    public const int AlbumFieldNumber = 3;
    private pbc::PopsicleList<global::ixdezo.SSPVideoAlbum> album_ = new pbc::PopsicleList<global::ixdezo.SSPVideoAlbum>();
    public scg::IList<global::ixdezo.SSPVideoAlbum> AlbumList {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return album_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int AlbumCount {
      get { return album_.Count; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::ixdezo.SSPVideoAlbum GetAlbum(int index) {
      return album_[index];
    }
    
    public override bool IsInitialized {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get {
        // The message has no required fields to check, so it reports true whatever it contains.
        return true;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize first fills memoizedSerializedSize before any bytes are written.
      int size = SerializedSize;
      string[] field_names = _fieldNames;
      // Fields go out in field-number order; field_names follows the alphabetical table, so index
      // 1 is "type", 2 is "video" and 0 is "album".
      if (hasType) {
        output.WriteEnum(1, field_names[1], (int) Type, Type);
      }
      // An empty repeated list writes nothing at all, not even its tag.
      if (video_.Count > 0) {
        output.WriteMessageArray(2, field_names[2], video_);
      }
      if (album_.Count > 0) {
        output.WriteMessageArray(3, field_names[0], album_);
      }
      // Unknown fields kept from parsing are appended after the known ones, so a parse-and-write
      // round trip keeps them.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed; any real size is zero or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalculateSize();
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        // Counts tag plus varint: an enum value below 128 on field 1 costs 2 bytes, one for tag 8
        // and one for the value.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      foreach (global::ixdezo.SSPVideoFile element in VideoList) {
        // Each element adds its own tag, a length prefix and its body, so ten videos add ten
        // separate entries.
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::ixdezo.SSPVideoAlbum element in AlbumList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      size += UnknownFields.SerializedSize;
      // Cached, so later SerializedSize reads skip the walk over both lists.
      memoizedSerializedSize = size;
      return size;
    }
    #region Static methods

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPGetVideoLibraryResponse ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload takes the same path: a fresh Builder, a merge of the input, then
      // BuildParsed to produce the message.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPGetVideoLibraryResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPGetVideoLibraryResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPGetVideoLibraryResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPGetVideoLibraryResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPGetVideoLibraryResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPGetVideoLibraryResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form expects a length prefix before the message bytes, so several messages
      // can sit back to back on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPGetVideoLibraryResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPGetVideoLibraryResponse ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static SSPGetVideoLibraryResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists and returns this, so it chains from the defaultInstance initializer and
    /// from BuildPartial.
    /// </summary>
    private SSPGetVideoLibraryResponse MakeReadOnly() {
      video_.MakeReadOnly();
      album_.MakeReadOnly();
      return this;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static Builder CreateBuilder(SSPGetVideoLibraryResponse prototype) {
      return new Builder(prototype);
    }
    
    static SSPGetVideoLibraryResponse() {
      // Touching IxdeZoProtocol.Descriptor runs that class's static initialization, which supplies
      // the descriptor and accessor table used by Descriptor and InternalFieldAccessors; the
      // comparison result is discarded.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SSPGetVideoLibraryResponse, Builder> {
      protected override Builder ThisBuilder {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get { return this; }
      }
      /// <summary>
      /// True while result is shared (the default instance, a prototype or an already built
      /// message) and must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPGetVideoLibraryResponse result;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder() {
        // A new builder shares the default instance; nothing is allocated until the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal Builder(SSPGetVideoLibraryResponse cloneFrom) {
        // The prototype is shared, not copied, until the first change.
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private SSPGetVideoLibraryResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPGetVideoLibraryResponse original = result;
          result = new SSPGetVideoLibraryResponse();
          // The flag is cleared before MergeFrom(original) because MergeFrom calls PrepareBuilder
          // again; with the flag still true that call would copy again and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// The base class reaches the message through this property, so any base-class edit also
      /// triggers the copy.
      /// </summary>
      protected override SSPGetVideoLibraryResponse MessageBeingBuilt {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get { return PrepareBuilder(); }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder Clear() {
        // Clearing re-points at the shared default instead of emptying the lists in place, so a
        // message already built from this builder is left untouched.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder Clone() {
        // A read-only result can be shared by both builders; a mutable one is merged into a fresh
        // builder so the two never share lists.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get { return global::ixdezo.SSPGetVideoLibraryResponse.Descriptor; }
      }
      
      public override SSPGetVideoLibraryResponse DefaultInstanceForType {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get { return global::ixdezo.SSPGetVideoLibraryResponse.DefaultInstance; }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override SSPGetVideoLibraryResponse BuildPartial() {
        if (resultIsReadOnly) {
          // Building again without changes returns the same instance.
          return result;
        }
        // After handing the message out, the builder marks it read-only so the next edit copies
        // instead of changing the returned message.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPGetVideoLibraryResponse) {
          return MergeFrom((SSPGetVideoLibraryResponse) other);
        } else {
          // Other message types go through the base class's general merge.
          base.MergeFrom(other);
          return this;
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(SSPGetVideoLibraryResponse other) {
        // Merging the empty default changes nothing, and returning early avoids copying a shared
        // result.
        if (other == global::ixdezo.SSPGetVideoLibraryResponse.DefaultInstance) return this;
        PrepareBuilder();
        // The type is overwritten only when set in other, while the repeated lists are appended:
        // merging 2 videos into a builder holding 3 leaves 5.
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.video_.Count != 0) {
          result.video_.Add(other.video_);
        }
        if (other.album_.Count != 0) {
          result.album_.Add(other.album_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Parses with an empty extension registry.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Copies first, so parsed values land in a mutable message.
        PrepareBuilder();
        // Created lazily when the first unrecognised field appears; it starts from the current
        // UnknownFields, so earlier unknown fields are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input; field_name is filled by inputs that carry
        // names instead of numeric tags.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // A named field is mapped to its numeric tag through the sorted table; a name not in
            // the table is stored as an unknown field and the loop moves on.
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
            case 0: {
              // Tag 0 without a name is never a valid field (field number 0 is reserved), so
              // parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is parsed as a group inside an outer
              // one; unknown fields are saved here because the normal exit below is skipped.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept in the unknown field set rather than dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum stores only a recognised value; an unrecognised number comes back in
              // unknown and is kept as varint field 1, so it is written back out while HasType
              // stays false.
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
              // Every occurrence of tag 18 appends one parsed SSPVideoFile, so repeated entries
              // build up in stream order.
              input.ReadMessageArray(tag, field_name, result.video_, global::ixdezo.SSPVideoFile.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              // Album entries under tag 26 are appended the same way as videos.
              input.ReadMessageArray(tag, field_name, result.album_, global::ixdezo.SSPVideoAlbum.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          // Commits the collected unknown fields once the input is used up.
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasType {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get { return result.hasType; }
      }
      public global::ixdezo.SSPRequestType Type {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get { return result.Type; }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        set { SetType(value); }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        // Copies a shared result before setting the field.
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        // Clearing restores the same default the constructor sets.
        result.type_ = global::ixdezo.SSPRequestType.GET_VIDEO_LIB_REQUEST;
        return this;
      }
      
      public pbc::IPopsicleList<global::ixdezo.SSPVideoFile> VideoList {
        // Prepares first because the caller may change the returned list directly.
        get { return PrepareBuilder().video_; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int VideoCount {
        // Counting only reads result, so no copy is made.
        get { return result.VideoCount; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::ixdezo.SSPVideoFile GetVideo(int index) {
        return result.GetVideo(index);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder SetVideo(int index, global::ixdezo.SSPVideoFile value) {
        // A null argument throws before PrepareBuilder, so the builder is not copied on that
        // failure.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.video_[index] = value;
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder SetVideo(int index, global::ixdezo.SSPVideoFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Stores the message that builderForValue.Build() returns at this moment.
        result.video_[index] = builderForValue.Build();
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder AddVideo(global::ixdezo.SSPVideoFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.video_.Add(value);
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder AddVideo(global::ixdezo.SSPVideoFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.video_.Add(builderForValue.Build());
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder AddRangeVideo(scg::IEnumerable<global::ixdezo.SSPVideoFile> values) {
        PrepareBuilder();
        // Adds every element of values through the list's range Add.
        result.video_.Add(values);
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder ClearVideo() {
        PrepareBuilder();
        // Empties only the video list; type and albums are kept.
        result.video_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::ixdezo.SSPVideoAlbum> AlbumList {
        get { return PrepareBuilder().album_; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int AlbumCount {
        get { return result.AlbumCount; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::ixdezo.SSPVideoAlbum GetAlbum(int index) {
        return result.GetAlbum(index);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder SetAlbum(int index, global::ixdezo.SSPVideoAlbum value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Same copy-then-replace step as SetVideo, applied to the album list.
        result.album_[index] = value;
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder SetAlbum(int index, global::ixdezo.SSPVideoAlbum.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.album_[index] = builderForValue.Build();
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder AddAlbum(global::ixdezo.SSPVideoAlbum value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.album_.Add(value);
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder AddAlbum(global::ixdezo.SSPVideoAlbum.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.album_.Add(builderForValue.Build());
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder AddRangeAlbum(scg::IEnumerable<global::ixdezo.SSPVideoAlbum> values) {
        PrepareBuilder();
        // Adds every album in values after preparing the builder.
        result.album_.Add(values);
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder ClearAlbum() {
        PrepareBuilder();
        // Empties only the album list; type and videos are kept.
        result.album_.Clear();
        return this;
      }
    }
    #endregion
    
  }
  
  #endregion
  
}

#endregion Designer generated code
