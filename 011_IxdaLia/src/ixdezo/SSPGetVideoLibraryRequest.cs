/*
 * Holds a protocol-buffer message with one optional enum field, Type, along with its mutable
 * Builder, using the Google.ProtocolBuffers runtime. Messages are not changed after they are
 * built: every change goes through a Builder, which shares an existing instance until the first
 * edit and then copies it into a fresh one. Each static ParseFrom overload creates a builder,
 * merges input into it through the tag-reading loop in Builder.MergeFrom, and then finishes it.
 * WriteTo and SerializedSize emit and measure field 1 only when HasType is set. They also include
 * any unknown fields kept from parsing, so values the reader did not recognise survive a round
 * trip.
 */
using Google.ProtocolBuffers;
using System;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace ixdezo
{
  /// <summary>
  /// The constructor is private, so instances come only from DefaultInstance or from a Builder.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPGetVideoLibraryRequest : pb::GeneratedMessage<SSPGetVideoLibraryRequest, SSPGetVideoLibraryRequest.Builder> {
    /// <summary>
    /// Shared empty message. Builders start from it, and MergeFrom treats it, compared by
    /// reference, as nothing to merge.
    /// </summary>
    private static readonly SSPGetVideoLibraryRequest defaultInstance = new SSPGetVideoLibraryRequest().MakeReadOnly();
    /// <summary>
    /// _fieldNames and _fieldTags are parallel arrays: the name at index i maps to the wire tag at
    /// index i. MergeFrom binary-searches _fieldNames with ordinal comparison, so any added name
    /// must keep this array ordinally sorted and keep its tag at the same index.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "Type" };
    /// <summary>
    /// Under the protobuf wire format, 8 is field number 1 with the varint wire type: (1 &lt;&lt;
    /// 3) | 0.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 8 };
    
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Presence is kept apart from the value because an unset field still reads as
    /// GET_VIDEO_LIB_REQUEST. Only hasType decides whether the field is written.
    /// </summary>
    private bool hasType;
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_VIDEO_LIB_REQUEST;
    /// <summary>
    /// -1 means not yet computed. CalculateSize stores its result here, so later SerializedSize
    /// reads skip the work; this relies on a built instance not being changed afterwards.
    /// </summary>
    private int memoizedSerializedSize = -1;
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPGetVideoLibraryRequest() { }
    
    public static SSPGetVideoLibraryRequest DefaultInstance {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return defaultInstance; }
    }
    
    public override SSPGetVideoLibraryRequest DefaultInstanceForType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DefaultInstance; }
    }
    
    protected override SSPGetVideoLibraryRequest ThisMessage {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetVideoLibraryRequest__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPGetVideoLibraryRequest, SSPGetVideoLibraryRequest.Builder> InternalFieldAccessors {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetVideoLibraryRequest__FieldAccessorTable; }
    }
    
    public bool HasType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return type_; }
    }
    
    /// <summary>
    /// This returns true unconditionally, so building or parsing never fails for a missing field.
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
      // An unset field is skipped entirely, so a message with no Type serializes to its unknown
      // fields only, which is zero bytes when there are none.
      if (hasType) {
        output.WriteEnum(1, field_names[0], (int) Type, Type);
      }
      // Unknown fields kept by MergeFrom are written after the known field so the message
      // round-trips.
      UnknownFields.WriteTo(output);
    }
    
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
      // The cache check is repeated so that a direct call also avoids recomputing.
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        // Example: for a Type whose numeric value is between 0 and 127, the tag 8 takes one byte
        // and the varint value one byte, which adds 2.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetVideoLibraryRequest ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload follows the same path: a fresh builder, MergeFrom over the input,
      // then BuildParsed to return the finished message.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetVideoLibraryRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetVideoLibraryRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetVideoLibraryRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetVideoLibraryRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetVideoLibraryRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetVideoLibraryRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      // A varint length prefix is read first and only that many bytes are merged, so several
      // messages can follow one another on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetVideoLibraryRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetVideoLibraryRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPGetVideoLibraryRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPGetVideoLibraryRequest MakeReadOnly() {
      return this;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder(SSPGetVideoLibraryRequest prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPGetVideoLibraryRequest, Builder> {
      /// <summary>
      /// True while result is shared (the default instance, a prototype or an already built
      /// message) and so must not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPGetVideoLibraryRequest result;
      
      protected override Builder ThisBuilder {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return this; }
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder() {
        // A new builder starts by sharing the default instance; nothing is allocated until the
        // first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Builder(SSPGetVideoLibraryRequest cloneFrom) {
        // Shares the prototype without copying it; PrepareBuilder makes the copy on the first
        // change.
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private SSPGetVideoLibraryRequest PrepareBuilder() {
        // A shared result is replaced by a new instance and the old values are merged into it, so
        // edits never reach a message someone else holds. The flag must be cleared before
        // MergeFrom, because MergeFrom calls PrepareBuilder again and would otherwise keep copying
        // without end.
        if (resultIsReadOnly) {
          SSPGetVideoLibraryRequest original = result;
          result = new SSPGetVideoLibraryRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsInitialized; }
      }
      
      protected override SSPGetVideoLibraryRequest MessageBeingBuilt {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder(); }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clear() {
        // Resets by sharing the default instance again rather than clearing fields in place, so a
        // message already returned by BuildPartial is left untouched.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clone() {
        // A shared result can simply be shared again. A private one is copied through MergeFrom so
        // the two builders never write to the same instance.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPGetVideoLibraryRequest.Descriptor; }
      }
      
      public override SSPGetVideoLibraryRequest DefaultInstanceForType {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPGetVideoLibraryRequest.DefaultInstance; }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override SSPGetVideoLibraryRequest BuildPartial() {
        // Setting the flag makes the returned message shared from now on, so a later edit through
        // this builder copies it first. Calling this twice in a row returns the same instance.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::IMessage other) {
        // A message of another type goes to the base class merge.
        if (other is SSPGetVideoLibraryRequest) {
          return MergeFrom((SSPGetVideoLibraryRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(SSPGetVideoLibraryRequest other) {
        // Merging the default instance, compared by reference, changes nothing, so this return
        // also skips the copy in PrepareBuilder.
        if (other == global::ixdezo.SSPGetVideoLibraryRequest.DefaultInstance) return this;
        PrepareBuilder();
        // Only a set field overwrites this builder's value; if other has no Type, the current
        // value is kept.
        if (other.HasType) {
          Type = other.Type;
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
            // Parsed values are written straight into result's fields below, so result must be a
            // private copy first.
            PrepareBuilder();
            // Created only when an unknown field appears, starting from the existing unknown
            // fields. It is written back to UnknownFields on each exit path.
            UnknownFieldSet.Builder unknownFields = null;
          uint tag;
          string field_name;
          // ReadTag returns false at the end of input, which ends the loop normally.
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag together with a name comes from inputs that identify fields by name. The
            // name is mapped to its tag through _fieldNames; a name that is not found is kept as
            // an unknown field.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_fieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _fieldTags[field_ordinal];
              else {
                if (unknownFields == null) {
                  unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A zero tag with no name is not a valid field, so parsing stops with an
                // exception.
                throw InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message is being read as a group inside an outer
                // one. Returning here, after saving unknown fields, leaves the rest of the stream
                // to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  if (unknownFields != null) {
                    this.UnknownFields = unknownFields.Build();
                  }
                  return this;
                }
                if (unknownFields == null) {
                  unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Any other tag is preserved as an unknown field rather than dropped. This
                // includes field 1 sent with a different wire type, such as tag 10.
                ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                object unknown;
                // ReadEnum stores into type_ and returns true when the number is a known
                // SSPRequestType member. An unrecognised number comes back in unknown and is kept
                // as varint field 1 among the unknown fields, so HasType stays false but WriteTo
                // still emits that number.
                if(input.ReadEnum(ref result.type_, out unknown)) {
                  result.hasType = true;
                } else if(unknown is int) {
                  if (unknownFields == null) {
                    unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  unknownFields.MergeVarintField(1, (ulong)(int)unknown);
                }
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
        // Presence is set along with the value, so even GET_VIDEO_LIB_REQUEST, the default, is
        // written out after SetType.
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearType() {
        PrepareBuilder();
        // Restores the default value and clears presence, so Type still reads
        // GET_VIDEO_LIB_REQUEST while WriteTo leaves the field out.
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.GET_VIDEO_LIB_REQUEST;
        return this;
      }
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static SSPGetVideoLibraryRequest() {
      // Reading IxdeZoProtocol.Descriptor makes that class initialise before this type uses the
      // descriptor and accessor table that Descriptor and InternalFieldAccessors read from it.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
}
