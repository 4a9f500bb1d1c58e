/*
 * Holds an immutable protocol-buffer message with an optional SSPRequestType at field number 1, a
 * repeated list of SSPFileEvent messages at field number 2, and any unrecognised fields it was
 * parsed with; the nested Builder is how instances are created, parsed or changed. Each static
 * ParseFrom overload makes a fresh Builder, merges the whole input into it and calls BuildParsed.
 * The Builder points `result` at a read-only message until its first change, then PrepareBuilder
 * copies that into a fresh writable instance, and BuildPartial freezes it and hands it out.
 * Serialization writes the enum only when its presence flag is set and the list only when it is
 * non-empty, and the byte size is computed once and then cached.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace ixdezo {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPMonitorFolderResponse : pb::GeneratedMessage<SSPMonitorFolderResponse, SSPMonitorFolderResponse.Builder> {
    /// <summary>
    /// The shared empty message, with its event list frozen once here. New builders start from it
    /// without allocating, and Builder.MergeFrom compares against it by reference to skip work.
    /// </summary>
    private static readonly SSPMonitorFolderResponse defaultInstance = new SSPMonitorFolderResponse().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sorted order ("event" before "type") because MergeFrom binary-searches
    /// it. _fieldTags is parallel to it: "event" maps to tag 18 (field 2 &lt;&lt; 3 | wire type 2,
    /// length-delimited) and "type" maps to tag 8 (field 1 &lt;&lt; 3 | wire type 0, varint).
    /// Adding a field means inserting into both arrays at the same sorted position.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "event", "type" };
    private static readonly uint[] _fieldTags = new uint[] { 18, 8 };
    
    #region Constructors
    /// <summary>
    /// Private, so instances come only from defaultInstance or from Builder.PrepareBuilder.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPMonitorFolderResponse() {
    }
    #endregion
    
    public static SSPMonitorFolderResponse DefaultInstance {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return defaultInstance; }
    }
    
    public override SSPMonitorFolderResponse DefaultInstanceForType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DefaultInstance; }
    }
    
    protected override SSPMonitorFolderResponse ThisMessage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return this; }
    }
    
    /// <summary>
    /// Filled in by IxdeZoProtocol; the static constructor below makes sure that class is
    /// initialized before this getter is used.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPMonitorFolderResponse__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPMonitorFolderResponse, SSPMonitorFolderResponse.Builder> InternalFieldAccessors {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPMonitorFolderResponse__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value. Type returns MONITOR_FOLDER_RESPONSE when the
    /// field was never set, and WriteTo then leaves the field out entirely.
    /// </summary>
    private bool hasType;
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.MONITOR_FOLDER_RESPONSE;
    public bool HasType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return type_; }
    }
    
    public const int EventFieldNumber = 2;
    /// <summary>
    /// Stays mutable while a Builder fills it and is frozen by MakeReadOnly once the message is
    /// built or made the default.
    /// </summary>
    private pbc::PopsicleList<global::ixdezo.SSPFileEvent> event_ = new pbc::PopsicleList<global::ixdezo.SSPFileEvent>();
    /// <summary>
    /// Hands out the internal list itself, not a copy, so it shows the frozen state of a built
    /// message.
    /// </summary>
    public scg::IList<global::ixdezo.SSPFileEvent> EventList {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return event_; }
    }
    public int EventCount {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return event_.Count; }
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public global::ixdezo.SSPFileEvent GetEvent(int index) {
      // The index must lie in 0 to EventCount - 1.
      return event_[index];
    }
    
    /// <summary>
    /// Always true: this message has no required fields, and the events in the list are not checked
    /// here.
    /// </summary>
    public override bool IsInitialized {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return true;
      }
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _fieldNames;
      if (hasType) {
        // field_names[1] is "type", the entry at that index of _fieldNames. The enum is written
        // under number 1 as a varint of its integer value.
        output.WriteEnum(1, field_names[1], (int) Type, Type);
      }
      // An empty list writes nothing. Otherwise each event is written as its own field-2
      // length-delimited record, in list order.
      if (event_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], event_);
      }
      // Unknown fields kept from parsing are written after the known ones, so a parse-and-write
      // round trip keeps them.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means "not computed yet". The cache is never reset, so the value read is the size at the
    /// time of the first call.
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
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      // Worked example: with Type set to an enum value below 128 and one event whose own encoding
      // is 10 bytes, the total is 2 (1 tag byte + 1 varint byte) plus 12 (1 tag byte + 1 length
      // byte + 10) = 14, plus any unknown-field bytes.
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      foreach (global::ixdezo.SSPFileEvent element in EventList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderResponse ParseFrom(pb::ByteString data) {
      // Every overload follows the same path: a new Builder, a merge of the whole input, then
      // BuildParsed. Overloads that take a registry pass it down to the parsing of the nested
      // SSPFileEvent messages.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited forms first read a varint length prefix and then parse exactly that many
      // bytes, so several messages can sit one after another in one stream.
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderResponse ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPMonitorFolderResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPMonitorFolderResponse MakeReadOnly() {
      event_.MakeReadOnly();
      return this;
    }
    #region CreateBuilder
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder(SSPMonitorFolderResponse prototype) {
      return new Builder(prototype);
    }
    #endregion
    static SSPMonitorFolderResponse() {
      // Touching the file descriptor runs the static initializer of IxdeZoProtocol, which
      // builds the descriptor and accessor table that Descriptor and InternalFieldAccessors
      // return.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPMonitorFolderResponse, Builder> {
      
      /// <summary>
      /// When true, `result` is shared (the default instance, a prototype or an already built
      /// message) and must be copied before any write. When false, the builder owns it outright.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPMonitorFolderResponse result;
      
      protected override Builder ThisBuilder {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return this; }
      }
      #region Constructors
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder() {
        // No allocation happens until the first change.
        result = SSPMonitorFolderResponse.DefaultInstance;
        resultIsReadOnly = true;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Builder(SSPMonitorFolderResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private SSPMonitorFolderResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPMonitorFolderResponse original = result;
          result = new SSPMonitorFolderResponse();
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
      
      /// <summary>
      /// Whenever the base class reaches the message through this property, a private copy is
      /// forced first.
      /// </summary>
      protected override SSPMonitorFolderResponse MessageBeingBuilt {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder(); }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clear() {
        result = SSPMonitorFolderResponse.DefaultInstance;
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
        get { return global::ixdezo.SSPMonitorFolderResponse.Descriptor; }
      }
      
      public override SSPMonitorFolderResponse DefaultInstanceForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPMonitorFolderResponse.DefaultInstance; }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override SSPMonitorFolderResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPMonitorFolderResponse) {
          return MergeFrom((SSPMonitorFolderResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(SSPMonitorFolderResponse other) {
        // The reference check makes merging the default instance a no-op that also skips the copy.
        if (other == global::ixdezo.SSPMonitorFolderResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          // Type is overwritten only when other has it set, so the value merged last wins. Events
          // are appended, not replaced: merging 2 events into a builder holding 3 leaves 5.
          Type = other.Type;
        }
        if (other.event_.Count != 0) {
          result.event_.Add(other.event_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Parses with an empty registry, so no extensions are recognised.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built lazily, only when an unrecognised field or enum value appears, seeded with the
        // fields already kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of the input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that give field names instead of numbers report tag 0 with a name. The name is
          // looked up in _fieldNames, so "type" gives index 1 and then tag 8. A name not in the
          // list is kept as an unknown field.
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
              // Tag 0 without a name is not valid in the wire format.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group. Pending unknown
              // fields are committed before returning, since the code after the loop is skipped.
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
              // ReadEnum succeeds only for values defined in SSPRequestType. An undefined integer
              // is kept as a varint under field 1 in the unknown fields, and HasType keeps
              // whatever state it had before.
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
              // Appends every event record for this tag to the existing list, parsing each one
              // against SSPFileEvent.DefaultInstance with the same registry.
              input.ReadMessageArray(tag, field_name, result.event_, global::ixdezo.SSPFileEvent.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        // Replaces UnknownFields only if something unrecognised was read, so clean input leaves
        // the existing set as it is.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      #region Properties
      /// <summary>
      /// Getters read `result` directly and do not trigger a copy. EventList is the one property
      /// here that does.
      /// </summary>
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
        result.type_ = global::ixdezo.SSPRequestType.MONITOR_FOLDER_RESPONSE;
        return this;
      }
      
      /// <summary>
      /// Returns the builder's own mutable list so callers can edit it in place. Because it calls
      /// PrepareBuilder, even a read through this property makes the copy.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPFileEvent> EventList {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder().event_; }
      }
      public int EventCount {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.EventCount; }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public global::ixdezo.SSPFileEvent GetEvent(int index) {
        return result.GetEvent(index);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetEvent(int index, global::ixdezo.SSPFileEvent value) {
        // The null check comes before PrepareBuilder, so a null argument throws without copying
        // anything.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.event_[index] = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetEvent(int index, global::ixdezo.SSPFileEvent.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The given builder is built at the time of this call. Later changes to that builder do
        // not reach this list.
        result.event_[index] = builderForValue.Build();
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddEvent(global::ixdezo.SSPFileEvent value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.event_.Add(value);
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddEvent(global::ixdezo.SSPFileEvent.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.event_.Add(builderForValue.Build());
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder AddRangeEvent(scg::IEnumerable<global::ixdezo.SSPFileEvent> values) {
        PrepareBuilder();
        result.event_.Add(values);
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearEvent() {
        PrepareBuilder();
        result.event_.Clear();
        return this;
      }
      #endregion
      
    }
    
  }
  
}
