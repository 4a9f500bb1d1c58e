/*
 * Defines a protocol buffer message that carries a request type enum and two repeated lists of
 * SSPImageFile entries, one for added images and one for deleted images. The nested Builder is the
 * only code that writes the message's fields. Static ParseFrom overloads create a Builder, merge
 * the input into it and build. WriteTo and a cached SerializedSize handle output. The Builder
 * holds one message instance plus a read-only flag: it shares a frozen instance until the first
 * write, copies it in PrepareBuilder, and BuildPartial freezes the lists again before handing the
 * instance out.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  
  #region Messages

  /// <summary>
  /// Immutable once built: instances come from the Builder or the parse methods, and their repeated
  /// lists are frozen by MakeReadOnly before anyone else sees them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPPhotoLibraryChange : pb::GeneratedMessage<SSPPhotoLibraryChange, SSPPhotoLibraryChange.Builder> {

    /// <summary>
    /// Shared empty message with hasType false and frozen empty lists; builders start from it and
    /// MergeFrom treats it as a no-op source.
    /// </summary>
    private static readonly SSPPhotoLibraryChange defaultInstance = new SSPPhotoLibraryChange().MakeReadOnly();
    private static readonly string[] _ixdezoFieldNames = new string[] { "added_image", "deleted_image", "type" };
    /// <summary>
    /// Index-aligned with the names above; each tag is field number shifted left three bits plus
    /// wire type, e.g. 18 = (2 &lt;&lt; 3) | 2 for a length-delimited message in field 2, and 8 =
    /// (1 &lt;&lt; 3) | 0 for a varint in field 1.
    /// </summary>
    private static readonly uint[] _ixdezoFieldTags = new uint[] { 18, 26, 8 };
    #region Construction
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPPhotoLibraryChange() {
      // Type_ starts at PHOTO_LIB_CHANGE while hasType stays false, so an unset message still
      // reports that value from Type but WriteTo leaves field 1 out.
      Type_ = global::ixdezo.SSPRequestType.PHOTO_LIB_CHANGE;
      AddedImage_ = new pbc::PopsicleList<global::ixdezo.SSPImageFile>();
      DeletedImage_ = new pbc::PopsicleList<global::ixdezo.SSPImageFile>();
    }
    
    public static SSPPhotoLibraryChange DefaultInstance {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return defaultInstance; }
    }
    
    public override SSPPhotoLibraryChange DefaultInstanceForType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DefaultInstance; }
    }
    
    protected override SSPPhotoLibraryChange ThisMessage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPPhotoLibraryChange__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPPhotoLibraryChange, SSPPhotoLibraryChange.Builder> InternalFieldAccessors {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPPhotoLibraryChange__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Separates an explicitly set Type from the constructor's default; only this flag decides
    /// whether field 1 is written or merged.
    /// </summary>
    private bool hasType;
    private global::ixdezo.SSPRequestType Type_;
    public bool HasType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasType; }
    }
    /// <summary>
    /// Returns Type_ whether or not it was set; read HasType to tell a real value from the default.
    /// </summary>
    public global::ixdezo.SSPRequestType Type {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return Type_; }
    }
    
    public const int AddedImageFieldNumber = 2;
    private pbc::PopsicleList<global::ixdezo.SSPImageFile> AddedImage_;
    /// <summary>
    /// Exposes the internal list itself; on an instance frozen by MakeReadOnly it rejects changes,
    /// so edits must go through a Builder.
    /// </summary>
    public scg::IList<global::ixdezo.SSPImageFile> AddedImageList {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return AddedImage_; }
    }
    public int AddedImageCount {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return AddedImage_.Count; }
    }
    /// <summary>
    /// Throws for an index outside 0..AddedImageCount-1, as the list indexer does.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public global::ixdezo.SSPImageFile GetAddedImage(int index) {
      return AddedImage_[index];
    }
    
    public const int DeletedImageFieldNumber = 3;
    private pbc::PopsicleList<global::ixdezo.SSPImageFile> DeletedImage_;
    public scg::IList<global::ixdezo.SSPImageFile> DeletedImageList {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DeletedImage_; }
    }
    public int DeletedImageCount {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DeletedImage_.Count; }
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public global::ixdezo.SSPImageFile GetDeletedImage(int index) {
      return DeletedImage_[index];
    }
    
    /// <summary>
    /// No field is checked here, so every instance, even an empty one, counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Fields go out in field-number order, then unknown fields, so data read but not recognized
    /// survives a round trip.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _ixdezoFieldNames;
      if (hasType) {
        // field_names[2] is "type" because the names array is ordered added_image, deleted_image,
        // type.
        output.WriteEnum(1, field_names[2], (int) Type, Type);
      }
      // Empty lists emit nothing, so an empty list and an absent one read back the same way.
      if (AddedImage_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], AddedImage_);
      }
      if (DeletedImage_.Count > 0) {
        output.WriteMessageArray(3, field_names[1], DeletedImage_);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks "not yet computed"; a real size is never negative, so the sentinel cannot clash
    /// with a result.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalculateSize();
      }
    }
    /// <summary>
    /// Sums tag plus payload for each present field, e.g. a type value below 128 costs 1 tag byte +
    /// 1 varint byte = 2, and one added image with a 5-byte body costs 1 tag + 1 length + 5 = 7,
    /// giving 9 plus any unknown fields; the total is then cached.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      foreach (global::ixdezo.SSPImageFile element in AddedImageList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::ixdezo.SSPImageFile element in DeletedImageList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload follows the same path: a fresh builder, MergeFrom on the input, then
    /// BuildParsed to freeze and return the message.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoLibraryChange ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoLibraryChange ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoLibraryChange ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoLibraryChange ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoLibraryChange ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoLibraryChange ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then that many bytes as one message, so several
    /// messages can sit back to back in one stream.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoLibraryChange ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoLibraryChange ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoLibraryChange ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoLibraryChange ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes both repeated lists and returns this so it can chain in the field initializer and in
    /// BuildPartial; the scalar fields are only ever assigned by the Builder.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPPhotoLibraryChange MakeReadOnly() {
      AddedImage_.MakeReadOnly();
      DeletedImage_.MakeReadOnly();
      return this;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance rather than copying it; the copy happens on its first
    /// write, in PrepareBuilder.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder(SSPPhotoLibraryChange prototype) {
      return new Builder(prototype);
    }
    #endregion
    
    /// <summary>
    /// Reading IxdeZoProtocol.Descriptor forces that class to initialize before this type's
    /// descriptor and accessor table are used; the comparison result is discarded.
    /// </summary>
    static SSPPhotoLibraryChange() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
    /// <summary>
    /// Copy-on-write builder: result is either a shared frozen message (resultIsReadOnly true) or a
    /// private mutable one that only this builder touches until BuildPartial.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPPhotoLibraryChange, Builder> {
      protected override Builder ThisBuilder {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return this; }
      }
      #region Construction
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder() {
        // Starts by sharing the frozen default, so creating a builder and building without edits
        // allocates no new message.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Builder(SSPPhotoLibraryChange cloneFrom) {
        // Shares the prototype as is; PrepareBuilder copies it before any change, so the prototype
        // is never altered.
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      #endregion

      private bool resultIsReadOnly;
      private SSPPhotoLibraryChange result;

      /// <summary>
      /// Gives the builder a private mutable message on first write: a new instance, then MergeFrom
      /// copies the shared one's type, lists and unknown fields into it.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private SSPPhotoLibraryChange PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPPhotoLibraryChange original = result;
          result = new SSPPhotoLibraryChange();
          // Must be cleared before MergeFrom, which itself calls PrepareBuilder; with the flag
          // still true that call would copy again and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Goes through PrepareBuilder so base-class code that writes into the message always gets
      /// the private copy, never a shared frozen one.
      /// </summary>
      protected override SSPPhotoLibraryChange MessageBeingBuilt {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops the current message instead of emptying its lists, so any message already handed out
      /// by BuildPartial is left untouched.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A frozen result can be shared by both builders because each copies before writing; a
      /// mutable one is merged into a new builder so later edits do not leak between them.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPPhotoLibraryChange.Descriptor; }
      }
      
      public override SSPPhotoLibraryChange DefaultInstanceForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPPhotoLibraryChange.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the lists and flips the flag so the next edit copies again; calling it twice
      /// without edits returns the same instance.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override SSPPhotoLibraryChange BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of this type take the typed merge below; any other message goes to the base-class
      /// merge.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPPhotoLibraryChange) {
          return MergeFrom((SSPPhotoLibraryChange) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Merge rules: a set Type overwrites this builder's Type, both lists are appended to rather
      /// than replaced, and unknown fields are merged, e.g. 1 added image here plus 2 in other
      /// leaves 3.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(SSPPhotoLibraryChange other) {
        if (other == global::ixdezo.SSPPhotoLibraryChange.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          // Goes through the Type setter, so hasType becomes true as well.
          Type = other.Type;
        }
        if (other.AddedImage_.Count != 0) {
          result.AddedImage_.Add(other.AddedImage_);
        }
        if (other.DeletedImage_.Count != 0) {
          result.DeletedImage_.Add(other.DeletedImage_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag appears; known fields go
      /// straight into result, and anything else is collected into unknown fields.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Must come first, because the cases below write straight into result's fields and lists.
        PrepareBuilder();
        // Created lazily from the current UnknownFields, so earlier unknown data is kept and no
        // set is built when nothing unknown arrives.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // Field names arrive only from text-style readers that report tag 0 plus a name.
            // BinarySearch needs _ixdezoFieldNames sorted ordinally, and each index must match
            // the same index in _ixdezoFieldTags, so both arrays have to be edited together.
            int field_ordinal = global::System.Array.BinarySearch(_ixdezoFieldNames, field_name, global::System.StringComparer.Ordinal);
            // A recognized name is turned into its wire tag and then handled by the switch like
            // binary input.
            if(field_ordinal >= 0)
              tag = _ixdezoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unmatched name is handed on with tag still 0 and skips the switch, where tag 0
              // would be rejected.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name cannot come from a valid field, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it sits inside a group; unknown fields
              // gathered so far are stored before returning early.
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
              // ReadEnum succeeds only for values defined in SSPRequestType; on success the flag
              // is set, so a parsed value counts as present.
              if(input.ReadEnum(ref result.Type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // An undefined enum number is kept as a raw varint under field 1, so it is written
                // back out on re-serialization instead of being lost.
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              // Appends parsed elements, using SSPImageFile.DefaultInstance as the prototype for
              // each one; repeated occurrences of the tag keep adding to the same list.
              input.ReadMessageArray(tag, field_name, result.AddedImage_, global::ixdezo.SSPImageFile.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.DeletedImage_, global::ixdezo.SSPImageFile.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        // Stores the collected unknown fields only when some were seen, so the existing set is
        // otherwise left as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasType; }
      }
      public global::ixdezo.SSPRequestType Type {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Type; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetType(value); }
      }
      /// <summary>
      /// Sets the value and the presence flag together, so even PHOTO_LIB_CHANGE set explicitly is
      /// written by WriteTo.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.Type_ = value;
        return this;
      }
      /// <summary>
      /// Restores the constructor's state: flag off and the default value back in Type_.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.Type_ = global::ixdezo.SSPRequestType.PHOTO_LIB_CHANGE;
        return this;
      }
      
      /// <summary>
      /// Returns the live mutable list after PrepareBuilder, so changes through it land directly in
      /// the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPImageFile> AddedImageList {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder().AddedImage_; }
      }
      /// <summary>
      /// Reads need no private copy, so this and GetAddedImage use result directly without calling
      /// PrepareBuilder.
      /// </summary>
      public int AddedImageCount {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.AddedImageCount; }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public global::ixdezo.SSPImageFile GetAddedImage(int index) {
        return result.GetAddedImage(index);
      }
      /// <summary>
      /// Replaces an existing element; it does not append, so index must already be within the
      /// list.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Builder SetAddedImage(int index, global::ixdezo.SSPImageFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.AddedImage_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds builderForValue at this moment; later edits to that builder do not reach this list.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Builder SetAddedImage(int index, global::ixdezo.SSPImageFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.AddedImage_[index] = builderForValue.Build();
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddAddedImage(global::ixdezo.SSPImageFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.AddedImage_.Add(value);
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddAddedImage(global::ixdezo.SSPImageFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.AddedImage_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values after any already present.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddRangeAddedImage(scg::IEnumerable<global::ixdezo.SSPImageFile> values) {
        PrepareBuilder();
        result.AddedImage_.Add(values);
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearAddedImage() {
        PrepareBuilder();
        result.AddedImage_.Clear();
        return this;
      }
      
      /// <summary>
      /// Deleted-image members mirror the added-image ones for field 3: live list after
      /// PrepareBuilder, direct reads of result, and copying before every write.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPImageFile> DeletedImageList {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder().DeletedImage_; }
      }
      public int DeletedImageCount {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.DeletedImageCount; }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public global::ixdezo.SSPImageFile GetDeletedImage(int index) {
        return result.GetDeletedImage(index);
      }
      /// <summary>
      /// Replaces an existing deleted image; an index past the end is not appended.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Builder SetDeletedImage(int index, global::ixdezo.SSPImageFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.DeletedImage_[index] = value;
        return this;
      }
      /// <summary>
      /// The element is built here, so it is fixed at the builder's current state.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Builder SetDeletedImage(int index, global::ixdezo.SSPImageFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.DeletedImage_[index] = builderForValue.Build();
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddDeletedImage(global::ixdezo.SSPImageFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.DeletedImage_.Add(value);
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddDeletedImage(global::ixdezo.SSPImageFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.DeletedImage_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends values after the current deleted images instead of replacing them.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddRangeDeletedImage(scg::IEnumerable<global::ixdezo.SSPImageFile> values) {
        PrepareBuilder();
        result.DeletedImage_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's private list; a message already built keeps its own frozen
      /// list.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearDeletedImage() {
        PrepareBuilder();
        result.DeletedImage_.Clear();
        return this;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
