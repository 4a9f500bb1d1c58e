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
  public sealed class SSPFileEvent : pb::GeneratedMessage<SSPFileEvent, SSPFileEvent.Builder> {
    private SSPFileEvent() { }
    private static readonly SSPFileEvent defaultInstance = new SSPFileEvent().MakeReadOnly();
    /// <summary>
    /// Both arrays are read by index together. _fieldNames must stay in ordinal order ("event"
    /// before "file") for the BinarySearch in MergeFrom. The tags match by position: 8 is field 1
    /// with wire type 0 (varint), and 18 is field 2 with wire type 2 (length-delimited).
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "event", "file" };
    private static readonly uint[] _fieldTags = new uint[] { 8, 18 };
    public static SSPFileEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPFileEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPFileEvent ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPFileEvent__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPFileEvent, SSPFileEvent.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPFileEvent__FieldAccessorTable; }
    }
    
    public const int EventFieldNumber = 1;
    private bool hasEvent;
    /// <summary>
    /// Event returns FILE_EVENT_CREATE while HasEvent is false. An explicitly set FILE_EVENT_CREATE
    /// is written out, but the default one is not.
    /// </summary>
    private global::ixdezo.SSPFileEventType event_ = global::ixdezo.SSPFileEventType.FILE_EVENT_CREATE;
    public bool HasEvent {
      get { return hasEvent; }
    }
    public global::ixdezo.SSPFileEventType Event {
      get { return event_; }
    }
    
    public const int FileFieldNumber = 2;
    private bool hasFile;
    private global::ixdezo.SSPFile file_;
    public bool HasFile {
      get { return hasFile; }
    }
    /// <summary>
    /// Never returns null. With no file set, or after ClearFile, it gives the shared default while
    /// HasFile stays false.
    /// </summary>
    public global::ixdezo.SSPFile File {
      get { return file_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }
    
    /// <summary>
    /// No field is required and the nested file is not checked, so this is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache, and through ComputeMessageSize the nested file's cache, before
      // writing.
      CalculateSize();
      string[] field_names = _fieldNames;
      if (hasEvent) {
        output.WriteEnum(1, field_names[0], (int) Event, Event);
      }
      if (hasFile) {
        output.WriteMessage(2, field_names[1], File);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed, and the cache holds because a built event never changes. For
    /// example, an event below 128 costs 2 bytes, and a 30-byte file costs 32 (1 tag byte, 1 length
    /// byte, 30), for 34.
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
      if (hasEvent) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Event);
      }
      if (hasFile) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, File);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPFileEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPFileEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPFileEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPFileEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPFileEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPFileEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPFileEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPFileEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPFileEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPFileEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There are no repeated fields, so nothing needs freezing. The event stays unchanged after
    /// building because BuildPartial sets resultIsReadOnly and setters copy first.
    /// </summary>
    private SSPFileEvent MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPFileEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPFileEvent, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPFileEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPFileEvent result;
      
      /// <summary>
      /// The builder may share a read-only message, so the first change creates a new instance and
      /// copies the old fields into it. The shared message is never altered.
      /// </summary>
      private SSPFileEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPFileEvent original = result;
          result = new SSPFileEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPFileEvent MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Returns to the shared default, and the next change copies it again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result may be shared. One still being built is copied, so the clone and this
      /// builder never edit one object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPFileEvent.Descriptor; }
      }
      
      public override SSPFileEvent DefaultInstanceForType {
        get { return global::ixdezo.SSPFileEvent.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result read-only before returning it, so later changes on this builder copy
      /// first.
      /// </summary>
      public override SSPFileEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPFileEvent) {
          return MergeFrom((SSPFileEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPFileEvent other) {
        // This is a reference check only. Merging the shared default does nothing and avoids the
        // copy in PrepareBuilder.
        if (other == global::ixdezo.SSPFileEvent.DefaultInstance) return this;
        PrepareBuilder();
        // Event from other overwrites this one, while File is merged through MergeFile.
        if (other.HasEvent) {
          Event = other.Event;
        }
        if (other.HasFile) {
          MergeFile(other.File);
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
          // A zero tag with a name comes from a reader that supplies field names. The name is
          // mapped to its tag, and an unknown name is kept as an unknown field.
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
            // A zero tag without a name is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message inside an enclosing group. It returns early
              // and leaves the rest of the input to the caller.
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
              // An event number that SSPFileEventType does not define leaves hasEvent false. It is
              // kept as a raw varint under field 1 and written out after the known fields. A
              // negative number is sign-extended, so -1 is stored as 18446744073709551615.
              if(input.ReadEnum(ref result.event_, out unknown)) {
                result.hasEvent = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            // A second occurrence of field 2 is merged into the file already read rather than
            // replacing it. The earlier file seeds subBuilder before the new bytes are read.
            case 18: {
              global::ixdezo.SSPFile.Builder subBuilder = global::ixdezo.SSPFile.CreateBuilder();
              if (result.hasFile) {
                subBuilder.MergeFrom(File);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              File = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasEvent {
        get { return result.hasEvent; }
      }
      public global::ixdezo.SSPFileEventType Event {
        get { return result.Event; }
        set { SetEvent(value); }
      }
      public Builder SetEvent(global::ixdezo.SSPFileEventType value) {
        PrepareBuilder();
        result.hasEvent = true;
        result.event_ = value;
        return this;
      }
      public Builder ClearEvent() {
        PrepareBuilder();
        result.hasEvent = false;
        result.event_ = global::ixdezo.SSPFileEventType.FILE_EVENT_CREATE;
        return this;
      }
      
      public bool HasFile {
        get { return result.hasFile; }
      }
      public global::ixdezo.SSPFile File {
        get { return result.File; }
        set { SetFile(value); }
      }
      public Builder SetFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFile = true;
        result.file_ = value;
        return this;
      }
      public Builder SetFile(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFile = true;
        result.file_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // A missing file, or one that is the shared default by reference, is replaced outright.
        // Otherwise a merged copy is built, so the stored file is never changed in place.
        if (result.hasFile &&
            result.file_ != global::ixdezo.SSPFile.DefaultInstance) {
            result.file_ = global::ixdezo.SSPFile.CreateBuilder(result.file_).MergeFrom(value).BuildPartial();
        } else {
          result.file_ = value;
        }
        result.hasFile = true;
        return this;
      }
      public Builder ClearFile() {
        PrepareBuilder();
        result.hasFile = false;
        // Stores null rather than the default, so the File getter falls back to
        // SSPFile.DefaultInstance.
        result.file_ = null;
        return this;
      }
      
    }
    /// <summary>
    /// Reads IxdeZoProtocol.Descriptor only to run that class's static initialization before
    /// Descriptor or InternalFieldAccessors are used. The comparison result is discarded.
    /// </summary>
    static SSPFileEvent() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
