/*
 * Defines an immutable protocol buffer message that holds a request type, a repeated list of
 * SSPFile entries and two optional booleans, along with a mutable Builder that produces it. A
 * Builder starts out sharing a read-only instance and copies it only on the first change, through
 * PrepareBuilder, so Build can hand out the builder's own object and freeze it. All parsing goes
 * through a Builder: MergeFrom reads tags from a coded stream, routes each known tag to its field,
 * and keeps any other tag in the unknown-field set so it can be written back out. Serialization
 * writes the fields in field-number order and stores the computed byte size in the message on
 * first use.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace ixdezo {
  #region Messages
  /// <summary>
  /// Each scalar field has a has-flag stored separately from its value. This lets a field
  /// explicitly set to its default be told apart from an absent one, and only fields whose flag is
  /// set are sized and written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPDeleteFileRequest : pb::GeneratedMessage<SSPDeleteFileRequest, SSPDeleteFileRequest.Builder> {
    /// <summary>
    /// The shared empty message that every new Builder starts from and that Clear returns to. It is
    /// frozen at creation, so PrepareBuilder copies it before any write, and MergeFrom skips it by
    /// a reference comparison.
    /// </summary>
    private static readonly SSPDeleteFileRequest defaultInstance = new SSPDeleteFileRequest().MakeReadOnly();
    /// <summary>
    /// Field names are kept in ordinal sorted order so MergeFrom can binary-search them. Each entry
    /// lines up by index with the tag in _ixdeZoProtocolFieldTags, so the two arrays must be
    /// edited together.
    /// </summary>
    private static readonly string[] _ixdeZoProtocolFieldNames = new string[] { "file", "isSync", "isTrash", "type" };
    /// <summary>
    /// Wire tags follow the protocol buffer rule (field number &lt;&lt; 3) | wire type, aligned by
    /// index with the sorted names. "type" maps to 8 (field 1, varint), "file" to 18 (field 2,
    /// length-delimited), "isSync" to 24 (field 3, varint) and "isTrash" to 32 (field 4, varint).
    /// </summary>
    private static readonly uint[] _ixdeZoProtocolFieldTags = new uint[] { 18, 24, 32, 8 };
    
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Presence flag for type_. Type still returns GET_DELETE_FILE_REQUEST when this is false, so
    /// callers must check HasType to tell "unset" from "set to the first value".
    /// </summary>
    private bool hasType;
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_DELETE_FILE_REQUEST;
    
    public const int FileFieldNumber = 2;
    /// <summary>
    /// Repeated field. It stays mutable while a Builder owns the message, and MakeReadOnly freezes
    /// it when the message is built.
    /// </summary>
    private pbc::PopsicleList<global::ixdezo.SSPFile> file_ = new pbc::PopsicleList<global::ixdezo.SSPFile>();
    
    public const int IsSyncFieldNumber = 3;
    private bool hasIsSync;
    private bool isSync_;
    
    public const int IsTrashFieldNumber = 4;
    private bool hasIsTrash;
    private bool isTrash_;
    
    /// <summary>
    /// Holds -1 until CalculateSize runs, and the computed byte count after that. The cache is
    /// never reset, so it relies on the message not changing once its size has been asked for.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPDeleteFileRequest() { }
    
    /// <summary>
    /// Shared read-only empty message with every field absent and an empty file list.
    /// </summary>
    public static SSPDeleteFileRequest DefaultInstance {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return defaultInstance; }
    }
    
    public override SSPDeleteFileRequest DefaultInstanceForType {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DefaultInstance; }
    }
    
    protected override SSPDeleteFileRequest ThisMessage {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return this; }
    }
    
    /// <summary>
    /// Reflection metadata comes from static tables on IxdeZoProtocol. The static constructor at
    /// the end of the class touches that type first so these tables exist before they are read.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPDeleteFileRequest__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPDeleteFileRequest, SSPDeleteFileRequest.Builder> InternalFieldAccessors {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPDeleteFileRequest__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Returns true only after SetType or parsing has stored a known enum value. A value that could
    /// not be mapped to the enum leaves this false.
    /// </summary>
    public bool HasType {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return type_; }
    }
    
    /// <summary>
    /// On a built message this list is frozen by MakeReadOnly, so changes must go through a
    /// Builder.
    /// </summary>
    public scg::IList<global::ixdezo.SSPFile> FileList {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return file_; }
    }
    public int FileCount {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return file_.Count; }
    }
    /// <summary>
    /// The index must be within 0 to FileCount - 1. The list indexer decides what happens when it
    /// is out of range.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public global::ixdezo.SSPFile GetFile(int index) {
      return file_[index];
    }
    
    public bool HasIsSync {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasIsSync; }
    }
    public bool IsSync {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return isSync_; }
    }
    
    public bool HasIsTrash {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasIsTrash; }
    }
    public bool IsTrash {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return isTrash_; }
    }
    
    /// <summary>
    /// No field is required and nested files are not checked here, so every instance counts as
    /// initialized and BuildParsed never rejects one on that ground.
    /// </summary>
    public override bool IsInitialized {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes set fields in ascending field-number order, then any preserved unknown fields, so a
    /// parsed message is written back with its unknown data intact.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing. The result is discarded here, and later
      // SerializedSize reads come from the cache.
      CalculateSize();
      // The name array is sorted by name, not by field number, so each write below picks its name
      // by sorted index. For example, field 1 "type" uses field_names[3] and field 2 "file" uses
      // field_names[0].
      string[] field_names = _ixdeZoProtocolFieldNames;
      if (hasType) {
        // The enum is passed both as its int wire value and as the typed value, so the output
        // stream can use either the number or the name.
        output.WriteEnum(1, field_names[3], (int) Type, Type);
      }
      // An empty list writes nothing. Each element is written as its own length-delimited entry
      // with tag 18.
      if (file_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], file_);
      }
      if (hasIsSync) {
        output.WriteBool(3, field_names[1], IsSync);
      }
      if (hasIsTrash) {
        output.WriteBool(4, field_names[2], IsTrash);
      }
      // Unknown fields collected during parsing come last, after every known field.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// Returns the cached size when one exists, and otherwise computes and caches it through
    /// CalculateSize.
    /// </summary>
    public override int SerializedSize {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { 
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalculateSize();
      }
    }
    
    /// <summary>
    /// Adds up the tag and value size of each present field, each list element and the unknown
    /// fields. For example, with only Type and IsSync set and no files, the result is the enum size
    /// for field 1 plus the bool size for field 3.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      // Every element counts, and there is no has-flag for the repeated field. An empty list adds
      // 0, which matches WriteTo skipping it.
      foreach (global::ixdezo.SSPFile element in FileList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      if (hasIsSync) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, IsSync);
      }
      if (hasIsTrash) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, IsTrash);
      }
      size += UnknownFields.SerializedSize;
      // The cache is written only here. WriteTo and SerializedSize both reach this point on first
      // use.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload makes a fresh Builder, merges the input into it and calls
    /// BuildParsed, so the result is a new frozen message and never the shared default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPDeleteFileRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPDeleteFileRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPDeleteFileRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPDeleteFileRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPDeleteFileRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPDeleteFileRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes as one message. This lets
    /// several messages be read one after another from the same stream.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPDeleteFileRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPDeleteFileRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPDeleteFileRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPDeleteFileRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes only the file list. Scalar fields have no public setters on the message, so the list
    /// is the only part that needs locking. Returns this so the static field initializer and
    /// BuildPartial can chain the call.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPDeleteFileRequest MakeReadOnly() {
      file_.MakeReadOnly();
      return this;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this message and copies it only on its first change, so converting an
    /// unchanged message costs no copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder(SSPDeleteFileRequest prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Mutable companion to the message. It holds one result object and a flag saying whether that
    /// object is shared or frozen. Every setter calls PrepareBuilder first, so a shared instance is
    /// never changed in place.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPDeleteFileRequest, Builder> {
      /// <summary>
      /// True while result is the shared default, a caller-supplied message or an already built
      /// message. Any of these must be copied before a write.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPDeleteFileRequest result;
      
      protected override Builder ThisBuilder {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return this; }
      }
      
      /// <summary>
      /// Starts by pointing at the shared default rather than allocating, and the first setter
      /// performs the copy.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Shares the given message without copying it. Because of the read-only flag, the first
      /// change creates a private copy and the prototype stays untouched.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Builder(SSPDeleteFileRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step that every mutating member calls first. It swaps in a new empty message
      /// and then merges the old content into it.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private SSPDeleteFileRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPDeleteFileRequest original = result;
          result = new SSPDeleteFileRequest();
          // The flag must be cleared before MergeFrom runs. MergeFrom calls PrepareBuilder again,
          // and with the flag still set that call would start another copy and recurse.
          resultIsReadOnly = false;
          // When original is the default instance, MergeFrom returns at once and result stays
          // empty. Otherwise the fields, files and unknown fields are copied over.
          MergeFrom(original);
        }
        return result;
      }
      
      /// <summary>
      /// Reads straight from result without copying. This is always true, because the message's
      /// IsInitialized is.
      /// </summary>
      public override bool IsInitialized {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// The base builder class reaches the message through this property, so it also gets a
      /// writable copy.
      /// </summary>
      protected override SSPDeleteFileRequest MessageBeingBuilt {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops the current result instead of clearing it field by field. Any message already built
      /// from this builder keeps its data.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared or frozen result can be shared by the clone as well. A result still being edited
      /// is copied through MergeFrom, so the two builders never change the same object.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPDeleteFileRequest.Descriptor; }
      }
      
      public override SSPDeleteFileRequest DefaultInstanceForType {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPDeleteFileRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns the builder's own object without copying it. Building twice in a row
      /// returns the same instance, and a later setter call makes the builder copy again before
      /// changing anything.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override SSPDeleteFileRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Uses the typed merge for this message type. Any other message goes to the base class's
      /// descriptor-based merge.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPDeleteFileRequest) {
          return MergeFrom((SSPDeleteFileRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(SSPDeleteFileRequest other) {
        // Merging the empty default would change nothing, so the method returns before
        // PrepareBuilder and no copy is made.
        if (other == global::ixdezo.SSPDeleteFileRequest.DefaultInstance) return this;
        PrepareBuilder();
        // Set scalars in other overwrite the ones here and unset scalars leave them alone. Files
        // are appended, not replaced: 2 files here merged with 3 in other gives 5, in that order.
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.file_.Count != 0) {
          result.file_.Add(other.file_);
        }
        if (other.HasIsSync) {
          IsSync = other.IsSync;
        }
        if (other.HasIsTrash) {
          IsTrash = other.IsTrash;
        }
        // Unknown fields from other are combined with the ones already held, so data from both
        // sources is kept.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream ends or an end-group tag arrives. Each known tag fills its
      /// field in result, and every other tag is stored in a lazily created unknown-field builder.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unrecognized field shows up, by copying the existing unknown
        // fields, so input with only known fields allocates nothing here.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from inputs that identify fields by name. The name is
          // mapped to its numeric tag and the switch below handles it like binary input.
          if(tag == 0 && field_name != null) {
            // The binary search needs _ixdeZoProtocolFieldNames to stay in ordinal sorted order
            // ("file" < "isSync" < "isTrash" < "type"). A name added out of order can make the
            // lookup miss and send a known field to the unknown-field set.
            int field_ordinal = global::System.Array.BinarySearch(_ixdeZoProtocolFieldNames, field_name, global::System.StringComparer.Ordinal);
            // The tag array is indexed in step with the sorted name array, so a hit gives the
            // matching tag, for example "isSync" at index 1 gives 24.
            if(field_ordinal >= 0)
              tag = _ixdeZoProtocolFieldTags[field_ordinal];
            else {
              // An unrecognized name is kept as an unknown field, and continue skips the numeric
              // switch.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is invalid on the wire, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside an outer message.
              // Reading stops at that point, and the unknown fields gathered so far are stored
              // before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept whole in the unknown-field set, so WriteTo can write it
              // back.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // When the number on the wire is not a member of SSPRequestType, ReadEnum returns
              // false, hasType stays as it was, and the raw number comes back in unknown.
              if(input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // The unrecognized enum number is kept as a varint under field 1, so writing the
                // message again still includes it.
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              // Each occurrence of tag 18 appends elements to the existing list, and
              // SSPFile.DefaultInstance serves as the prototype for parsing each one.
              input.ReadMessageArray(tag, field_name, result.file_, global::ixdezo.SSPFile.DefaultInstance, extensionRegistry);
              break;
            }
            case 24: {
              // The has-flag takes ReadBool's return value, so it is set only when a value was
              // actually read. A later occurrence of the same tag overwrites the earlier value.
              result.hasIsSync = input.ReadBool(ref result.isSync_);
              break;
            }
            case 32: {
              result.hasIsTrash = input.ReadBool(ref result.isTrash_);
              break;
            }
          }
        }
        
        // Reached when the stream ends. The collected unknown fields replace the current set,
        // which already includes the old ones because the builder was seeded from them.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasType {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasType; }
      }
      /// <summary>
      /// The getter reads result without copying, and the setter goes through SetType, which copies
      /// first when needed.
      /// </summary>
      public global::ixdezo.SSPRequestType Type {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Type; }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetType(value); }
      }
      /// <summary>
      /// Sets the presence flag together with the value, so even GET_DELETE_FILE_REQUEST is written
      /// once it has been set explicitly.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      /// <summary>
      /// Restores both the flag and the default value, so the field is left out of serialization
      /// again.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.GET_DELETE_FILE_REQUEST;
        return this;
      }
      
      /// <summary>
      /// Calls PrepareBuilder before returning the list, so callers always receive the builder's
      /// private, writable list and never a frozen or shared one.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPFile> FileList {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder().file_; }
      }
      /// <summary>
      /// Read-only access that skips PrepareBuilder, so reading the count never triggers a copy.
      /// </summary>
      public int FileCount {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.FileCount; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public global::ixdezo.SSPFile GetFile(int index) {
        return result.GetFile(index);
      }
      /// <summary>
      /// Both SetFile overloads reject null before copying and replace an existing slot, so the
      /// index must already exist.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetFile(int index, global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.file_[index] = value;
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetFile(int index, global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The builder is built at this moment, and the resulting message is stored, not the
        // builder.
        result.file_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Both AddFile overloads reject null and append to the end of the list.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.file_.Add(value);
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddFile(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.file_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values in enumeration order after any existing files.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddRangeFile(scg::IEnumerable<global::ixdezo.SSPFile> values) {
        PrepareBuilder();
        result.file_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the private copy. Messages already built from this builder keep their files.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearFile() {
        PrepareBuilder();
        result.file_.Clear();
        return this;
      }
      /// <summary>
      /// Reads the flag on the current result without copying it.
      /// </summary>
      public bool HasIsSync {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasIsSync; }
      }
      public bool IsSync {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsSync; }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetIsSync(value); }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetIsSync(bool value) {
        PrepareBuilder();
        result.hasIsSync = true;
        result.isSync_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value to false, so the field is dropped from size and output.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearIsSync() {
        PrepareBuilder();
        result.hasIsSync = false;
        result.isSync_ = false;
        return this;
      }
      
      /// <summary>
      /// Like HasIsSync, this reads the flag without causing a copy.
      /// </summary>
      public bool HasIsTrash {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasIsTrash; }
      }
      public bool IsTrash {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsTrash; }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetIsTrash(value); }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetIsTrash(bool value) {
        PrepareBuilder();
        result.hasIsTrash = true;
        result.isTrash_ = value;
        return this;
      }
      /// <summary>
      /// Resets the flag and value together, so the field is no longer written.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearIsTrash() {
        PrepareBuilder();
        result.hasIsTrash = false;
        result.isTrash_ = false;
        return this;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static SSPDeleteFileRequest() {
      // Reading the descriptor forces IxdeZoProtocol to initialize before this type's
      // descriptor or accessor table is used. The comparison result is discarded on purpose.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }

  #endregion
  
}
