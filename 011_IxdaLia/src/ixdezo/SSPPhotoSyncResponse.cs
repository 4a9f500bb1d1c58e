/*
 * Defines an immutable Protocol Buffers message with a request-type enum, two optional flags and a
 * repeated list of SSPFile messages, along with the Builder that assembles it. Instances come
 * either from the static ParseFrom and ParseDelimitedFrom methods, which run a fresh Builder's
 * MergeFrom over the input and then build, or from Builder setters followed by BuildPartial. The
 * Builder shares a read-only message until its first change, when PrepareBuilder copies it into a
 * private mutable one; BuildPartial freezes that copy again. WriteTo emits set fields in
 * field-number order, and SerializedSize computes the byte total once and caches it.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  #region Messages

  /// <summary>
  /// Message instances are not changed once built; all field mutation goes through the nested
  /// Builder, which writes into a private copy before freezing it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPPhotoSyncResponse : pb::GeneratedMessage<SSPPhotoSyncResponse, SSPPhotoSyncResponse.Builder> {
    /// <summary>
    /// Shared empty message: no has-flags set, an empty frozen files list and type holding
    /// PHOTO_SYNC_REQUEST. Builders start from it and MergeFrom skips it by reference.
    /// </summary>
    private static readonly SSPPhotoSyncResponse defaultInstance = new SSPPhotoSyncResponse().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal alphabetical order so MergeFrom can look names up with Array.BinarySearch;
    /// WriteTo indexes it by that position, so type is entry 3, not 0.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "files", "is_first", "is_success", "type" };
    /// <summary>
    /// Wire tags in the same order as _fieldNames, each being field number shifted left by three
    /// plus the wire type: files is 3&lt;&lt;3|2 = 26 (length-delimited), is_first 2&lt;&lt;3|0 =
    /// 16, is_success 4&lt;&lt;3|0 = 32, type 1&lt;&lt;3|0 = 8 (varints).
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 26, 16, 32, 8 };
#region Constructors
    /// <summary>
    /// Private so that only DefaultInstance and the Builder create instances; the type field starts
    /// at PHOTO_SYNC_REQUEST, which is what Type returns while HasType is false.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", Justification="Compiler-generated code doesn't require an explicit default constructor.")]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPPhotoSyncResponse() {
      type_ = global::ixdezo.SSPRequestType.PHOTO_SYNC_REQUEST;
      files_ = new pbc::PopsicleList<global::ixdezo.SSPFile>();
    }
#endregion

    /// <summary>
    /// Reading IxdeZoProtocol.Descriptor forces that class's static setup to run before this type
    /// is used, so the descriptor and accessor table referenced below are ready; the value read is
    /// discarded.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static SSPPhotoSyncResponse() { object unused = global::ixdezo.IxdeZoProtocol.Descriptor; }
    public static SSPPhotoSyncResponse DefaultInstance {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return defaultInstance; }
    }

    public override SSPPhotoSyncResponse DefaultInstanceForType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DefaultInstance; }
    }

    protected override SSPPhotoSyncResponse ThisMessage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return this; }
    }

    /// <summary>
    /// Comes from the IxdeZoProtocol static tables, which the static constructor makes sure are
    /// initialised.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPPhotoSyncResponse__Descriptor; }
    }

    /// <summary>
    /// Accessor table used by the library's reflection-style field access, also taken from
    /// IxdeZoProtocol.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<SSPPhotoSyncResponse, SSPPhotoSyncResponse.Builder> InternalFieldAccessors {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPPhotoSyncResponse__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Each scalar field pairs a value with a has-flag; the flag, not the value, decides whether
    /// WriteTo emits the field and whether MergeFrom copies it.
    /// </summary>
    public const int TypeFieldNumber = 1;
    private bool hasType;
    private global::ixdezo.SSPRequestType type_;
    public bool HasType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return type_; }
    }
    
    public const int IsFirstFieldNumber = 2;
    private bool hasIsFirst;
    private bool isFirst_;
    public bool HasIsFirst {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasIsFirst; }
    }
    public bool IsFirst {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return isFirst_; }
    }
    
    public const int FilesFieldNumber = 3;
    /// <summary>
    /// Repeated field; a PopsicleList stays mutable until MakeReadOnly freezes it, after which the
    /// message's list can no longer be changed through FilesList.
    /// </summary>
    private pbc::PopsicleList<global::ixdezo.SSPFile> files_ = new pbc::PopsicleList<global::ixdezo.SSPFile>();
    public scg::IList<global::ixdezo.SSPFile> FilesList {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return files_; }
    }
    public int FilesCount {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return files_.Count; }
    }
    /// <summary>
    /// Throws if index is outside 0 to FilesCount - 1, as the list indexer does.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public global::ixdezo.SSPFile GetFiles(int index) {
      return files_[index];
    }
    
    public const int IsSuccessFieldNumber = 4;
    private bool hasIsSuccess;
    private bool isSuccess_;
    public bool HasIsSuccess {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasIsSuccess; }
    }
    public bool IsSuccess {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return isSuccess_; }
    }
    
    /// <summary>
    /// Always true: the message has no required fields, so no check is needed before building or
    /// writing.
    /// </summary>
    public override bool IsInitialized {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes fields in ascending field number (1 to 4), then any preserved unknown fields, so
    /// unknown data read by MergeFrom goes back out unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computing the size first fills the memoized sizes of this message and of each SSPFile,
      // which the length-prefixed nested writes rely on.
      int size = SerializedSize;
      string[] field_names = _fieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[3], (int) Type, Type);
      }
      if (hasIsFirst) {
        output.WriteBool(2, field_names[1], IsFirst);
      }
      // A repeated field has no has-flag; an empty list writes nothing at all.
      if (files_.Count > 0) {
        output.WriteMessageArray(3, field_names[0], files_);
      }
      if (hasIsSuccess) {
        output.WriteBool(4, field_names[2], IsSuccess);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed"; once set, the total is returned without being recomputed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return SerializedSizeNoInline(); }
    }

    /// <summary>
    /// Sums the encoded size of each present field. For example, with IsFirst and IsSuccess set and
    /// nothing else, each bool costs a one-byte tag plus a one-byte value, giving 4.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private int SerializedSizeNoInline() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasIsFirst) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, IsFirst);
      }
      // Each file costs its tag, a length varint and the file's own encoded size; an empty list
      // adds nothing.
      foreach (global::ixdezo.SSPFile element in FilesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      if (hasIsSuccess) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, IsSuccess);
      }
      // Preserved unknown fields are counted too, as WriteTo also writes them.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Every ParseFrom overload runs the same path: a new Builder merges the input, then
    /// BuildParsed returns the frozen message. The cast is needed because MergeFrom is typed on the
    /// base builder.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncResponse ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms expect a varint length before the message bytes, so several messages can
    /// be read one after another from one stream.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncResponse ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    /// <summary>
    /// Freezes the files list and returns this so it can be chained after construction or from
    /// BuildPartial; the scalar fields have no setters on the message itself.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPPhotoSyncResponse MakeReadOnly() {
      files_.MakeReadOnly();
      return this;
    }
    
    /// <summary>
    /// CreateBuilder and CreateBuilderForType both start from DefaultInstance; ToBuilder and
    /// CreateBuilder(prototype) start from an existing message without copying it until the first
    /// change.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder(SSPPhotoSyncResponse prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Copy-on-write builder: result is either a shared frozen message (resultIsReadOnly true) or a
    /// private one that only this builder edits.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPPhotoSyncResponse, Builder> {
      protected override Builder ThisBuilder {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing DefaultInstance, so a builder that is never changed allocates no
      /// message.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom as-is; since it is treated as read-only, the first setter copies it
      /// instead of changing the caller's message.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Builder(SSPPhotoSyncResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private SSPPhotoSyncResponse result;
      
      /// <summary>
      /// Called at the start of each mutator. On the first call after sharing, it swaps in a new
      /// message and then merges the old one into it; resultIsReadOnly is cleared before that
      /// merge, so the merge's own PrepareBuilder call returns at once instead of recursing.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private SSPPhotoSyncResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPPhotoSyncResponse original = result;
          result = new SSPPhotoSyncResponse();
          resultIsReadOnly = false;
          // If original is DefaultInstance this merge returns immediately and the new message
          // stays empty; otherwise the has-flags, values, files and unknown fields are copied
          // across.
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsInitialized; }
      }
      
      protected override SSPPhotoSyncResponse MessageBeingBuilt {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops any private copy and goes back to sharing DefaultInstance, so nothing is cleared in
      /// place.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared frozen result can be handed to the clone directly; a private mutable one must be
      /// copied by merging, or both builders would edit the same message.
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
        get { return global::ixdezo.SSPPhotoSyncResponse.Descriptor; }
      }
      
      public override SSPPhotoSyncResponse DefaultInstanceForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPPhotoSyncResponse.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the private result and marks it read-only, so a later setter on this builder makes
      /// a new copy and leaves the returned message unchanged. Calling it again with no changes in
      /// between returns the same instance.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override SSPPhotoSyncResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Takes the field-by-field typed path when other is this message type; any other message
      /// falls back to the base class's generic merge.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPPhotoSyncResponse) {
          return MergeFrom((SSPPhotoSyncResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Merge rules: scalar fields are overwritten only where other has them set, files are
      /// appended after existing ones rather than replaced, and unknown fields are combined.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(SSPPhotoSyncResponse other) {
        // Reference check against the shared empty message, which has nothing to merge; it returns
        // before PrepareBuilder, so a builder still sharing a message is not forced to copy.
        if (other == global::ixdezo.SSPPhotoSyncResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasIsFirst) {
          IsFirst = other.IsFirst;
        }
        // Appends other's list as one range; other's list is not modified.
        if (other.files_.Count != 0) {
          result.files_.Add(other.files_);
        }
        if (other.HasIsSuccess) {
          IsSuccess = other.IsSuccess;
        }
        // Unknown fields that other kept from parsing are carried into this builder so they
        // survive re-serialization.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tag after tag until ReadTag reports the end of input, dispatching on each tag. Any
      /// unknown-field set is created only when first needed, seeded from the builder's existing
      /// UnknownFields, and is stored back when reading stops.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from input that identifies fields by name instead
          // of by number; the name is mapped to its wire tag so the switch below handles both
          // kinds of input the same way.
          if(tag == 0 && field_name != null) {
            // Binary search needs _fieldNames sorted ordinally; a negative result means the name
            // is not one of the four fields.
            int field_ordinal = global::System.Array.BinarySearch(_fieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognised name is kept as an unknown field, and continue skips the switch
              // for it.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // The default branch is listed before the numbered cases, but C# chooses by value, so 8,
          // 16, 26 and 32 still reach their own cases.
          switch (tag) {
            case 0: {
              // A zero tag with no field name is not a legal field, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group; unknown fields
              // gathered so far are saved before the early return.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, such as a field number added after this type was made, is kept in
              // the unknown-field set rather than dropped.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Type is a varint enum. ReadEnum sets type_ and returns true only for a value that
            // maps to a known SSPRequestType member.
            case 8: {
              object unknown;
              if(input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
                // A number with no matching enum member is kept as a raw varint under field 1, so
                // HasType stays false but the value is written again by WriteTo.
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            // ReadBool's return value becomes the has-flag, so the flag reflects whether a value
            // was actually read.
            case 16: {
              result.hasIsFirst = input.ReadBool(ref result.isFirst_);
              break;
            }
            // Each SSPFile read is appended to the list, so a files field repeated in the input
            // adds to it and does not reset it.
            case 26: {
              input.ReadMessageArray(tag, field_name, result.files_, global::ixdezo.SSPFile.DefaultInstance, extensionRegistry);
              break;
            }
            // Same pattern as tag 16, for is_success.
            case 32: {
              result.hasIsSuccess = input.ReadBool(ref result.isSuccess_);
              break;
            }
          }
        }
        
        // Publishes the unknown fields gathered during the read; when none were seen, the existing
        // set is left as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      public bool HasType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasType; }
      }
      /// <summary>
      /// Getters read result directly without PrepareBuilder, so reading never forces a copy; the
      /// setter goes through SetType.
      /// </summary>
      public global::ixdezo.SSPRequestType Type {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Type; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetType(value); }
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="value")]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to the PHOTO_SYNC_REQUEST default and clears the flag, so Type still
      /// reads that value but WriteTo omits the field.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.PHOTO_SYNC_REQUEST;
        return this;
      }
      
      public bool HasIsFirst {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasIsFirst; }
      }
      public bool IsFirst {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsFirst; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetIsFirst(value); }
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="value")]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetIsFirst(bool value) {
        PrepareBuilder();
        result.hasIsFirst = true;
        result.isFirst_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearIsFirst() {
        PrepareBuilder();
        result.hasIsFirst = false;
        result.isFirst_ = false;
        return this;
      }
      
      /// <summary>
      /// Calls PrepareBuilder so the caller gets the builder's own mutable list; changes made
      /// through it show up in what BuildPartial returns.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPFile> FilesList {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder().files_; }
      }
      public int FilesCount {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.FilesCount; }
      }
      /// <summary>
      /// Reads the current result without copying; the index must be between 0 and FilesCount - 1.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public global::ixdezo.SSPFile GetFiles(int index) {
        return result.GetFiles(index);
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder, so a failed call leaves a shared result unshared;
      /// an index outside the list fails in the list's indexer.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetFiles(int index, global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.files_[index] = value;
        return this;
      }
      /// <summary>
      /// The nested builder is built once at the time of the call; later changes to that builder do
      /// not reach this list.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetFiles(int index, global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.files_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Null entries are rejected; the file is appended after any existing ones.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddFiles(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.files_.Add(value);
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddFiles(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.files_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the whole sequence after existing entries, in the order enumerated.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddRangeFiles(scg::IEnumerable<global::ixdezo.SSPFile> values) {
        PrepareBuilder();
        result.files_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the private list after PrepareBuilder has made one, so a shared or built message's
      /// list is left as it was.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearFiles() {
        PrepareBuilder();
        result.files_.Clear();
        return this;
      }
      
      public bool HasIsSuccess {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasIsSuccess; }
      }
      public bool IsSuccess {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsSuccess; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetIsSuccess(value); }
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="value")]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetIsSuccess(bool value) {
        PrepareBuilder();
        result.hasIsSuccess = true;
        result.isSuccess_ = value;
        return this;
      }
      /// <summary>
      /// Like ClearIsFirst: the flag and the value both go back to false, so WriteTo omits the
      /// field.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearIsSuccess() {
        PrepareBuilder();
        result.hasIsSuccess = false;
        result.isSuccess_ = false;
        return this;
      }
    }
  }
  
  #endregion
  
}
