/*
 * Defines an immutable protocol buffer message that pairs a request type enum with two SSPFile
 * sub-messages, a source and a target, and a nested Builder that creates and edits instances. Each
 * field keeps a has-flag apart from its value, so an unset field and a field set to its default
 * are told apart when writing and merging. The static ParseFrom and ParseDelimitedFrom overloads
 * each make a fresh Builder, merge the input into it, and call BuildParsed. The Builder is
 * copy-on-write: it starts out pointing at a shared read-only instance and copies it before the
 * first change. WriteTo and SerializedSize walk the same set fields in field-number order, and the
 * byte count is cached in the message after the first calculation.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPRenameFileRequest : pb::GeneratedMessage<SSPRenameFileRequest, SSPRenameFileRequest.Builder> {
    private SSPRenameFileRequest() { }
    /// <summary>
    /// The shared empty message. It is returned by DefaultInstance, used as the starting point of
    /// new builders, and used as a reference-equality marker to skip merges that have nothing to
    /// add.
    /// </summary>
    private static readonly SSPRenameFileRequest defaultInstance = new SSPRenameFileRequest().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom binary-searches it to turn a field name from
    /// the input into a tag. Indexes 0, 1 and 2 line up with _fieldTags and with the indexes
    /// WriteTo uses.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "source_file", "target_file", "type" };
    /// <summary>
    /// Wire tags are (field number &lt;&lt; 3) | wire type. source_file is (2 &lt;&lt; 3) | 2 = 18
    /// and target_file is (3 &lt;&lt; 3) | 2 = 26, both length-delimited. type is (1 &lt;&lt; 3) |
    /// 0 = 8, a varint.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 18, 26, 8 };
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// Starts at the same enum value that ClearType resets to, so an unset Type reads back as
    /// GET_RENAME_FILE_REQUEST.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_RENAME_FILE_REQUEST;
    
    public const int SourceFileFieldNumber = 2;
    private bool hasSourceFile;
    /// <summary>
    /// Stays null until a builder sets or merges it. The public SourceFile getter replaces null
    /// with SSPFile.DefaultInstance.
    /// </summary>
    private global::ixdezo.SSPFile sourceFile_;
    
    public const int TargetFileFieldNumber = 3;
    private bool hasTargetFile;
    private global::ixdezo.SSPFile targetFile_;
    
    /// <summary>
    /// -1 means the size has not been computed yet. CalculateSize fills it in on the first call,
    /// and later SerializedSize calls return it without walking the fields again.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    public static SSPRenameFileRequest DefaultInstance {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override SSPRenameFileRequest DefaultInstanceForType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DefaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    protected override SSPRenameFileRequest ThisMessage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return this; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbd::MessageDescriptor Descriptor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPRenameFileRequest__Descriptor; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    protected override pb::FieldAccess.FieldAccessorTable<SSPRenameFileRequest, SSPRenameFileRequest.Builder> InternalFieldAccessors {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPRenameFileRequest__FieldAccessorTable; }
    }
    
    public bool HasType {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasType; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::ixdezo.SSPRequestType Type {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return type_; }
    }
    
    public bool HasSourceFile {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasSourceFile; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::ixdezo.SSPFile SourceFile {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return sourceFile_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }
    
    public bool HasTargetFile {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasTargetFile; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::ixdezo.SSPFile TargetFile {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return targetFile_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }
    
    /// <summary>
    /// Always true because nothing here checks for required fields.
    /// </summary>
    public override bool IsInitialized {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return true;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here computes and caches this message's size before any bytes are
      // written. The local is not used after that.
      int size = SerializedSize;
      string[] field_names = _fieldNames;
      // Only fields whose has-flag is set are written. They go out in field-number order 1, 2, 3,
      // and each is paired with its name from _fieldNames by index: 2 is type, 0 is source_file, 1
      // is target_file.
      if (hasType) {
        output.WriteEnum(1, field_names[2], (int) Type, Type);
      }
      if (hasSourceFile) {
        output.WriteMessage(2, field_names[0], SourceFile);
      }
      if (hasTargetFile) {
        output.WriteMessage(3, field_names[1], TargetFile);
      }
      // Unknown fields captured during parsing are written back after the known ones, so they
      // survive a parse and rewrite.
      UnknownFields.WriteTo(output);
    }
    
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
    /// Adds the same fields WriteTo writes, under the same has-flags, so the cached size matches
    /// the bytes produced. For example, an enum value below 128 costs 2 bytes (tag plus one varint
    /// byte), and a 10-byte SSPFile costs 1 + 1 + 10 = 12 (tag, length prefix, body).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private int CalculateSize() {
      // Checked again here as well as in SerializedSize, so a direct call also reuses the cached
      // value.
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasSourceFile) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, SourceFile);
      }
      if (hasTargetFile) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, TargetFile);
      }
      size += UnknownFields.SerializedSize;
      // The message is not changed once built, so the cached value stays correct for this
      // instance.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each parse overload makes a fresh builder, merges the input into it, and freezes the result
    /// with BuildParsed. The cast is needed because the base MergeFrom returns the base builder
    /// type.
    /// </summary>
    public static SSPRenameFileRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPRenameFileRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPRenameFileRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPRenameFileRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPRenameFileRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPRenameFileRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPRenameFileRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      // Delimited variants read a length prefix first and only the bytes it covers, so several
      // messages can be read one after another from the same stream.
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPRenameFileRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPRenameFileRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPRenameFileRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the instance unchanged. Edits are blocked because builders stop mutating a result
    /// once it is marked read-only, not by anything in the message itself.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPRenameFileRequest MakeReadOnly() {
      return this;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, when PrepareBuilder copies it.
    /// The original is never changed.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder(SSPRenameFileRequest prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Reading IxdeZoProtocol.Descriptor runs that class's static initialization before this type
    /// is used, so the descriptor and accessor tables that Descriptor and InternalFieldAccessors
    /// return are ready. The comparison's result is thrown away.
    /// </summary>
    static SSPRenameFileRequest() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
    
    /// <summary>
    /// Builds SSPRenameFileRequest instances using copy-on-write over one result object. Every
    /// setter, clearer and merge goes through PrepareBuilder first, and BuildPartial hands the
    /// result out and marks it read-only, so a built message never changes afterward.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPRenameFileRequest, Builder> {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      protected override Builder ThisBuilder {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return this; }
      }
      /// <summary>
      /// True while result is shared, either the default instance, a prototype, or a message
      /// already handed out. A write must copy it first.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPRenameFileRequest result;
      
      /// <summary>
      /// Starts out sharing the default instance, and no copy is made until the first change.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Builder(SSPRenameFileRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copies the result once, on the first change after it became read-only. It swaps in a new
      /// empty instance, clears the flag, and merges the old fields in. The flag must be cleared
      /// before MergeFrom, because MergeFrom calls back into PrepareBuilder and would otherwise
      /// copy again.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private SSPRenameFileRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPRenameFileRequest original = result;
          result = new SSPRenameFileRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsInitialized; }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      protected override SSPRenameFileRequest MessageBeingBuilt {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops any changes by pointing back at the shared default instance. Nothing is allocated
      /// until the next change.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders, since either one copies it before
      /// writing. A result that is still being edited has to be copied into a new builder, so edits
      /// made through one builder do not show up in the other.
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
        get { return global::ixdezo.SSPRenameFileRequest.Descriptor; }
      }
      
      public override global::ixdezo.SSPRenameFileRequest DefaultInstanceForType {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPRenameFileRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// The first call freezes the current result and returns it. Later calls without changes in
      /// between return the same instance. A change made afterward copies the result first, so what
      /// was handed out is not changed.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::ixdezo.SSPRenameFileRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of this type take the field-by-field merge below. Any other message goes to the
      /// base class's generic merge.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPRenameFileRequest) {
          return MergeFrom((SSPRenameFileRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(SSPRenameFileRequest other) {
        // Reference check only. Merging the shared empty instance is skipped without calling
        // PrepareBuilder, so a read-only result is not copied for nothing.
        if (other == global::ixdezo.SSPRenameFileRequest.DefaultInstance) return this;
        PrepareBuilder();
        // Scalar fields are overwritten when the other message has them set. Sub-message fields go
        // through MergeSourceFile and MergeTargetFile, which combine their contents instead.
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasSourceFile) {
          MergeSourceFile(other.SourceFile);
        }
        if (other.HasTargetFile) {
          MergeTargetFile(other.TargetFile);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known fields are stored into
      /// the result, and every other field is collected into an unknown-field set that is attached
      /// at the end. A field that appears more than once is handled again each time: type keeps the
      /// last value, and sub-messages are merged together.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field turns up, starting from the unknown fields
        // already held, so inputs with no unknown fields allocate nothing.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input identified the field by name rather than by
          // number. The name is mapped to its tag through the sorted _fieldNames, and an unknown
          // name is kept as an unknown field.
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
            case 0: {
              // Tag 0 is never a valid field tag, so a zero tag without a matching name is
              // rejected as malformed input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group. Collected
              // unknown fields are attached before returning early.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is a field this message does not define. It is kept as an unknown
              // field rather than discarded, so WriteTo can write it back.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum writes straight into the result and returns true only for a value the
              // enum defines. An undefined number comes back through unknown and is kept as varint
              // field 1, leaving type_ and hasType as they were.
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
              // Starts from the source file already parsed, if any, so repeated occurrences of
              // field 2 merge into one SSPFile rather than the last one replacing the others.
              global::ixdezo.SSPFile.Builder subBuilder = global::ixdezo.SSPFile.CreateBuilder();
              if (result.hasSourceFile) {
                subBuilder.MergeFrom(SourceFile);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial freezes the sub-message without further checks, and the setter marks
              // it present.
              SourceFile = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // Same merge-on-repeat handling for the target file under tag 26.
              global::ixdezo.SSPFile.Builder subBuilder = global::ixdezo.SSPFile.CreateBuilder();
              if (result.hasTargetFile) {
                subBuilder.MergeFrom(TargetFile);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TargetFile = subBuilder.BuildPartial();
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
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasType; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::ixdezo.SSPRequestType Type {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Type; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetType(value); }
      }
      /// <summary>
      /// Marks the field present even when value equals the default, so WriteTo will still write
      /// it.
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
      /// Clears the has-flag and restores the field's default value, so the field is neither
      /// written nor merged from this message afterward.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.GET_RENAME_FILE_REQUEST;
        return this;
      }
      
      public bool HasSourceFile {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasSourceFile; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::ixdezo.SSPFile SourceFile {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.SourceFile; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetSourceFile(value); }
      }
      /// <summary>
      /// Rejects null before PrepareBuilder runs, so a bad argument leaves the builder unchanged.
      /// The given SSPFile is stored as is, without merging.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetSourceFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSourceFile = true;
        result.sourceFile_ = value;
        return this;
      }
      /// <summary>
      /// Build() is called at the time of this call. Later changes to builderForValue do not reach
      /// this request.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetSourceFile(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSourceFile = true;
        result.sourceFile_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a non-default source file is already present, the fields of value are merged into it
      /// through an SSPFile builder. Otherwise value is stored directly. Either way the field ends
      /// up marked present.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder MergeSourceFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSourceFile &&
            result.sourceFile_ != global::ixdezo.SSPFile.DefaultInstance) {
            result.sourceFile_ = global::ixdezo.SSPFile.CreateBuilder(result.sourceFile_).MergeFrom(value).BuildPartial();
        } else {
          result.sourceFile_ = value;
        }
        result.hasSourceFile = true;
        return this;
      }
      /// <summary>
      /// Setting the value to null lets the SourceFile getter fall back to SSPFile.DefaultInstance.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearSourceFile() {
        PrepareBuilder();
        result.hasSourceFile = false;
        result.sourceFile_ = null;
        return this;
      }
      
      public bool HasTargetFile {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasTargetFile; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::ixdezo.SSPFile TargetFile {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.TargetFile; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetTargetFile(value); }
      }
      /// <summary>
      /// Same null check and storing as SetSourceFile, applied to field 3.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetTargetFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTargetFile = true;
        result.targetFile_ = value;
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetTargetFile(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTargetFile = true;
        result.targetFile_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Follows the same rule as MergeSourceFile: combine with a present non-default target file,
      /// otherwise store value. The field is marked present in both cases.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder MergeTargetFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTargetFile &&
            result.targetFile_ != global::ixdezo.SSPFile.DefaultInstance) {
            result.targetFile_ = global::ixdezo.SSPFile.CreateBuilder(result.targetFile_).MergeFrom(value).BuildPartial();
        } else {
          result.targetFile_ = value;
        }
        result.hasTargetFile = true;
        return this;
      }
      /// <summary>
      /// Clears the has-flag and nulls the field, so TargetFile reads as SSPFile.DefaultInstance
      /// and WriteTo skips it.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearTargetFile() {
        PrepareBuilder();
        result.hasTargetFile = false;
        result.targetFile_ = null;
        return this;
      }
    }
  }
  
  #endregion
  
}
