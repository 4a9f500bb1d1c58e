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
  public sealed class SSPGetAudioLibraryResponse : pb::GeneratedMessage<SSPGetAudioLibraryResponse, SSPGetAudioLibraryResponse.Builder> {
    private SSPGetAudioLibraryResponse() { }
    private static readonly SSPGetAudioLibraryResponse defaultInstance = new SSPGetAudioLibraryResponse().MakeReadOnly();
    /// <summary>
    /// Must stay sorted by ordinal comparison for the Array.BinarySearch in MergeFrom. As a result,
    /// field_names[2] is "type", [1] is "audio" and [0] is "album", which is how WriteTo indexes
    /// them.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "album", "audio", "type" };
    /// <summary>
    /// Runs parallel to _fieldNames: 26 = 3&lt;&lt;3 | 2 for album, 18 = 2&lt;&lt;3 | 2 for audio,
    /// and 8 = 1&lt;&lt;3 | 0 for type, where 2 is length-delimited and 0 is varint.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 26, 18, 8 };
    public static SSPGetAudioLibraryResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPGetAudioLibraryResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPGetAudioLibraryResponse ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetAudioLibraryResponse__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPGetAudioLibraryResponse, SSPGetAudioLibraryResponse.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetAudioLibraryResponse__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// The value Type reports while HasType is false. ClearType restores it.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_AUDIO_LIB_REQUEST;
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public const int AudioFieldNumber = 2;
    private pbc::PopsicleList<global::ixdezo.SSPAudioFile> audio_ = new pbc::PopsicleList<global::ixdezo.SSPAudioFile>();
    public scg::IList<global::ixdezo.SSPAudioFile> AudioList {
      get { return audio_; }
    }
    public int AudioCount {
      get { return audio_.Count; }
    }
    public global::ixdezo.SSPAudioFile GetAudio(int index) {
      return audio_[index];
    }
    
    public const int AlbumFieldNumber = 3;
    private pbc::PopsicleList<global::ixdezo.SSPAudioAlbum> album_ = new pbc::PopsicleList<global::ixdezo.SSPAudioAlbum>();
    public scg::IList<global::ixdezo.SSPAudioAlbum> AlbumList {
      get { return album_; }
    }
    public int AlbumCount {
      get { return album_.Count; }
    }
    public global::ixdezo.SSPAudioAlbum GetAlbum(int index) {
      return album_[index];
    }
    
    public override bool IsInitialized {
      get {
        // No field is checked, so an instance with no type and empty lists still counts as
        // initialized.
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalculateSize();
      string[] field_names = _fieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[2], (int) Type, Type);
      }
      // An empty list writes nothing, so on the wire an empty list and an absent one look the
      // same.
      if (audio_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], audio_);
      }
      if (album_.Count > 0) {
        output.WriteMessageArray(3, field_names[0], album_);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed. Because the message is read-only once built, the first count
    /// stays valid.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalculateSize();
      }
    }
    
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      // Each element costs a tag byte, a length prefix and its own body; two audio entries of 10
      // bytes each add 24.
      foreach (global::ixdezo.SSPAudioFile element in AudioList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::ixdezo.SSPAudioAlbum element in AlbumList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPGetAudioLibraryResponse ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPGetAudioLibraryResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPGetAudioLibraryResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPGetAudioLibraryResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPGetAudioLibraryResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPGetAudioLibraryResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPGetAudioLibraryResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPGetAudioLibraryResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPGetAudioLibraryResponse ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPGetAudioLibraryResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private SSPGetAudioLibraryResponse MakeReadOnly() {
      // Freezing both lists makes AudioList and AlbumList of a built message reject changes. A
      // builder copies the message into a new instance before editing it.
      audio_.MakeReadOnly();
      album_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPGetAudioLibraryResponse prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPGetAudioLibraryResponse, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPGetAudioLibraryResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPGetAudioLibraryResponse result;
      
      private SSPGetAudioLibraryResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPGetAudioLibraryResponse original = result;
          result = new SSPGetAudioLibraryResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPGetAudioLibraryResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        // A read-only result can be shared by both builders. One still being edited is copied so
        // the two do not affect each other.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPGetAudioLibraryResponse.Descriptor; }
      }
      
      public override SSPGetAudioLibraryResponse DefaultInstanceForType {
        get { return global::ixdezo.SSPGetAudioLibraryResponse.DefaultInstance; }
      }
      
      public override SSPGetAudioLibraryResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Later changes through this builder copy first, so the returned message and its frozen
        // lists stay as they are.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPGetAudioLibraryResponse) {
          return MergeFrom((SSPGetAudioLibraryResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPGetAudioLibraryResponse other) {
        // The shared default adds nothing, so this returns before PrepareBuilder would make a
        // copy.
        if (other == global::ixdezo.SSPGetAudioLibraryResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.audio_.Count != 0) {
          // Lists are appended, not replaced: merging a response with 2 audio entries into one
          // with 3 gives 5. Type, by contrast, is overwritten when the other has it.
          result.audio_.Add(other.audio_);
        }
        if (other.album_.Count != 0) {
          result.album_.Add(other.album_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name is mapped to its tag through the sorted name table.
          // Unlisted names go to the unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_fieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // Seeded with the existing unknown fields so none are lost. It is created only
                // when an unknown field appears.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group inside another
              // message.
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
            case 8: {
              object unknown;
              // An undefined SSPRequestType number is not stored in Type. It is kept as an unknown
              // varint under field 1 so it is written out again, and HasType stays false.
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
              // Each element read is appended, so audio entries spread across the input accumulate
              // in the order they arrive.
              input.ReadMessageArray(tag, field_name, result.audio_, global::ixdezo.SSPAudioFile.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.album_, global::ixdezo.SSPAudioAlbum.DefaultInstance, extensionRegistry);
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
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.GET_AUDIO_LIB_REQUEST;
        return this;
      }
      
      public pbc::IPopsicleList<global::ixdezo.SSPAudioFile> AudioList {
        // PrepareBuilder runs first so the caller gets the list of this builder's own copy. That
        // list stays editable until the next BuildPartial freezes it.
        get { return PrepareBuilder().audio_; }
      }
      public int AudioCount {
        // Reading needs no private copy, so PrepareBuilder is not called here.
        get { return result.AudioCount; }
      }
      public global::ixdezo.SSPAudioFile GetAudio(int index) {
        return result.GetAudio(index);
      }
      /// <summary>
      /// index must lie in 0..AudioCount-1; the entry at that position is replaced.
      /// </summary>
      public Builder SetAudio(int index, global::ixdezo.SSPAudioFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.audio_[index] = value;
        return this;
      }
      public Builder SetAudio(int index, global::ixdezo.SSPAudioFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.audio_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAudio(global::ixdezo.SSPAudioFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.audio_.Add(value);
        return this;
      }
      public Builder AddAudio(global::ixdezo.SSPAudioFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.audio_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeAudio(scg::IEnumerable<global::ixdezo.SSPAudioFile> values) {
        PrepareBuilder();
        result.audio_.Add(values);
        return this;
      }
      public Builder ClearAudio() {
        PrepareBuilder();
        result.audio_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::ixdezo.SSPAudioAlbum> AlbumList {
        get { return PrepareBuilder().album_; }
      }
      public int AlbumCount {
        get { return result.AlbumCount; }
      }
      public global::ixdezo.SSPAudioAlbum GetAlbum(int index) {
        return result.GetAlbum(index);
      }
      public Builder SetAlbum(int index, global::ixdezo.SSPAudioAlbum value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.album_[index] = value;
        return this;
      }
      public Builder SetAlbum(int index, global::ixdezo.SSPAudioAlbum.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.album_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAlbum(global::ixdezo.SSPAudioAlbum value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.album_.Add(value);
        return this;
      }
      public Builder AddAlbum(global::ixdezo.SSPAudioAlbum.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.album_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeAlbum(scg::IEnumerable<global::ixdezo.SSPAudioAlbum> values) {
        PrepareBuilder();
        result.album_.Add(values);
        return this;
      }
      public Builder ClearAlbum() {
        PrepareBuilder();
        result.album_.Clear();
        return this;
      }
      
    }
    static SSPGetAudioLibraryResponse() {
      // Reading IxdeZoProtocol.Descriptor forces that class's static initializer to run before
      // this message's descriptor or accessor table is used.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
