/*
 * Holds an immutable protocol buffer message describing an audio library change: an optional
 * request-type enum plus three repeated lists of added audio files, deleted audio files and added
 * albums. Instances are filled through the nested Builder, which keeps one message copy-on-write:
 * it starts on a shared read-only message, PrepareBuilder swaps in a private mutable copy before
 * the first edit, and BuildPartial freezes that copy and hands it out. Parsing creates a fresh
 * Builder, runs its tag-reading MergeFrom loop and then BuildParsed. Serialization writes fields
 * in field-number order and caches the computed size.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace ixdezo {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPAudioLibraryChange : pb::GeneratedMessage<SSPAudioLibraryChange, SSPAudioLibraryChange.Builder> {
    private SSPAudioLibraryChange() { }
    /// <summary>
    /// Shared empty message with frozen lists. New and cleared builders point at it, and MergeFrom
    /// skips it by reference.
    /// </summary>
    private static readonly SSPAudioLibraryChange defaultInstance = new SSPAudioLibraryChange().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order because the parse loop binary-searches it. Each name's wire tag
    /// sits at the same index in the tag array below.
    /// </summary>
    private static readonly string[] _ixdezomessageFieldNames = new string[] { "added_album", "added_audio", "deleted_audio", "type" };
    /// <summary>
    /// Each tag is field number shifted left 3 bits, OR'd with the wire type: type is field 1 as a
    /// varint, so 1*8+0 = 8; added_audio is field 2, length-delimited, so 2*8+2 = 18; then 26 for
    /// field 3 and 34 for field 4.
    /// </summary>
    private static readonly uint[] _ixdezomessageFieldTags = new uint[] { 34, 18, 26, 8 };
    public static SSPAudioLibraryChange DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPAudioLibraryChange DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPAudioLibraryChange ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPAudioLibraryChange__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPAudioLibraryChange, SSPAudioLibraryChange.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPAudioLibraryChange__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// AUDIO_LIB_CHANGE is returned by Type even when nothing was set, so only HasType tells an
    /// absent value from an explicit one.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.AUDIO_LIB_CHANGE;
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public const int AddedAudioFieldNumber = 2;
    /// <summary>
    /// These lists stay mutable only until MakeReadOnly freezes them, which happens when the
    /// message is built.
    /// </summary>
    private pbc::PopsicleList<global::ixdezo.SSPAudioFile> addedAudio_ = new pbc::PopsicleList<global::ixdezo.SSPAudioFile>();
    /// <summary>
    /// Hands out the internal list itself, not a copy; on a built message that list is frozen.
    /// </summary>
    public scg::IList<global::ixdezo.SSPAudioFile> AddedAudioList {
      get { return addedAudio_; }
    }
    public int AddedAudioCount {
      get { return addedAudio_.Count; }
    }
    public global::ixdezo.SSPAudioFile GetAddedAudio(int index) {
      return addedAudio_[index];
    }
    
    public const int DeletedAudioFieldNumber = 3;
    private pbc::PopsicleList<global::ixdezo.SSPAudioFile> deletedAudio_ = new pbc::PopsicleList<global::ixdezo.SSPAudioFile>();
    public scg::IList<global::ixdezo.SSPAudioFile> DeletedAudioList {
      get { return deletedAudio_; }
    }
    public int DeletedAudioCount {
      get { return deletedAudio_.Count; }
    }
    public global::ixdezo.SSPAudioFile GetDeletedAudio(int index) {
      return deletedAudio_[index];
    }
    
    public const int AddedAlbumFieldNumber = 4;
    private pbc::PopsicleList<global::ixdezo.SSPAudioAlbum> addedAlbum_ = new pbc::PopsicleList<global::ixdezo.SSPAudioAlbum>();
    public scg::IList<global::ixdezo.SSPAudioAlbum> AddedAlbumList {
      get { return addedAlbum_; }
    }
    public int AddedAlbumCount {
      get { return addedAlbum_.Count; }
    }
    public global::ixdezo.SSPAudioAlbum GetAddedAlbum(int index) {
      return addedAlbum_[index];
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet. CalculateSize stores the total here, and later
    /// calls return it.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool IsInitialized {
      get {
        
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize first fills the size caches of this message and, through
      // ComputeMessageSize, of every nested element before anything is written.
      int size = SerializedSize;
      string[] field_names = _ixdezomessageFieldNames;
      if (hasType) {
        // The names array is alphabetical, so "type" sits at index 3 although it is field 1. Each
        // write picks its matching index.
        output.WriteEnum(1, field_names[3], (int) Type, Type);
      }
      // An empty list writes nothing, so an empty list and an absent field look the same on the
      // wire.
      if (addedAudio_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], addedAudio_);
      }
      if (deletedAudio_.Count > 0) {
        output.WriteMessageArray(3, field_names[2], deletedAudio_);
      }
      if (addedAlbum_.Count > 0) {
        output.WriteMessageArray(4, field_names[0], addedAlbum_);
      }
      // Unknown fields kept from parsing are written last, so fields this type does not define
      // survive a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalculateSize();
      }
    }
    /// <summary>
    /// Sums the sizes under the same conditions WriteTo uses: the enum only when HasType is set,
    /// and one tag, length and body per list element. For example, with type set to a value below
    /// 128 and all lists empty, the total is 2 bytes: tag byte 8 plus one varint byte.
    /// </summary>
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      foreach (global::ixdezo.SSPAudioFile element in AddedAudioList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::ixdezo.SSPAudioFile element in DeletedAudioList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      foreach (global::ixdezo.SSPAudioAlbum element in AddedAlbumList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload creates a fresh builder, merges the input into it and returns the
    /// result of BuildParsed.
    /// </summary>
    public static SSPAudioLibraryChange ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPAudioLibraryChange ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPAudioLibraryChange ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPAudioLibraryChange ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPAudioLibraryChange ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPAudioLibraryChange ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length and then that many bytes, so several messages
    /// can follow one another in one stream.
    /// </summary>
    public static SSPAudioLibraryChange ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SSPAudioLibraryChange ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPAudioLibraryChange ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPAudioLibraryChange ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the three lists in place without copying and returns this, so it can be used in the
    /// defaultInstance initializer and in BuildPartial.
    /// </summary>
    private SSPAudioLibraryChange MakeReadOnly() {
      addedAudio_.MakeReadOnly();
      deletedAudio_.MakeReadOnly();
      addedAlbum_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static Builder CreateBuilder(SSPAudioLibraryChange prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPAudioLibraryChange, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPAudioLibraryChange cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// True while result may also be held elsewhere: the default instance, a prototype, or a
      /// message already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPAudioLibraryChange result;
      
      /// <summary>
      /// Copy-on-write step called by every mutator. The flag is cleared before MergeFrom runs
      /// because MergeFrom calls PrepareBuilder itself; with the flag still set, the two would
      /// recurse without end.
      /// </summary>
      private SSPAudioLibraryChange PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPAudioLibraryChange original = result;
          result = new SSPAudioLibraryChange();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Routed through PrepareBuilder so the base class always receives a writable message.
      /// </summary>
      protected override SSPAudioLibraryChange MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPAudioLibraryChange.Descriptor; }
      }
      
      public override SSPAudioLibraryChange DefaultInstanceForType {
        get { return global::ixdezo.SSPAudioLibraryChange.DefaultInstance; }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override SSPAudioLibraryChange BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPAudioLibraryChange) {
          return MergeFrom((SSPAudioLibraryChange) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(SSPAudioLibraryChange other) {
        if (other == global::ixdezo.SSPAudioLibraryChange.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          // Goes through the Type setter so hasType is set as well.
          Type = other.Type;
        }
        if (other.addedAudio_.Count != 0) {
          result.addedAudio_.Add(other.addedAudio_);
        }
        if (other.deletedAudio_.Count != 0) {
          result.deletedAudio_.Add(other.deletedAudio_);
        }
        if (other.addedAlbum_.Count != 0) {
          result.addedAlbum_.Add(other.addedAlbum_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only on first need, seeded with the existing unknown fields so they are kept and
        // not replaced.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_ixdezomessageFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _ixdezomessageFieldTags[field_ordinal];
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
              // Tag 0 with no field name is not a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group. Unknown fields
              // gathered so far are stored before returning.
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
              // A number that is not a defined SSPRequestType is not stored in type_. It is kept
              // as varint field 1 in the unknown fields, so it is written back out unchanged.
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
              // Each occurrence of tag 18 appends, so repeated tags accumulate. Elements are
              // parsed using the SSPAudioFile default instance as the prototype.
              input.ReadMessageArray(tag, field_name, result.addedAudio_, global::ixdezo.SSPAudioFile.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.deletedAudio_, global::ixdezo.SSPAudioFile.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              input.ReadMessageArray(tag, field_name, result.addedAlbum_, global::ixdezo.SSPAudioAlbum.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        // Stores the collected unknown fields when the input ends normally.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Reads result directly without PrepareBuilder, since a read needs no private copy.
      /// </summary>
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
      /// Clears the flag and restores the default, so the field is no longer written.
      /// </summary>
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.AUDIO_LIB_CHANGE;
        return this;
      }
      
      public pbc::IPopsicleList<global::ixdezo.SSPAudioFile> AddedAudioList {
        // Returns the builder's own mutable list after copy-on-write. Edits through it change the
        // builder, and a reference kept past a build call sees the list frozen, because that same
        // list is made read-only.
        get { return PrepareBuilder().addedAudio_; }
      }
      public int AddedAudioCount {
        get { return result.AddedAudioCount; }
      }
      public global::ixdezo.SSPAudioFile GetAddedAudio(int index) {
        return result.GetAddedAudio(index);
      }
      /// <summary>
      /// The value must not be null, and the index must address an existing element.
      /// </summary>
      public Builder SetAddedAudio(int index, global::ixdezo.SSPAudioFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.addedAudio_[index] = value;
        return this;
      }
      /// <summary>
      /// The builder is built at once; later changes to builderForValue do not reach this list.
      /// </summary>
      public Builder SetAddedAudio(int index, global::ixdezo.SSPAudioFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.addedAudio_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAddedAudio(global::ixdezo.SSPAudioFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.addedAudio_.Add(value);
        return this;
      }
      public Builder AddAddedAudio(global::ixdezo.SSPAudioFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.addedAudio_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values in enumeration order after any existing elements.
      /// </summary>
      public Builder AddRangeAddedAudio(scg::IEnumerable<global::ixdezo.SSPAudioFile> values) {
        PrepareBuilder();
        result.addedAudio_.Add(values);
        return this;
      }
      public Builder ClearAddedAudio() {
        PrepareBuilder();
        // Empties only this list; the type and the other lists are kept.
        result.addedAudio_.Clear();
        return this;
      }
      
      /// <summary>
      /// Same copy-on-write access as the added audio list, but for the field 3 list.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPAudioFile> DeletedAudioList {
        get { return PrepareBuilder().deletedAudio_; }
      }
      public int DeletedAudioCount {
        get { return result.DeletedAudioCount; }
      }
      public global::ixdezo.SSPAudioFile GetDeletedAudio(int index) {
        return result.GetDeletedAudio(index);
      }
      /// <summary>
      /// Replaces the deleted-audio element at an existing index; null values are rejected.
      /// </summary>
      public Builder SetDeletedAudio(int index, global::ixdezo.SSPAudioFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.deletedAudio_[index] = value;
        return this;
      }
      public Builder SetDeletedAudio(int index, global::ixdezo.SSPAudioFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.deletedAudio_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDeletedAudio(global::ixdezo.SSPAudioFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.deletedAudio_.Add(value);
        return this;
      }
      public Builder AddDeletedAudio(global::ixdezo.SSPAudioFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.deletedAudio_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends in enumeration order, so calling it twice with the same values adds them twice.
      /// </summary>
      public Builder AddRangeDeletedAudio(scg::IEnumerable<global::ixdezo.SSPAudioFile> values) {
        PrepareBuilder();
        result.deletedAudio_.Add(values);
        return this;
      }
      public Builder ClearDeletedAudio() {
        PrepareBuilder();
        result.deletedAudio_.Clear();
        return this;
      }
      
      /// <summary>
      /// Same copy-on-write access for the album list, field 4.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPAudioAlbum> AddedAlbumList {
        get { return PrepareBuilder().addedAlbum_; }
      }
      public int AddedAlbumCount {
        get { return result.AddedAlbumCount; }
      }
      public global::ixdezo.SSPAudioAlbum GetAddedAlbum(int index) {
        return result.GetAddedAlbum(index);
      }
      /// <summary>
      /// Replaces the album at an existing index; null values are rejected.
      /// </summary>
      public Builder SetAddedAlbum(int index, global::ixdezo.SSPAudioAlbum value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.addedAlbum_[index] = value;
        return this;
      }
      public Builder SetAddedAlbum(int index, global::ixdezo.SSPAudioAlbum.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.addedAlbum_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAddedAlbum(global::ixdezo.SSPAudioAlbum value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.addedAlbum_.Add(value);
        return this;
      }
      public Builder AddAddedAlbum(global::ixdezo.SSPAudioAlbum.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.addedAlbum_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends albums in enumeration order after any already present.
      /// </summary>
      public Builder AddRangeAddedAlbum(scg::IEnumerable<global::ixdezo.SSPAudioAlbum> values) {
        PrepareBuilder();
        result.addedAlbum_.Add(values);
        return this;
      }
      public Builder ClearAddedAlbum() {
        PrepareBuilder();
        result.addedAlbum_.Clear();
        return this;
      }
    }
    static SSPAudioLibraryChange() {
      // Touches IxdeZoProtocol.Descriptor so that class runs its static initialization before this
      // type is used. The Descriptor and the accessor table read above come from it. The
      // comparison with null exists only to make that reference.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#pragma warning restore 1591, 0612, 3021
