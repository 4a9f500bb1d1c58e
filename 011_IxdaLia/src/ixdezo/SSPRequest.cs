/*
 * An immutable protocol buffer message that carries one enum field, Type (field number 1, wire tag
 * 8), plus any unknown fields kept from parsing, together with a nested mutable Builder. The
 * static ParseFrom and ParseDelimitedFrom overloads each create a fresh Builder, merge the input
 * into it and finish with BuildParsed. The Builder is copy-on-write: it points at a shared
 * read-only message and allocates its own copy in PrepareBuilder only when the first change or
 * merge happens. WriteTo and SerializedSize share the size cached in memoizedSerializedSize, and
 * the descriptor and accessor table are read from IxdeZoProtocol.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
#region Designer generated code

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class SSPRequest : pb::GeneratedMessage<SSPRequest, SSPRequest.Builder> {
  /// <summary>
  /// Shared empty message: new Builders and Clear point at it, and MergeFrom(SSPRequest) returns
  /// early when it is handed this exact reference. Its hasType is false and its Type reads
  /// HEART_BEAT_REQUEST.
  /// </summary>
  private static readonly SSPRequest defaultInstance = new SSPRequest().MakeReadOnly();
  /// <summary>
  /// Parallel to _fieldTags: the name at index i maps to the tag at index i. MergeFrom uses
  /// Array.BinarySearch on this array, so any added names must stay in ordinal sort order.
  /// </summary>
  private static readonly string[] _fieldNames = new string[] { "Type" };
  /// <summary>
  /// Tag 8 is field number 1 shifted left by three bits with wire type 0 (varint), as the protobuf
  /// encoding defines it.
  /// </summary>
  private static readonly uint[] _fieldTags = new uint[] { 8 };
  
  #region Constructors
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  private SSPRequest() {
    // Value reported when the field is absent; hasType stays false, so an unset Type still reads
    // HEART_BEAT_REQUEST.
    type_ = global::ixdezo.SSPRequestType.HEART_BEAT_REQUEST;
  }
  #endregion
  
  public static SSPRequest DefaultInstance {
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    get { return defaultInstance; }
  }
  
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public override SSPRequest DefaultInstanceForType {
    get { return DefaultInstance; }
  }
  
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  protected override SSPRequest ThisMessage {
    get { return this; }
  }
  
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public static pbd::MessageDescriptor Descriptor {
    // The descriptor lives in IxdeZoProtocol; the static constructor below makes sure that class
    // is initialised before this property is read.
    get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPRequest__Descriptor; }
  }
  
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  protected override pb::FieldAccess.FieldAccessorTable<SSPRequest, SSPRequest.Builder> InternalFieldAccessors {
    get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPRequest__FieldAccessorTable; }
  }
  
  public const int TypeFieldNumber = 1;
  /// <summary>
  /// Presence is tracked apart from the value, so an explicitly set HEART_BEAT_REQUEST is written
  /// out while the unset default is not.
  /// </summary>
  private bool hasType;
  private global::ixdezo.SSPRequestType type_;
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public bool HasType {
    get { return hasType; }
  }
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public global::ixdezo.SSPRequestType Type {
    get { return type_; }
  }
  
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public override bool IsInitialized {
    get {
      // Returns true unconditionally, so no missing-field check during building or parsing can
      // fail for this message.
      return true;
    }
  }
  
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public override void WriteTo(pb::ICodedOutputStream output) {
    // Fills memoizedSerializedSize before any bytes are written; the return value is not needed
    // here.
    CalculateSize();
    string[] field_names = _fieldNames;
    if (hasType) {
      // Both the numeric and the enum form of the value are passed, along with the field name, so
      // the output stream can choose whichever it writes.
      output.WriteEnum(1, field_names[0], (int) Type, Type);
    }
    // Unknown fields kept from parsing are written after the known field, so data this code does
    // not understand survives a parse-and-write round trip.
    UnknownFields.WriteTo(output);
  }
  
  /// <summary>
  /// -1 means not yet computed; any real size is zero or more.
  /// </summary>
  private int memoizedSerializedSize = -1;
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public override int SerializedSize {
    get {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      return CalculateSize();
    }
  }
  
  /// <summary>
  /// Shared by SerializedSize and WriteTo. For example, with Type set to an enum value between 0
  /// and 127 and no unknown fields, ComputeEnumSize gives one tag byte plus one varint byte, so 2
  /// is cached and returned from then on.
  /// </summary>
  private int CalculateSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;
    
    size = 0;
    if (hasType) {
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
    }
    size += UnknownFields.SerializedSize;
    // Once cached, later changes to the message are not reflected in this size.
    memoizedSerializedSize = size;
    return size;
  }
  
  /// <summary>
  /// Every ParseFrom overload follows this pattern: a new Builder merges the input, and BuildParsed
  /// returns the finished message.
  /// </summary>
  public static SSPRequest ParseFrom(pb::ByteString data) {
    return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
  }
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public static SSPRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
    return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
  }
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public static SSPRequest ParseFrom(byte[] data) {
    return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
  }
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public static SSPRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
    return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
  }
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public static SSPRequest ParseFrom(global::System.IO.Stream input) {
    return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
  }
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public static SSPRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
    return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
  }
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public static SSPRequest ParseDelimitedFrom(global::System.IO.Stream input) {
    // Reads a varint length prefix before the message, so several messages can follow one another
    // in the same stream.
    return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
  }
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public static SSPRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
    return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
  }
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public static SSPRequest ParseFrom(pb::ICodedInputStream input) {
    return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
  }
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public static SSPRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
    return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
  }
  /// <summary>
  /// Returns the same instance unchanged; read-only status is tracked only by the Builder's
  /// resultIsReadOnly flag.
  /// </summary>
  private SSPRequest MakeReadOnly() {
    return this;
  }
  
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public static Builder CreateBuilder() { return new Builder(); }
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public override Builder ToBuilder() { return CreateBuilder(this); }
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public override Builder CreateBuilderForType() { return new Builder(); }
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
  public static Builder CreateBuilder(SSPRequest prototype) {
    return new Builder(prototype);
  }
  
  static SSPRequest() {
    // Reading IxdeZoProtocol.Descriptor forces that class's static initialisation, so the
    // descriptor and accessor-table fields used above are set before first use. The comparison
    // result is discarded.
    object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Builder : pb::GeneratedBuilder<SSPRequest, Builder> {
    /// <summary>
    /// True while result may be shared (the default instance, a prototype, or a message already
    /// returned by BuildPartial) and must not be changed in place.
    /// </summary>
    private bool resultIsReadOnly;
    private SSPRequest result;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    protected override Builder ThisBuilder {
      get { return this; }
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    public Builder() {
      // Starts by sharing the default instance; PrepareBuilder makes a private copy on the first
      // change.
      result = DefaultInstance;
      resultIsReadOnly = true;
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    internal Builder(SSPRequest cloneFrom) {
      // The prototype is shared rather than copied, which is why the read-only flag is set.
      result = cloneFrom;
      resultIsReadOnly = true;
    }
    
    /// <summary>
    /// Copy-on-write step that every change goes through. The flag is cleared before
    /// MergeFrom(original) because MergeFrom calls PrepareBuilder again; with the flag already
    /// false that inner call returns at once instead of recursing.
    /// </summary>
    private SSPRequest PrepareBuilder() {
      if (resultIsReadOnly) {
        SSPRequest original = result;
        result = new SSPRequest();
        resultIsReadOnly = false;
        MergeFrom(original);
      }
      return result;
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    public override bool IsInitialized {
      get { return result.IsInitialized; }
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    protected override SSPRequest MessageBeingBuilt {
      // Routed through PrepareBuilder, so base-class code that changes the message gets a private
      // copy and never touches a shared instance.
      get { return PrepareBuilder(); }
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    public override Builder Clear() {
      // Changes nothing in place: the builder simply points back at the shared default, so
      // messages built earlier keep their values.
      result = DefaultInstance;
      resultIsReadOnly = true;
      return this;
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    public override Builder Clone() {
      // A read-only result can be shared by both builders. A writable one is copied through
      // MergeFrom, so later edits to either builder do not reach the other.
      if (resultIsReadOnly) {
        return new Builder(result);
      } else {
        return new Builder().MergeFrom(result);
      }
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    public override pbd::MessageDescriptor DescriptorForType {
      get { return global::ixdezo.SSPRequest.Descriptor; }
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    public override SSPRequest DefaultInstanceForType {
      get { return global::ixdezo.SSPRequest.DefaultInstance; }
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    public override SSPRequest BuildPartial() {
      // After this call result is marked read-only, so further edits on this builder copy first
      // and leave the returned message unchanged. Calling it twice without edits in between
      // returns the same instance.
      if (resultIsReadOnly) {
        return result;
      }
      resultIsReadOnly = true;
      return result.MakeReadOnly();
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    public override Builder MergeFrom(pb::IMessage other) {
      // Messages of any other type fall through to the base class's generic merge.
      if (other is SSPRequest) {
        return MergeFrom((SSPRequest) other);
      } else {
        base.MergeFrom(other);
        return this;
      }
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    public override Builder MergeFrom(SSPRequest other) {
      // Merging the default instance changes nothing, so it returns before PrepareBuilder can
      // allocate a copy.
      if (other == global::ixdezo.SSPRequest.DefaultInstance) return this;
      PrepareBuilder();
      // Only a set field overwrites. If this builder holds a set Type and other has HasType false,
      // the existing value is kept.
      if (other.HasType) {
        Type = other.Type;
      }
      this.MergeUnknownFields(other.UnknownFields);
      return this;
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    public override Builder MergeFrom(pb::ICodedInputStream input) {
      // With an empty registry, no extensions are recognised while parsing.
      return MergeFrom(input, pb::ExtensionRegistry.Empty);
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      // Must come before the loop, because case 8 reads straight into result.type_, which has to
      // be this builder's private copy.
      PrepareBuilder();
      // Created lazily and seeded from the existing UnknownFields, so unknown data merged earlier
      // is kept. It is assigned back only at an end-group tag or the end of input.
      pb::UnknownFieldSet.Builder unknownFields = null;
      uint tag;
      string field_name;
      while (input.ReadTag(out tag, out field_name)) {
        // A zero tag with a name means the input named the field instead of numbering it. A known
        // name is turned into its tag; an unknown one is stored as an unknown field, and the loop
        // moves on.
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
            // A zero tag with no name is not a valid field, so parsing stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message inside an enclosing group. Unknown fields are
            // committed first, and the rest of the input is left for the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              if (unknownFields != null) {
                this.UnknownFields = unknownFields.Build();
              }
              return this;
            }
            if (unknownFields == null) {
              unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
            }
            // Any other field number is kept as an unknown field rather than dropped, so it is
            // written back out by WriteTo.
            ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
            break;
          }
          // C# switch sections are matched by label, not position, so this case is reached for tag
          // 8 even though default appears above it.
          case 8: {
            object unknown;
            // When the reader accepts the value as an SSPRequestType it is written into type_ and
            // marked present. Otherwise the raw number comes back in unknown, and hasType is left
            // unchanged.
            if(input.ReadEnum(ref result.type_, out unknown)) {
              result.hasType = true;
            } else if(unknown is int) {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Casting through int and then to ulong sign-extends negative values; -1 becomes
              // 18446744073709551615, the same 64-bit varint that encoding a negative int32
              // produces.
              unknownFields.MergeVarintField(1, (ulong)(int)unknown);
            }
            break;
          }
        }
      }
      
      // Commits the collected unknown fields once the input is used up.
      if (unknownFields != null) {
        this.UnknownFields = unknownFields.Build();
      }
      return this;
    }
    
    
    #region Properties
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    public bool HasType {
      // Reads go straight to result without PrepareBuilder, so inspecting a builder never forces a
      // copy.
      get { return result.hasType; }
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    public global::ixdezo.SSPRequestType Type {
      get { return result.Type; }
      set { SetType(value); }
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    public Builder SetType(global::ixdezo.SSPRequestType value) {
      PrepareBuilder();
      result.hasType = true;
      result.type_ = value;
      return this;
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS0612", Justification="The base class provides alternative access")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CSharpWarnings", "CS1591", Justification="Missing XML comment for publicly visible type or member")]
    public Builder ClearType() {
      PrepareBuilder();
      result.hasType = false;
      result.type_ = global::ixdezo.SSPRequestType.HEART_BEAT_REQUEST;
      return this;
    }
    #endregion
    
  }
  
}

#endregion
}
