/*
 * Holds a thumbnail-request reply as a Protocol Buffers message: an optional request-type enum
 * plus three repeated lists of image, video and audio-album entries. An instance is read-only once
 * built; changes go through the nested Builder. The Builder shares a frozen message until its
 * first change, then copies it and edits the copy. Bytes come in through the static ParseFrom
 * overloads, which merge into a fresh Builder and call BuildParsed. They go out through WriteTo,
 * which emits fields 1 to 4 in order and then any fields the parser did not recognise.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace ixdezo {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPGetThumbnailResponse : pb::GeneratedMessage<SSPGetThumbnailResponse, SSPGetThumbnailResponse.Builder> {
    /// <summary>
    /// The enum starts at GET_THUMBNAIL_REQUEST but hasType stays false, so Type reads that value
    /// while HasType reports false and WriteTo leaves field 1 out.
    /// </summary>
    private SSPGetThumbnailResponse() {
      type_ = global::ixdezo.SSPRequestType.GET_THUMBNAIL_REQUEST;
      image_ = new pbc::PopsicleList<global::ixdezo.SSPImageFile>();
      video_ = new pbc::PopsicleList<global::ixdezo.SSPVideoFile>();
      audioAlbum_ = new pbc::PopsicleList<global::ixdezo.SSPAudioAlbum>();
    }
    /// <summary>
    /// Shared empty message with frozen lists. Builders start from it, and MergeFrom treats a
    /// reference to it as a no-op.
    /// </summary>
    private static readonly SSPGetThumbnailResponse defaultInstance = new SSPGetThumbnailResponse().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because the parser runs Array.BinarySearch over it. _fieldTags
    /// must stay index-aligned, so renaming or adding a field means re-sorting both arrays
    /// together.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "audioAlbum", "image", "type", "video" };
    /// <summary>
    /// Each tag is field number shifted left 3, OR wire type. "type" is 1&lt;&lt;3|0 = 8 (varint).
    /// "image" is 2&lt;&lt;3|2 = 18, "video" is 26 and "audioAlbum" is 34 (length-delimited).
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 34, 18, 8, 26 };
    public static SSPGetThumbnailResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPGetThumbnailResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPGetThumbnailResponse ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetThumbnailResponse__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPGetThumbnailResponse, SSPGetThumbnailResponse.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetThumbnailResponse__FieldAccessorTable; }
    }

    public const int TypeFieldNumber = 1;
    private bool hasType;
    private global::ixdezo.SSPRequestType type_;
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public const int ImageFieldNumber = 2;
    private pbc::PopsicleList<global::ixdezo.SSPImageFile> image_;
    public scg::IList<global::ixdezo.SSPImageFile> ImageList {
      get { return image_; }
    }
    public int ImageCount {
      get { return image_.Count; }
    }
    public global::ixdezo.SSPImageFile GetImage(int index) {
      return image_[index];
    }
    
    public const int VideoFieldNumber = 3;
    private pbc::PopsicleList<global::ixdezo.SSPVideoFile> video_;
    public scg::IList<global::ixdezo.SSPVideoFile> VideoList {
      get { return video_; }
    }
    public int VideoCount {
      get { return video_.Count; }
    }
    public global::ixdezo.SSPVideoFile GetVideo(int index) {
      return video_[index];
    }
    
    public const int AudioAlbumFieldNumber = 4;
    private pbc::PopsicleList<global::ixdezo.SSPAudioAlbum> audioAlbum_;
    public scg::IList<global::ixdezo.SSPAudioAlbum> AudioAlbumList {
      get { return audioAlbum_; }
    }
    public int AudioAlbumCount {
      get { return audioAlbum_.Count; }
    }
    public global::ixdezo.SSPAudioAlbum GetAudioAlbum(int index) {
      return audioAlbum_[index];
    }

    /// <summary>
    /// Returns true without checking the nested image, video or album messages.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Indexes into the sorted _fieldNames, not by field number: [2] is "type", [1] "image", [3]
    /// "video", [0] "audioAlbum". Empty lists and an unset Type write nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _fieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[2], (int) Type, Type);
      }
      if (image_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], image_);
      }
      if (video_.Count > 0) {
        output.WriteMessageArray(3, field_names[3], video_);
      }
      if (audioAlbum_.Count > 0) {
        output.WriteMessageArray(4, field_names[0], audioAlbum_);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet. Once set, later reads return the stored value
    /// without walking the lists again.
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
    /// Sums each present field's tagged size plus the unknown fields. For example, only Type set
    /// gives 1 tag byte plus the enum's varint length.
    /// </summary>
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      foreach (global::ixdezo.SSPImageFile element in ImageList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::ixdezo.SSPVideoFile element in VideoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      foreach (global::ixdezo.SSPAudioAlbum element in AudioAlbumList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges into a new Builder, then calls BuildParsed. Malformed input
    /// surfaces as whatever the merge or BuildParsed throws, and no partial message is returned.
    /// </summary>
    public static SSPGetThumbnailResponse ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPGetThumbnailResponse ParseFrom(pb::ByteString data,
        pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPGetThumbnailResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPGetThumbnailResponse ParseFrom(byte[] data,
        pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPGetThumbnailResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPGetThumbnailResponse ParseFrom(global::System.IO.Stream input,
        pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a length prefix before the message bytes, so several messages can be read one after
    /// another from the same stream.
    /// </summary>
    public static SSPGetThumbnailResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SSPGetThumbnailResponse ParseDelimitedFrom(global::System.IO.Stream input,
        pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPGetThumbnailResponse ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPGetThumbnailResponse ParseFrom(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the three lists so they reject further changes. Called for the default instance and
    /// whenever a Builder hands out its result.
    /// </summary>
    private SSPGetThumbnailResponse MakeReadOnly() {
      image_.MakeReadOnly();
      video_.MakeReadOnly();
      audioAlbum_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this message until its first change, so the call itself copies
    /// nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPGetThumbnailResponse prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Reading the protocol's file Descriptor triggers that class's static initialization before
    /// this type's Descriptor or accessor table is used. The comparison result is discarded.
    /// </summary>
    static SSPGetThumbnailResponse() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
    
    /// <summary>
    /// Copy-on-write builder. result may be a frozen message shared with callers, and
    /// resultIsReadOnly records that. Every mutator calls PrepareBuilder first, so a shared message
    /// is never modified in place.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPGetThumbnailResponse, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(SSPGetThumbnailResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPGetThumbnailResponse result;
      
      /// <summary>
      /// On the first change after construction, Clear or BuildPartial, this allocates an empty
      /// message and merges the frozen one into it. Example: CreateBuilder(m).AddImage(x) copies
      /// m's lists into a new message, then appends x, and m keeps its old contents.
      /// </summary>
      private SSPGetThumbnailResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPGetThumbnailResponse original = result;
          result = new SSPGetThumbnailResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPGetThumbnailResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default instance instead of clearing lists, so no allocation
      /// happens until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A frozen result can be shared by both builders. A mutable one is copied through MergeFrom
      /// so the two builders do not edit the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPGetThumbnailResponse.Descriptor; }
      }
      
      public override SSPGetThumbnailResponse DefaultInstanceForType {
        get { return global::ixdezo.SSPGetThumbnailResponse.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out the current message and marks it read-only. Further changes on this builder then
      /// copy it first, so the returned message stays unchanged.
      /// </summary>
      public override SSPGetThumbnailResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of another type fall through to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPGetThumbnailResponse) {
          return MergeFrom((SSPGetThumbnailResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Type is overwritten only when set on other. Lists are appended rather than replaced:
      /// merging two messages with 2 and 3 images leaves 5.
      /// </summary>
      public override Builder MergeFrom(SSPGetThumbnailResponse other) {
        if (other == global::ixdezo.SSPGetThumbnailResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.image_.Count != 0) {
          result.image_.Add(other.image_);
        }
        if (other.video_.Count != 0) {
          result.video_.Add(other.video_);
        }
        if (other.audioAlbum_.Count != 0) {
          result.audioAlbum_.Add(other.audioAlbum_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      /// <summary>
      /// Parses with an empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag arrives. The end-group case returns
      /// early so an enclosing parser can continue after this message. Unrecognised fields are
      /// collected into a builder started from the existing UnknownFields, created only when first
      /// needed, and stored back on every return path.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Some inputs identify a field by name with tag 0. The name is mapped to its numeric tag
          // through the sorted arrays. An unknown name is kept as an unknown field instead of
          // failing.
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
          switch (tag) {
            // A zero tag with no name cannot be resolved, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
            // An enum number with no matching SSPRequestType member comes back in unknown. It is
            // kept as varint field 1 among the unknown fields, so it survives re-serialization,
            // while HasType keeps its previous value.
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
            // Each occurrence of tags 18, 26 or 34 appends to the matching list. The
            // DefaultInstance argument serves as the prototype for parsing each element.
            case 18: {
              input.ReadMessageArray(tag, field_name, result.image_, global::ixdezo.SSPImageFile.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.video_, global::ixdezo.SSPVideoFile.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              input.ReadMessageArray(tag, field_name, result.audioAlbum_, global::ixdezo.SSPAudioAlbum.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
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
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      /// <summary>
      /// Restores the same default the message constructor uses and marks the field absent.
      /// </summary>
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.GET_THUMBNAIL_REQUEST;
        return this;
      }
      
      /// <summary>
      /// The getter calls PrepareBuilder, so even reading through this list copies a shared
      /// message. It returns the live list, and changes to it are changes to this builder.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPImageFile> ImageList {
        get { return PrepareBuilder().image_; }
      }
      /// <summary>
      /// Counts and indexed reads go to result directly and never trigger a copy.
      /// </summary>
      public int ImageCount {
        get { return result.ImageCount; }
      }
      public global::ixdezo.SSPImageFile GetImage(int index) {
        return result.GetImage(index);
      }
      /// <summary>
      /// The null check runs before PrepareBuilder, so a rejected value leaves a shared message
      /// uncopied. An index outside the list fails in the list's indexer.
      /// </summary>
      public Builder SetImage(int index, global::ixdezo.SSPImageFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.image_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the element at call time. Later changes to builderForValue do not reach this list.
      /// </summary>
      public Builder SetImage(int index, global::ixdezo.SSPImageFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.image_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddImage(global::ixdezo.SSPImageFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.image_.Add(value);
        return this;
      }
      public Builder AddImage(global::ixdezo.SSPImageFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.image_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the whole sequence after the existing entries. Use ClearImage first to replace the
      /// list instead.
      /// </summary>
      public Builder AddRangeImage(scg::IEnumerable<global::ixdezo.SSPImageFile> values) {
        PrepareBuilder();
        result.image_.Add(values);
        return this;
      }
      public Builder ClearImage() {
        PrepareBuilder();
        result.image_.Clear();
        return this;
      }
      
      /// <summary>
      /// Same copy-on-read behaviour as ImageList.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPVideoFile> VideoList {
        get { return PrepareBuilder().video_; }
      }
      public int VideoCount {
        get { return result.VideoCount; }
      }
      public global::ixdezo.SSPVideoFile GetVideo(int index) {
        return result.GetVideo(index);
      }
      /// <summary>
      /// As with images, null is rejected before any copy is made.
      /// </summary>
      public Builder SetVideo(int index, global::ixdezo.SSPVideoFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.video_[index] = value;
        return this;
      }
      /// <summary>
      /// Snapshot of builderForValue as of this call.
      /// </summary>
      public Builder SetVideo(int index, global::ixdezo.SSPVideoFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.video_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddVideo(global::ixdezo.SSPVideoFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.video_.Add(value);
        return this;
      }
      public Builder AddVideo(global::ixdezo.SSPVideoFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.video_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends after existing entries.
      /// </summary>
      public Builder AddRangeVideo(scg::IEnumerable<global::ixdezo.SSPVideoFile> values) {
        PrepareBuilder();
        result.video_.Add(values);
        return this;
      }
      public Builder ClearVideo() {
        PrepareBuilder();
        result.video_.Clear();
        return this;
      }
      
      /// <summary>
      /// Same copy-on-read behaviour as ImageList.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPAudioAlbum> AudioAlbumList {
        get { return PrepareBuilder().audioAlbum_; }
      }
      public int AudioAlbumCount {
        get { return result.AudioAlbumCount; }
      }
      public global::ixdezo.SSPAudioAlbum GetAudioAlbum(int index) {
        return result.GetAudioAlbum(index);
      }
      /// <summary>
      /// Null is rejected before any copy. An out-of-range index fails in the list's indexer.
      /// </summary>
      public Builder SetAudioAlbum(int index, global::ixdezo.SSPAudioAlbum value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.audioAlbum_[index] = value;
        return this;
      }
      public Builder SetAudioAlbum(int index, global::ixdezo.SSPAudioAlbum.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.audioAlbum_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAudioAlbum(global::ixdezo.SSPAudioAlbum value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.audioAlbum_.Add(value);
        return this;
      }
      /// <summary>
      /// Snapshot of builderForValue as of this call.
      /// </summary>
      public Builder AddAudioAlbum(global::ixdezo.SSPAudioAlbum.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.audioAlbum_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends after existing entries.
      /// </summary>
      public Builder AddRangeAudioAlbum(scg::IEnumerable<global::ixdezo.SSPAudioAlbum> values) {
        PrepareBuilder();
        result.audioAlbum_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the album list. Type and the other lists are kept.
      /// </summary>
      public Builder ClearAudioAlbum() {
        PrepareBuilder();
        result.audioAlbum_.Clear();
        return this;
      }
    }
  }
  
  #endregion

}
