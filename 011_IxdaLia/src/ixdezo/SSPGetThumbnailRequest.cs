/*
 * Holds a thumbnail request made of an optional request-type enum and three repeated lists of
 * image files, video files and audio albums, and converts it to and from the protocol buffer wire
 * format. Every parse runs through a Builder: the static ParseFrom overloads create one, merge the
 * input into it and call BuildParsed to get a frozen message. The Builder is copy-on-write: it
 * shares a frozen message until the first change, then copies it through PrepareBuilder.
 * Serialization computes and caches the byte size before writing. The static name and tag tables
 * must stay sorted by name and aligned with each other, because both reading and writing depend on
 * them.
 */
using System ;
using System.Collections ;
using System.Collections.Generic ;
using System.IO ;
using Google.ProtocolBuffers ;
using Google.ProtocolBuffers.Collections ;
using Google.ProtocolBuffers.Descriptors ;
using Google.ProtocolBuffers.FieldAccess ;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  
  #region Messages
  /// <summary>
  /// Treated as immutable once MakeReadOnly has run; changes go through the nested Builder, which
  /// mutates only its own private instance.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPGetThumbnailRequest : GeneratedMessage<SSPGetThumbnailRequest, SSPGetThumbnailRequest.Builder> {
    private SSPGetThumbnailRequest() { }
    /// <summary>
    /// The shared empty message; its lists are frozen at creation, so builders can start from it by
    /// reference and copy it only when they change something.
    /// </summary>
    private static readonly SSPGetThumbnailRequest defaultInstance = new SSPGetThumbnailRequest().MakeReadOnly();
    public static SSPGetThumbnailRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPGetThumbnailRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPGetThumbnailRequest ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetThumbnailRequest__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPGetThumbnailRequest, SSPGetThumbnailRequest.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetThumbnailRequest__FieldAccessorTable; }
    }
    
    /// <summary>
    /// The wire tag for this field is (1 &lt;&lt; 3) | 0 = 8, a varint, which matches case 8 in the
    /// parser and the entry in the tag table.
    /// </summary>
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// Type returns this default when hasType is false, and ClearType resets to the same value, so
    /// only HasType tells whether the field was actually set.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_THUMBNAIL_REQUEST;
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public const int ImageFieldNumber = 2;
    /// <summary>
    /// Field 2 is length-delimited, so its tag is (2 &lt;&lt; 3) | 2 = 18; fields 3 and 4 give 26
    /// and 34 the same way.
    /// </summary>
    private PopsicleList<global::ixdezo.SSPImageFile> image_ = new PopsicleList<global::ixdezo.SSPImageFile>();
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
    private PopsicleList<global::ixdezo.SSPVideoFile> video_ = new PopsicleList<global::ixdezo.SSPVideoFile>();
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
    private PopsicleList<global::ixdezo.SSPAudioAlbum> audioAlbum_ = new PopsicleList<global::ixdezo.SSPAudioAlbum>();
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
    /// No field is checked, so any instance counts as complete, even one with nothing set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before any bytes are written; the returned value itself is
      // not used here.
      CalcSerializedSize();
      // Indexes into the alphabetically sorted name table, where 0 is audio_album, 1 image, 2 type
      // and 3 video, so each field's index differs from its field number.
      string[] field_names = _ixdezoSSPGetThumbnailRequestFieldNames;
      // An unset type is left out of the output entirely, even though Type still returns its
      // default.
      if (hasType) {
        output.WriteEnum(1, field_names[2], (int) Type, Type);
      }
      // An empty list produces no output; each element is written as its own tagged,
      // length-prefixed entry.
      if (image_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], image_);
      }
      if (video_.Count > 0) {
        output.WriteMessageArray(3, field_names[3], video_);
      }
      if (audioAlbum_.Count > 0) {
        output.WriteMessageArray(4, field_names[0], audioAlbum_);
      }
      // Fields read earlier that this class does not recognise are written back after the known
      // ones, so they survive a round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet; any other value is returned as is, so the cache
    /// is correct only while the contents stay unchanged.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds the tagged size of the type when it is set, then of every list element, then of the
    /// unknown fields. For example, a set type whose value fits in one varint byte plus one image
    /// whose own encoding is 5 bytes gives 2 + (1 + 1 + 5) = 9 before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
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
    /// Each overload builds a fresh Builder, merges the whole input and freezes the result with
    /// BuildParsed. The delimited variants first read a length prefix, so several messages can
    /// follow one another in one stream.
    /// </summary>
    public static SSPGetThumbnailRequest ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static SSPGetThumbnailRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SSPGetThumbnailRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static SSPGetThumbnailRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SSPGetThumbnailRequest ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static SSPGetThumbnailRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPGetThumbnailRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPGetThumbnailRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPGetThumbnailRequest ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static SSPGetThumbnailRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the three lists in place and returns the same instance, so it must be called only
    /// once no builder will change those lists again.
    /// </summary>
    private SSPGetThumbnailRequest MakeReadOnly() {
      image_.MakeReadOnly();
      video_.MakeReadOnly();
      audioAlbum_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPGetThumbnailRequest prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Holds a single message. While resultIsReadOnly is true, result may be shared with
    /// DefaultInstance, a prototype or a message already returned by BuildPartial, and it must not
    /// be modified.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : GeneratedBuilder<SSPGetThumbnailRequest, Builder> {
      private bool resultIsReadOnly;
      private SSPGetThumbnailRequest result;
      
      protected override SSPGetThumbnailRequest.Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts from the shared empty message, marked read-only so the first change copies it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message instead of copying it; the copy waits until PrepareBuilder runs.
      /// </summary>
      internal Builder(SSPGetThumbnailRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step that every mutator calls. On the first change it swaps in a new private
      /// message and merges the shared one into it; later calls return the private one unchanged.
      /// </summary>
      private SSPGetThumbnailRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPGetThumbnailRequest original = result;
          result = new SSPGetThumbnailRequest();
          // Must be cleared before the MergeFrom below, because MergeFrom calls PrepareBuilder
          // itself and would otherwise start the copy again.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPGetThumbnailRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        // Returns to the shared empty message instead of emptying the lists in place, so messages
        // already built stay untouched.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders. A private result is copied by merging
      /// it into a new builder, so later edits to either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPGetThumbnailRequest.Descriptor; }
      }
      
      public override SSPGetThumbnailRequest DefaultInstanceForType {
        get { return global::ixdezo.SSPGetThumbnailRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the private result and marks it shared, so the next change on this builder copies
      /// it instead of altering the returned message. Calling this twice with no change in between
      /// returns the same instance.
      /// </summary>
      public override SSPGetThumbnailRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPGetThumbnailRequest) {
          return MergeFrom((SSPGetThumbnailRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPGetThumbnailRequest other) {
        // Merging the shared empty message changes nothing, so this returns before forcing a copy.
        if (other == global::ixdezo.SSPGetThumbnailRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          // A set type in other overwrites the current one; an unset type leaves the current value
          // alone.
          Type = other.Type;
        }
        // Lists are appended to, not replaced: merging a message with two images into one that has
        // one image leaves three.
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
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags go into result;
      /// everything else goes into an unknown-field builder that is created lazily from the current
      /// unknown fields and stored back only if it was used.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is from a reader that reports fields by name. The
          // name is looked up in the sorted name table and replaced by the tag at the same index;
          // a name not in the table is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            // The ordinal binary search works only because the names are in ordinal order; any new
            // name must be inserted in its sorted place, with its tag at the same index.
            int field_ordinal = global::System.Array.BinarySearch(_ixdezoSSPGetThumbnailRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _ixdezoSSPGetThumbnailRequestFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag still left after the name lookup is not valid in the wire format.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, so pending
              // unknown fields are stored before the early return.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum writes straight into result.type_ and returns true for a defined value;
              // for an undefined number it returns false and puts the raw int in unknown.
              if(input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Keeps the raw number as a varint under field 1, so an enum value this code does
                // not know is written back unchanged instead of lost; hasType stays false.
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              // Appends each parsed image to the list, using the default instance as the template
              // for each element.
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
      
      
      #region Properties
      public bool HasType {
        get { return result.hasType; }
      }
      public global::ixdezo.SSPRequestType Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      /// <summary>
      /// Marks the field present even when value equals the default, so it is written on output.
      /// </summary>
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.GET_THUMBNAIL_REQUEST;
        return this;
      }
      
      /// <summary>
      /// Forces a copy and then returns the private mutable list, so changes made through it go
      /// straight into the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPImageFile> ImageList {
        get { return PrepareBuilder().image_; }
      }
      /// <summary>
      /// Reads from result without calling PrepareBuilder, so counting and getting never trigger a
      /// copy.
      /// </summary>
      public int ImageCount {
        get { return result.ImageCount; }
      }
      public global::ixdezo.SSPImageFile GetImage(int index) {
        return result.GetImage(index);
      }
      /// <summary>
      /// Rejects null values; index must name an existing element, because this replaces an entry
      /// rather than inserting one.
      /// </summary>
      public Builder SetImage(int index, global::ixdezo.SSPImageFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.image_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores the message built from builderForValue at the moment of this call.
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
      /// Appends every element of values in order after the existing images.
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
      /// Works like the image list: getting the list forces a copy, while count and get read
      /// without one.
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
      public Builder SetVideo(int index, global::ixdezo.SSPVideoFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.video_[index] = value;
        return this;
      }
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
      
      public pbc::IPopsicleList<global::ixdezo.SSPAudioAlbum> AudioAlbumList {
        get { return PrepareBuilder().audioAlbum_; }
      }
      public int AudioAlbumCount {
        get { return result.AudioAlbumCount; }
      }
      public global::ixdezo.SSPAudioAlbum GetAudioAlbum(int index) {
        return result.GetAudioAlbum(index);
      }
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
      public Builder AddAudioAlbum(global::ixdezo.SSPAudioAlbum.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.audioAlbum_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeAudioAlbum(scg::IEnumerable<global::ixdezo.SSPAudioAlbum> values) {
        PrepareBuilder();
        result.audioAlbum_.Add(values);
        return this;
      }
      public Builder ClearAudioAlbum() {
        PrepareBuilder();
        result.audioAlbum_.Clear();
        return this;
      }
      #endregion
      
    }
    /// <summary>
    /// Reading IxdeZoProtocol.Descriptor makes that class initialize before any member of this
    /// class is used; the result of the comparison is ignored.
    /// </summary>
    static SSPGetThumbnailRequest() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
    #region Extensions
    #endregion
    
    #region Static variables
    /// <summary>
    /// Kept in ordinal order for the binary search in MergeFrom; WriteTo picks entries from it by
    /// fixed index.
    /// </summary>
    internal static readonly string[] _ixdezoSSPGetThumbnailRequestFieldNames = new string[] { "audio_album", "image", "type", "video" };
    /// <summary>
    /// Runs parallel to the name table, with each tag at the same index as its field's name, so
    /// type maps to 8 and audio_album to 34.
    /// </summary>
    internal static readonly uint[] _ixdezoSSPGetThumbnailRequestFieldTags = new uint[] { 34, 18, 8, 26 };
    #endregion
    
  }
  
  #endregion
  
}
