#pragma warning disable 1591, 0612
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  
  #region Messages
  /// <summary>
  /// The attribute makes the debugger step over this type's members.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPVideoLibraryChange : pb::GeneratedMessage<SSPVideoLibraryChange, SSPVideoLibraryChange.Builder> {
    private SSPVideoLibraryChange() {
      // An instance reports this value as its type even when hasType is false, so the default and
      // any message without field 1 still read as VIDEO_LIB_CHANGE.
      type_ = global::ixdezo.SSPRequestType.VIDEO_LIB_CHANGE;
    }
    /// <summary>
    /// One frozen empty instance shared by every fresh Builder and by Clear; its lists can no
    /// longer be changed.
    /// </summary>
    private static readonly SSPVideoLibraryChange defaultInstance = new SSPVideoLibraryChange().MakeReadOnly();
    /// <summary>
    /// The names are sorted ordinally, not by field number, because the stream parser finds a name
    /// with Array.BinarySearch; a new name must keep that order.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "addedVideo", "deletedVideo", "type", "updatedVideo" };
    /// <summary>
    /// These tags line up with _fieldNames by index, each being (field number &lt;&lt; 3) | wire
    /// type: "type" is 1&lt;&lt;3|0 = 8 (varint), "addedVideo" is 2&lt;&lt;3|2 = 18
    /// (length-delimited).
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 18, 26, 8, 34 };
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    private global::ixdezo.SSPRequestType type_;
    
    public const int AddedVideoFieldNumber = 2;
    private pbc::PopsicleList<global::ixdezo.SSPVideoFile> addedVideo_ = new pbc::PopsicleList<global::ixdezo.SSPVideoFile>();
    
    public const int DeletedVideoFieldNumber = 3;
    private pbc::PopsicleList<global::ixdezo.SSPVideoFile> deletedVideo_ = new pbc::PopsicleList<global::ixdezo.SSPVideoFile>();
    
    public const int UpdatedVideoFieldNumber = 4;
    private pbc::PopsicleList<global::ixdezo.SSPVideoFile> updatedVideo_ = new pbc::PopsicleList<global::ixdezo.SSPVideoFile>();
    
    public static SSPVideoLibraryChange DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPVideoLibraryChange DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPVideoLibraryChange ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPVideoLibraryChange__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPVideoLibraryChange, SSPVideoLibraryChange.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPVideoLibraryChange__FieldAccessorTable; }
    }
    
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public scg::IList<global::ixdezo.SSPVideoFile> AddedVideoList {
      get { return addedVideo_; }
    }
    public int AddedVideoCount {
      get { return addedVideo_.Count; }
    }
    public global::ixdezo.SSPVideoFile GetAddedVideo(int index) {
      return addedVideo_[index];
    }
    
    public scg::IList<global::ixdezo.SSPVideoFile> DeletedVideoList {
      get { return deletedVideo_; }
    }
    public int DeletedVideoCount {
      get { return deletedVideo_.Count; }
    }
    public global::ixdezo.SSPVideoFile GetDeletedVideo(int index) {
      return deletedVideo_[index];
    }
    
    public scg::IList<global::ixdezo.SSPVideoFile> UpdatedVideoList {
      get { return updatedVideo_; }
    }
    public int UpdatedVideoCount {
      get { return updatedVideo_.Count; }
    }
    public global::ixdezo.SSPVideoFile GetUpdatedVideo(int index) {
      return updatedVideo_[index];
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here makes sure the size is computed and cached before anything is
      // written.
      int size = SerializedSize;
      string[] field_names = _fieldNames;
      // The _fieldNames indexes follow the sorted array, not field numbers, so "type" sits at
      // index 2 and "updatedVideo" at index 3.
      if (hasType) {
        output.WriteEnum(1, field_names[2], (int) Type, Type);
      }
      if (addedVideo_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], addedVideo_);
      }
      if (deletedVideo_.Count > 0) {
        output.WriteMessageArray(3, field_names[1], deletedVideo_);
      }
      if (updatedVideo_.Count > 0) {
        output.WriteMessageArray(4, field_names[3], updatedVideo_);
      }
      // Fields the parser did not recognise are written back after the known ones, so bytes that
      // were read in go out again.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// A value of -1 means the size has not been computed yet; once it is set, it is returned as
    /// is.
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
    /// The result is the tag size plus the value size for every present field, plus the unknown
    /// fields. An enum value below 128 costs 2 bytes (1 tag, 1 varint). A 10-byte video file costs
    /// 12 bytes (1 tag, 1 length byte, 10 body bytes).
    /// </summary>
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      // Empty lists add nothing, which matches WriteTo skipping them.
      foreach (global::ixdezo.SSPVideoFile element in AddedVideoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::ixdezo.SSPVideoFile element in DeletedVideoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      foreach (global::ixdezo.SSPVideoFile element in UpdatedVideoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static SSPVideoLibraryChange ParseFrom(pb::ByteString data) {
      // Every ParseFrom and ParseDelimitedFrom overload follows this pattern: a fresh Builder
      // merges the input and BuildParsed returns the frozen message. Malformed input raises the
      // parser's exception instead of giving a partial result.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPVideoLibraryChange ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPVideoLibraryChange ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPVideoLibraryChange ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPVideoLibraryChange ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPVideoLibraryChange ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPVideoLibraryChange ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SSPVideoLibraryChange ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPVideoLibraryChange ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPVideoLibraryChange ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// This freezes the three lists so that later Add or set calls on them fail. It returns the
    /// same instance so the call can be chained at construction.
    /// </summary>
    private SSPVideoLibraryChange MakeReadOnly() {
      addedVideo_.MakeReadOnly();
      deletedVideo_.MakeReadOnly();
      updatedVideo_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder starts by sharing this frozen message and only copies it on its first
    /// change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPVideoLibraryChange prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPVideoLibraryChange, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The Builder starts out pointing at the shared default instance, so a builder that is never
      /// written to allocates nothing.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPVideoLibraryChange cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPVideoLibraryChange result;
      
      /// <summary>
      /// This is copy-on-write. While result is read-only, the code makes a new mutable message and
      /// copies the old one into it with MergeFrom. The flag is cleared before MergeFrom runs, so
      /// its own call back into PrepareBuilder does nothing.
      /// </summary>
      private SSPVideoLibraryChange PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPVideoLibraryChange original = result;
          result = new SSPVideoLibraryChange();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Going through the base class's access to the message always forces a private mutable copy
      /// first.
      /// </summary>
      protected override SSPVideoLibraryChange  MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Clear makes no copy; it just points back at the frozen default, and the next write copies
      /// again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A frozen result can be shared by both builders. A mutable one must be copied so that later
      /// edits to either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPVideoLibraryChange.Descriptor; }
      }
      
      public override SSPVideoLibraryChange DefaultInstanceForType {
        get { return global::ixdezo.SSPVideoLibraryChange.DefaultInstance; }
      }
      
      /// <summary>
      /// After this, the returned message is frozen and this builder marks it read-only, so any
      /// further change on the builder works on a new copy and the returned message stays the same.
      /// </summary>
      public override SSPVideoLibraryChange BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of any other type go to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPVideoLibraryChange) {
          return MergeFrom((SSPVideoLibraryChange) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPVideoLibraryChange other) {
        // Merging the shared default would change nothing, so this returns before making a copy.
        if (other == global::ixdezo.SSPVideoLibraryChange.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          // A type that is set in other overwrites this one; the lists below are appended instead,
          // so 1 added video merged with 2 gives 3.
          Type = other.Type;
        }
        if (other.addedVideo_.Count != 0) {
          result.addedVideo_.Add(other.addedVideo_);
        }
        if (other.deletedVideo_.Count != 0) {
          result.deletedVideo_.Add(other.deletedVideo_);
        }
        if (other.updatedVideo_.Count != 0) {
          result.updatedVideo_.Add(other.updatedVideo_);
        }
        // Unknown fields from other are combined with the ones already held.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// The loop reads tags until the input ends or an end-group tag appears. Any stored unknown
      /// fields are saved at either exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is a field given by name rather than number; the
          // name is turned into its numeric tag through the sorted tables.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_fieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fieldTags[field_ordinal];
            else {
              // The unknown-field builder is made only when first needed, and it starts from the
              // fields already held so none are lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a nested group, so control goes
              // back to the outer parser without reading further.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A field that is not listed is kept rather than dropped, so it can be written out
              // again.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // If the varint is not a known enum value, hasType stays false and the raw number is
              // kept as unknown field 1, so the value survives being written back out.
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
              // Each occurrence appends to the list, so repeated entries build up in the order
              // they appear on the wire.
              input.ReadMessageArray(tag, field_name, result.addedVideo_, global::ixdezo.SSPVideoFile.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.deletedVideo_, global::ixdezo.SSPVideoFile.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              input.ReadMessageArray(tag, field_name, result.updatedVideo_, global::ixdezo.SSPVideoFile.DefaultInstance, extensionRegistry);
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
        // Reads go to result directly and make no copy; only writes and the list getters call
        // PrepareBuilder.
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
        // This resets to the same default the constructor uses, so a cleared type reads the same
        // as one that was never set.
        result.type_ = global::ixdezo.SSPRequestType.VIDEO_LIB_CHANGE;
        return this;
      }
      
      public pbc::IPopsicleList<global::ixdezo.SSPVideoFile> AddedVideoList {
        // The list returned here can be changed in place, so the builder first takes its private
        // copy to keep the shared frozen message from being altered.
        get { return PrepareBuilder().addedVideo_; }
      }
      public int AddedVideoCount {
        get { return result.AddedVideoCount; }
      }
      public global::ixdezo.SSPVideoFile GetAddedVideo(int index) {
        return result.GetAddedVideo(index);
      }
      public Builder SetAddedVideo(int index, global::ixdezo.SSPVideoFile value) {
        // A null element is rejected here, before any copy is made, and the builder is left as it
        // was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.addedVideo_[index] = value;
        return this;
      }
      /// <summary>
      /// The element builder is built at this point, so later changes to builderForValue do not
      /// reach this list.
      /// </summary>
      public Builder SetAddedVideo(int index, global::ixdezo.SSPVideoFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.addedVideo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAddedVideo(global::ixdezo.SSPVideoFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.addedVideo_.Add(value);
        return this;
      }
      public Builder AddAddedVideo(global::ixdezo.SSPVideoFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.addedVideo_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// All items from values are appended after the existing entries; it does not replace them.
      /// </summary>
      public Builder AddRangeAddedVideo(scg::IEnumerable<global::ixdezo.SSPVideoFile> values) {
        PrepareBuilder();
        result.addedVideo_.Add(values);
        return this;
      }
      public Builder ClearAddedVideo() {
        PrepareBuilder();
        // Only this builder's private copy is emptied; earlier built messages keep their entries.
        result.addedVideo_.Clear();
        return this;
      }
      
      /// <summary>
      /// This works like AddedVideoList: the builder copies its message before handing out the
      /// changeable list.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPVideoFile> DeletedVideoList {
        get { return PrepareBuilder().deletedVideo_; }
      }
      public int DeletedVideoCount {
        get { return result.DeletedVideoCount; }
      }
      public global::ixdezo.SSPVideoFile GetDeletedVideo(int index) {
        return result.GetDeletedVideo(index);
      }
      public Builder SetDeletedVideo(int index, global::ixdezo.SSPVideoFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.deletedVideo_[index] = value;
        return this;
      }
      public Builder SetDeletedVideo(int index, global::ixdezo.SSPVideoFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.deletedVideo_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// This appends to the end of the list; callers who need a position use SetDeletedVideo with
      /// an existing index.
      /// </summary>
      public Builder AddDeletedVideo(global::ixdezo.SSPVideoFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.deletedVideo_.Add(value);
        return this;
      }
      public Builder AddDeletedVideo(global::ixdezo.SSPVideoFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.deletedVideo_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeDeletedVideo(scg::IEnumerable<global::ixdezo.SSPVideoFile> values) {
        PrepareBuilder();
        result.deletedVideo_.Add(values);
        return this;
      }
      public Builder ClearDeletedVideo() {
        PrepareBuilder();
        result.deletedVideo_.Clear();
        return this;
      }
      
      /// <summary>
      /// This works like AddedVideoList: the builder copies its message before handing out the
      /// changeable list.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPVideoFile> UpdatedVideoList {
        get { return PrepareBuilder().updatedVideo_; }
      }
      public int UpdatedVideoCount {
        get { return result.UpdatedVideoCount; }
      }
      public global::ixdezo.SSPVideoFile GetUpdatedVideo(int index) {
        return result.GetUpdatedVideo(index);
      }
      public Builder SetUpdatedVideo(int index, global::ixdezo.SSPVideoFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.updatedVideo_[index] = value;
        return this;
      }
      public Builder SetUpdatedVideo(int index, global::ixdezo.SSPVideoFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.updatedVideo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddUpdatedVideo(global::ixdezo.SSPVideoFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.updatedVideo_.Add(value);
        return this;
      }
      public Builder AddUpdatedVideo(global::ixdezo.SSPVideoFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.updatedVideo_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// As with the other two lists, items are appended to what is already there.
      /// </summary>
      public Builder AddRangeUpdatedVideo(scg::IEnumerable<global::ixdezo.SSPVideoFile> values) {
        PrepareBuilder();
        result.updatedVideo_.Add(values);
        return this;
      }
      public Builder ClearUpdatedVideo() {
        PrepareBuilder();
        result.updatedVideo_.Clear();
        return this;
      }
      #endregion
      
    }
    
    static SSPVideoLibraryChange() {
      // The comparison result is thrown away. Reading IxdeZoProtocol.Descriptor makes that class
      // run its static setup, which fills in the descriptor and accessor table that Descriptor and
      // InternalFieldAccessors return.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
  #endregion
  
}

#pragma warning restore 1591, 0612
