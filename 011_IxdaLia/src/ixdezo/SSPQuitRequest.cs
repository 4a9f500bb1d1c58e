/*
 * Defines the SSPQuitRequest protocol buffer message, which holds one optional enum field, type
 * (field number 1), and its Builder. Parsing always goes through a fresh Builder: the static
 * ParseFrom and ParseDelimitedFrom methods merge input into it and then call BuildParsed. Callers
 * change values only through a Builder from CreateBuilder or ToBuilder. The Builder shares the
 * read-only instance it starts from and copies it on the first change, so a message it has handed
 * out is not modified by later setter calls. Serialization writes the type field only when it has
 * been set, then any fields that were read but not recognized.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPQuitRequest : pb::GeneratedMessage<SSPQuitRequest, SSPQuitRequest.Builder> {
    /// <summary>
    /// Shared instance returned by DefaultInstance and used by new or cleared Builders.
    /// MakeReadOnly returns the same object, so the Builder's resultIsReadOnly flag is what keeps
    /// this instance from being changed.
    /// </summary>
    private static readonly SSPQuitRequest defaultInstance = new SSPQuitRequest().MakeReadOnly();
    /// <summary>
    /// Parallel to _ixdezoProtocolFieldTags: the name at index i has the wire tag at index i. The
    /// names must stay in ordinal order because MergeFrom binary-searches this array.
    /// </summary>
    private static readonly string[] _ixdezoProtocolFieldNames = new string[] { "type" };
    /// <summary>
    /// Wire tag is (field number &lt;&lt; 3) | wire type; for field 1 as a varint (wire type 0)
    /// that is 1 &lt;&lt; 3 | 0 = 8, the value matched by case 8 in MergeFrom.
    /// </summary>
    private static readonly uint[] _ixdezoProtocolFieldTags = new uint[] { 8 };

    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Presence flag kept apart from type_, because an unset field and a field explicitly set to
    /// QUIT_REQUEST read back the same value from Type.
    /// </summary>
    private bool hasType;
    /// <summary>
    /// Value returned by Type when the field was never set or after ClearType.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.QUIT_REQUEST;
    /// <summary>
    /// -1 marks the size as not yet computed; any real size is 0 or more.
    /// </summary>
    private int memoizedSerializedSize = -1;

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPQuitRequest() { }

    public static SSPQuitRequest DefaultInstance {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return defaultInstance; }
    }

    public override SSPQuitRequest DefaultInstanceForType {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return DefaultInstance; }
    }

    protected override SSPQuitRequest ThisMessage {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPQuitRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SSPQuitRequest, SSPQuitRequest.Builder> InternalFieldAccessors {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPQuitRequest__FieldAccessorTable; }
    }

    public bool HasType {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return hasType; }
    }
    /// <summary>
    /// Returns QUIT_REQUEST when the field is unset, so check HasType to tell unset from set.
    /// </summary>
    public global::ixdezo.SSPRequestType Type {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return type_; }
    }

    /// <summary>
    /// Returns true whatever fields are set, so building or parsing never fails for a missing
    /// field.
    /// </summary>
    public override bool IsInitialized {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return true;
      }
    }

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here fills the cached size before any bytes are written.
      int size = SerializedSize;
      string[] field_names = _ixdezoProtocolFieldNames;
      // An unset field is omitted from the output entirely, so a parser of these bytes sees
      // HasType as false.
      if (hasType) {
        output.WriteEnum(1, field_names[0], (int) Type, Type);
      }
      // Fields kept from parsing but not recognized are written after the known field, so they
      // survive a parse and re-serialize round trip.
      UnknownFields.WriteTo(output);
    }
    public override int SerializedSize {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        // Once computed, the size is reused on every later call.
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalculateSize();
      }
    }

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        // For an enum value from 0 to 127 this is 2 bytes: one for tag 8 and one for the varint
        // value. A negative value is sign-extended to a 10-byte varint.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      size += UnknownFields.SerializedSize;
      // Caching is valid because the fields of a built message are not changed again; the Builder
      // copies before writing.
      memoizedSerializedSize = size;
      return size;
    }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPQuitRequest ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload follows the same path: a new Builder, a MergeFrom of the input,
      // then BuildParsed to return the finished message.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPQuitRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPQuitRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPQuitRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPQuitRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPQuitRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPQuitRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first and then exactly that many bytes as the message, so
      // several messages can follow one another on one stream.
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPQuitRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPQuitRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static SSPQuitRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SSPQuitRequest MakeReadOnly() {
      return this;
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder ToBuilder() { return CreateBuilder(this); }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Builder CreateBuilderForType() { return new Builder(); }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Builder CreateBuilder(SSPQuitRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static SSPQuitRequest() {
      // The comparison result is discarded. Touching IxdeZoProtocol.Descriptor forces that class's
      // static initialization to run before this message's descriptor and accessor table are read.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPQuitRequest, Builder> {
      /// <summary>
      /// True while result may be shared (the default instance, a prototype or an already built
      /// message); any mutation must go through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      
      
      /// <summary>
      /// The message being filled in. It is returned as is by BuildPartial, not copied.
      /// </summary>
      private SSPQuitRequest result;

      protected override Builder ThisBuilder {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return this; }
      }
      
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Builder(SSPQuitRequest cloneFrom) {
        // The prototype is shared rather than copied; it is copied lazily on the first change.
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private SSPQuitRequest PrepareBuilder() {
        // Copy-on-write: replaces the shared instance with a private one and copies its values
        // across.
        if (resultIsReadOnly) {
          SSPQuitRequest original = result;
          result = new SSPQuitRequest();
          // The flag must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder
          // again; with the flag still set it would recurse and copy again.
          resultIsReadOnly = false;
          // When original is the default instance, MergeFrom returns at once, and the new instance
          // already holds the default values.
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.IsInitialized; }
      }
      
      protected override SSPQuitRequest MessageBeingBuilt {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return PrepareBuilder(); }
      }
      
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clear() {
        // Points back at the shared default without allocating; the next change allocates a fresh
        // instance.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder Clone() {
        // A read-only result can be shared safely between the two builders. A mutable one must be
        // copied so that changes to either builder do not show up in the other.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPQuitRequest.Descriptor; }
      }
      
      public override SSPQuitRequest DefaultInstanceForType {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return global::ixdezo.SSPQuitRequest.DefaultInstance; }
      }
      
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override SSPQuitRequest BuildPartial() {
        // Handing out result again is safe while it is read-only, because any later setter will
        // copy before writing.
        if (resultIsReadOnly) {
          return result;
        }
        // Marking result read-only here means later changes on this builder go to a new copy, and
        // the returned message stays as built.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPQuitRequest) {
          return MergeFrom((SSPQuitRequest) other);
        } else {
          // Messages of any other type are handled by the base class's merge.
          base.MergeFrom(other);
          return this;
        }
      }
      
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(SSPQuitRequest other) {
        // Reference check only: merging the shared default changes nothing, so the copy in
        // PrepareBuilder is skipped.
        if (other == global::ixdezo.SSPQuitRequest.DefaultInstance) return this;
        PrepareBuilder();
        // Only set fields overwrite; if other has no type, this builder's value and presence are
        // kept.
        if (other.HasType) {
          Type = other.Type;
        }
        // Unknown fields from other are combined with this builder's, not replaced.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Parsing writes straight into result.type_, so result must be a private instance before
        // the first read.
        PrepareBuilder();
        // Created only when the first unknown field appears. It starts from the existing
        // UnknownFields so earlier entries are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Text-style readers report a field by name with tag 0. The name is mapped to its wire
          // tag by binary search, which only works because _ixdezoProtocolFieldNames is sorted
          // ordinally and lines up index for index with _ixdezoProtocolFieldTags.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_ixdezoProtocolFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _ixdezoProtocolFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // The default case is listed before case 8, but C# picks the matching case label
          // regardless of order.
          switch (tag) {
            case 0: {
              // Tag 0 is never a valid wire tag, and unknown names were already handled above, so
              // this signals malformed input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group. Returning here
              // leaves the rest of the stream to the enclosing reader.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognized fields are kept rather than dropped, so WriteTo can emit them again.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum returns true only for a value that is a member of SSPRequestType; only
              // then is the field marked as present.
              if(input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // A number with no matching enum member is kept as a varint under field 1 in the
                // unknown fields and is written out again. For example, an undefined value of 42
                // leaves HasType false and 42 in UnknownFields.
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
          }
        }
        
        // The collected unknown fields are only committed when the input runs out or a group ends.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasType {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.hasType; }
      }
      public global::ixdezo.SSPRequestType Type {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return result.Type; }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { SetType(value); }
      }
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        // PrepareBuilder must run before the writes so the shared default or an already built
        // message is never changed.
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Builder ClearType() {
        PrepareBuilder();
        // The value is reset along with the flag, so Type reads the same as on a fresh message.
        result.hasType = false;
        result.type_ = global::ixdezo.SSPRequestType.QUIT_REQUEST;
        return this;
      }
    }
  }
  
  #endregion
  
}
