/*
 * Holds a protocol buffer message with an enum request type, a string PC id and a repeated list of
 * SSPFile entries, and converts it to and from the binary wire format. A message is not changed
 * after it is built: the nested Builder edits a private copy, and BuildPartial freezes that copy
 * and hands it out. Parsing runs through a fresh Builder whose MergeFrom reads tags from a coded
 * stream and sends each one either to a field or to the unknown-field set. Writing first computes
 * and caches the encoded size, then emits only the fields whose presence flags are set, followed
 * by any unknown fields kept from parsing.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace ixdezo {
  #region Messages
  /// <summary>
  /// Each singular field pairs a value with a has-flag. The value can hold a default while the flag
  /// stays false, and only the flag decides whether the field is written or merged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPPhotoSyncRequest : pb::GeneratedMessage<SSPPhotoSyncRequest, SSPPhotoSyncRequest.Builder> {
    #region Constructors
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPPhotoSyncRequest() {
      // Sets type_ to PHOTO_SYNC_REQUEST but leaves hasType false. A fresh message therefore
      // reports that value from Type, yet WriteTo leaves the field out.
      type_ = global::ixdezo.SSPRequestType.PHOTO_SYNC_REQUEST;
      pcId_ = "";
      files_ = new pbc::PopsicleList<global::ixdezo.SSPFile>();
      memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// A shared empty message, frozen by MakeReadOnly during type setup. New builders start from it
    /// without copying, and Builder.MergeFrom returns at once when it is handed this exact
    /// instance, compared by reference.
    /// </summary>
    private static readonly SSPPhotoSyncRequest defaultInstance = new SSPPhotoSyncRequest().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order, which Array.BinarySearch in MergeFrom requires. Entry i
    /// here pairs with tag i in _fieldTags, so the two arrays must stay in step and in this order.
    /// </summary>
    private static readonly string[] _cpTable = new string[] { "files", "pc_id", "type" };
    /// <summary>
    /// Each wire tag is the field number times 8 plus the wire type. So files is 3*8+2=26
    /// (length-delimited), pc_id is 2*8+2=18 and type is 1*8+0=8 (varint). The same values appear
    /// as the case labels in MergeFrom.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 26, 18, 8 };
    
    public static SSPPhotoSyncRequest DefaultInstance {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return defaultInstance; }
    }
    
    public override SSPPhotoSyncRequest DefaultInstanceForType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DefaultInstance; }
    }
    
    protected override SSPPhotoSyncRequest ThisMessage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return this; }
    }
    
    /// <summary>
    /// Comes from the static tables of IxdeZoProtocol. The static constructor at the end of the
    /// class makes sure those tables are built before this is read.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPPhotoSyncRequest__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPPhotoSyncRequest, SSPPhotoSyncRequest.Builder> InternalFieldAccessors {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPPhotoSyncRequest__FieldAccessorTable; }
    }
    #endregion
    
    #region Fields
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
    
    public const int PcIdFieldNumber = 2;
    private bool hasPcId;
    private string pcId_ = "";
    public bool HasPcId {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasPcId; }
    }
    public string PcId {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return pcId_; }
    }
    
    public const int FilesFieldNumber = 3;
    private pbc::PopsicleList<global::ixdezo.SSPFile> files_ = new pbc::PopsicleList<global::ixdezo.SSPFile>();
    public scg::IList<global::ixdezo.SSPFile> FilesList {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return files_; }
    }
    public int FilesCount {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return files_.Count; }
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public global::ixdezo.SSPFile GetFiles(int index) {
      return files_[index];
    }
    
    /// <summary>
    /// A value of -1 means the encoded size has not been computed yet. ComputeSerializedSize
    /// replaces it on first use, and nothing in this type sets it back to -1.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// Always true: this message puts no checks on its fields, so any mix of set and unset fields
    /// counts as complete.
    /// </summary>
    public override bool IsInitialized {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return true;
      }
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before anything is written. The returned value is not used
      // here; it is only cached.
      ComputeSerializedSize();
      // Indexes into the sorted name table: 2 is type, 1 is pc_id and 0 is files. The writer
      // receives both the field number and the name.
      string[] field_names = _cpTable;
      if (hasType) {
        output.WriteEnum(1, field_names[2], (int) Type, Type);
      }
      if (hasPcId) {
        output.WriteString(2, field_names[1], PcId);
      }
      // An empty files list writes nothing. WriteMessageArray gets the whole list and writes each
      // element under field 3.
      if (files_.Count > 0) {
        output.WriteMessageArray(3, field_names[0], files_);
      }
      // Unknown fields collected while parsing are appended last. Values this type does not
      // recognise, including undefined enum numbers, therefore survive a parse followed by a
      // re-write.
      UnknownFields.WriteTo(output);
    }
    public override int SerializedSize {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        // Returns the cached size when there is one, and otherwise computes and caches it.
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return ComputeSerializedSize();
      }
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private int ComputeSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasPcId) {
        size += pb::CodedOutputStream.ComputeStringSize(2, PcId);
      }
      // Loops over every element even though WriteTo skips an empty list; an empty list simply
      // adds 0.
      foreach (global::ixdezo.SSPFile element in FilesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    #endregion
    
    #region Static Methods
    /// <summary>
    /// Each ParseFrom overload creates an empty builder, merges the input into it and returns
    /// BuildParsed, so every parse yields a new frozen message. Overloads that take an
    /// ExtensionRegistry pass it on to the merge.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix first and merge only that many bytes. This lets
    /// several messages be read one after another from the same stream.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPPhotoSyncRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPPhotoSyncRequest MakeReadOnly() {
      files_.MakeReadOnly();
      return this;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder(SSPPhotoSyncRequest prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// A copy-on-write editor. Its result is either a shared frozen message (resultIsReadOnly true)
    /// or a private copy being changed. Every mutator calls PrepareBuilder first, while readers
    /// such as HasType, FilesCount and GetFiles read result directly and never copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPPhotoSyncRequest, Builder> {
      protected override Builder ThisBuilder {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return this; }}
      #region Constructors
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Builder(SSPPhotoSyncRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// True while result may be shared with other holders, which means it must be copied before
      /// any write.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPPhotoSyncRequest result;
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private SSPPhotoSyncRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPPhotoSyncRequest original = result;
          result = new SSPPhotoSyncRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      #endregion
      
      public override bool IsInitialized {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsInitialized; }
      }
      
      protected override SSPPhotoSyncRequest MessageBeingBuilt {
        // Goes through PrepareBuilder, so base-class code that reaches the message this way always
        // gets a private, writable copy.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder(); }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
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
        get { return global::ixdezo.SSPPhotoSyncRequest.Descriptor; }
      }
      
      public override SSPPhotoSyncRequest DefaultInstanceForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPPhotoSyncRequest.DefaultInstance; }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override SSPPhotoSyncRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPPhotoSyncRequest) {
          return MergeFrom((SSPPhotoSyncRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(SSPPhotoSyncRequest other) {
        // This is a reference check: an empty message that is a different instance still goes
        // through the full merge, with the same result.
        if (other == global::ixdezo.SSPPhotoSyncRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasPcId) {
          PcId = other.PcId;
        }
        if (other.files_.Count != 0) {
          result.files_.Add(other.files_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 that comes with a name is resolved by looking the name up in _cpTable and
          // replacing it with the paired wire tag. A name that is not in the table is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cpTable, field_name, global::System.StringComparer.Ordinal);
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
            // A tag of 0 with no name is never valid in the wire format, so it stops the parse
            // with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group. The unknown
              // fields gathered so far are saved before returning.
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
              // ReadEnum returns true for a number defined in SSPRequestType. An undefined number
              // comes back as an int in unknown and is stored as varint field 1 among the unknown
              // fields. In that case type stays unset, but the value is kept for re-writing.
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
              // If pc_id appears more than once in the input, each read overwrites the previous
              // one, so the last value wins.
              result.hasPcId = input.ReadString(ref result.pcId_);
              break;
            }
            case 26: {
              // Reads one or more SSPFile messages under this tag and appends them to files_,
              // using SSPFile.DefaultInstance as the prototype for each.
              input.ReadMessageArray(tag, field_name, result.files_, global::ixdezo.SSPFile.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        // Reached at the end of the input. The gathered set, which already includes the prior
        // unknown fields, replaces the set on this builder.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      #region Properties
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
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.PHOTO_SYNC_REQUEST;
        return this;
      }
      
      public bool HasPcId {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasPcId; }
      }
      public string PcId {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.PcId; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetPcId(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetPcId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPcId = true;
        result.pcId_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearPcId() {
        PrepareBuilder();
        result.hasPcId = false;
        result.pcId_ = "";
        return this;
      }
      
      public pbc::IPopsicleList<global::ixdezo.SSPFile> FilesList {
        // Prepares a copy and then returns that copy's writable list, so edits through it change
        // the message being built directly. After BuildPartial the same list object is frozen
        // together with that message.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder().files_; }
      }
      public int FilesCount {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.FilesCount; }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public global::ixdezo.SSPFile GetFiles(int index) {
        return result.GetFiles(index);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetFiles(int index, global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.files_[index] = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetFiles(int index, global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.files_[index] = builderForValue.Build();
        return this;
      }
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
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddRangeFiles(scg::IEnumerable<global::ixdezo.SSPFile> values) {
        PrepareBuilder();
        result.files_.Add(values);
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearFiles() {
        // Empties the private copy's list. The shared message it was copied from keeps its own
        // files.
        PrepareBuilder();
        result.files_.Clear();
        return this;
      }
      #endregion
      
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static SSPPhotoSyncRequest() {
      // Referencing the file descriptor forces the static setup of IxdeZoProtocol, so
      // Descriptor and the accessor table are ready before this type is used.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  #endregion
}
