/*
 * Defines an immutable protocol-buffer message with five optional fields (a request-type enum, an
 * SSPFile directory, a uint depth, a repeated string pattern list and a ulong count), plus the
 * nested Builder that is the only way to fill one in. Parsing runs through a static ParseFrom, a
 * fresh Builder, the tag switch in MergeFrom(ICodedInputStream), and then BuildParsed. The Builder
 * works copy-on-write: it shares a read-only message until the first mutation, and PrepareBuilder
 * then copies it into a private instance. Serializing computes a memoized size first, then WriteTo
 * emits each field that is set in field-number order, followed by any unknown fields kept from
 * parsing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  #region Messages
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPGetFileCountResponse : pb::GeneratedMessage<SSPGetFileCountResponse, SSPGetFileCountResponse.Builder> {
    private SSPGetFileCountResponse() { }
    
    /// <summary>
    /// Shared empty message returned whenever no fields are set; its pattern list is frozen so
    /// nothing can mutate the shared instance.
    /// </summary>
    private static readonly SSPGetFileCountResponse defaultInstance = new SSPGetFileCountResponse().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order so the parser can BinarySearch them, and WriteTo
    /// indexes this array by sorted position rather than by field number.
    /// </summary>
    private static readonly string[] _ixdezoProtocolFieldNames = new string[] { "count", "dir", "exclusion_pattern", "maxdepth", "type" };
    /// <summary>
    /// Parallel to the name array: each tag is field number shifted left by three ORed with the
    /// wire type, e.g. dir is 2&lt;&lt;3|2 = 18 and maxdepth is 3&lt;&lt;3|0 = 24.
    /// </summary>
    private static readonly uint[] _ixdezoProtocolFieldTags = new uint[] { 40, 18, 34, 24, 8 };
    public static SSPGetFileCountResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPGetFileCountResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPGetFileCountResponse ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetFileCountResponse__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPGetFileCountResponse, SSPGetFileCountResponse.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetFileCountResponse__FieldAccessorTable; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPGetFileCountResponse, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// True while result is shared (the default instance, a cloned prototype, or an already built
      /// message), so any setter must copy it before writing.
      /// </summary>
      private bool result_is_readonly = true;
      private SSPGetFileCountResponse result = defaultInstance;
      
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public Builder() {
      }
      
      /// <summary>
      /// Shares the given message without copying; the first mutation goes through PrepareBuilder,
      /// which leaves the prototype untouched.
      /// </summary>
      internal Builder(SSPGetFileCountResponse cloneFrom) {
        result = cloneFrom;
        result_is_readonly = true;
      }
      
      /// <summary>
      /// Copy-on-write step: a shared result is swapped for a new private instance, and the old
      /// contents are merged in, so callers never see later edits leak into a built message.
      /// </summary>
      private SSPGetFileCountResponse PrepareBuilder() {
        if (result_is_readonly) {
          SSPGetFileCountResponse original = result;
          result = new SSPGetFileCountResponse();
          result_is_readonly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPGetFileCountResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default instead of clearing fields in place, which is cheap and
      /// avoids touching a message already handed out.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        result_is_readonly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders; a private one is copied through
      /// MergeFrom so the two builders do not alias the same mutable message.
      /// </summary>
      public override Builder Clone() {
        if (result_is_readonly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPGetFileCountResponse.Descriptor; }
      }
      
      public override SSPGetFileCountResponse DefaultInstanceForType {
        get { return global::ixdezo.SSPGetFileCountResponse.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the private result and marks it shared, so the returned message stays fixed and a
      /// later setter on this builder copies it first; calling it twice in a row returns the same
      /// instance.
      /// </summary>
      public override SSPGetFileCountResponse BuildPartial() {
        if (result_is_readonly) {
          return result;
        }
        result_is_readonly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Other message types go to the generic base merge, which works through descriptors; this
      /// type takes the typed fast path.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPGetFileCountResponse) {
          return MergeFrom((SSPGetFileCountResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPGetFileCountResponse other) {
        // Reference check on the default instance skips the copy in PrepareBuilder when there is
        // nothing to merge.
        if (other == global::ixdezo.SSPGetFileCountResponse.DefaultInstance) return this;
        PrepareBuilder();
        // Scalars set in other overwrite ours, Dir is merged field by field, patterns are appended
        // after existing ones, and unknown fields are combined.
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasDir) {
          MergeDir(other.Dir);
        }
        if (other.HasMaxdepth) {
          Maxdepth = other.Maxdepth;
        }
        if (other.exclusionPattern_.Count != 0) {
          result.exclusionPattern_.Add(other.exclusionPattern_);
        }
        if (other.HasCount) {
          Count = other.Count;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears; fields it does not recognise
      /// are kept in an unknown-field set rather than dropped.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-keyed input; a known name is mapped to its
          // numeric tag, e.g. "maxdepth" finds index 3 and becomes tag 24.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_ixdezoProtocolFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _ixdezoProtocolFieldTags[field_ordinal];
            else {
              // The unknown-field builder is created lazily, starting from the fields already
              // held, so earlier unknown data survives a second merge.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name is not a valid field key, so parsing fails.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ending on an end-group tag lets this message be read as a group inside an outer
              // message; collected unknown fields must still be stored before returning.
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
              // A number that is not a defined enum value leaves Type unset and is preserved as an
              // unknown varint on field 1 so it is written back out unchanged.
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
              global::ixdezo.SSPFile.Builder subBuilder = global::ixdezo.SSPFile.CreateBuilder();
              // When Dir is already present, the incoming bytes are merged on top of it rather
              // than replacing it, matching protobuf's rule for repeated occurrences of a message
              // field.
              if (result.hasDir) {
                subBuilder.MergeFrom(Dir);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Dir = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              result.hasMaxdepth = input.ReadUInt32(ref result.maxdepth_);
              break;
            }
            case 34: {
              // Each occurrence of tag 34 appends strings, so repeated entries accumulate in the
              // order they are read.
              input.ReadStringArray(tag, field_name, result.exclusionPattern_);
              break;
            }
            case 40: {
              // The ReadUInt64 result becomes the has-flag, so a failed read leaves Count marked
              // absent.
              result.hasCount = input.ReadUInt64(ref result.count_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
        #region Properties
      public bool HasType {
        get { return result.hasType; }
      }
      public global::ixdezo.SSPRequestType Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      public Builder SetType(global::ixdezo.SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }

      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        // Clearing restores GET_FILE_COUNT_REQUEST, the same value the message field starts with,
        // so an unset Type reads the same as a fresh message.
        result.type_ = global::ixdezo.SSPRequestType.GET_FILE_COUNT_REQUEST;
        return this;
      }
      
      public bool HasDir {
        get { return result.hasDir; }
      }
      public global::ixdezo.SSPFile Dir {
        get { return result.Dir; }
        set { SetDir(value); }
      }
      public Builder SetDir(global::ixdezo.SSPFile value) {
        // Null is rejected up front because a null Dir would be indistinguishable from a cleared
        // one.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDir = true;
        result.dir_ = value;
        return this;
      }
      public Builder SetDir(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDir = true;
        // The sub-builder is built at call time, so later changes to that builder do not reach
        // this message.
        result.dir_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDir(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merging into the default SSPFile would gain nothing, so in that case, or when no Dir is
        // set, the value is stored directly without a merge.
        if (result.hasDir &&
            result.dir_ != global::ixdezo.SSPFile.DefaultInstance) {
            result.dir_ = global::ixdezo.SSPFile.CreateBuilder(result.dir_).MergeFrom(value).BuildPartial();
        } else {
          result.dir_ = value;
        }
        result.hasDir = true;
        return this;
      }
      public Builder ClearDir() {
        PrepareBuilder();
        result.hasDir = false;
        // Null is stored here, and the message's Dir getter substitutes SSPFile.DefaultInstance,
        // so reads never return null.
        result.dir_ = null;
        return this;
      }
      
      public bool HasMaxdepth {
        get { return result.hasMaxdepth; }
      }
      [global::System.CLSCompliant(false)]
      public uint Maxdepth {
        get { return result.Maxdepth; }
        set { SetMaxdepth(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxdepth(uint value) {
        PrepareBuilder();
        result.hasMaxdepth = true;
        result.maxdepth_ = value;
        return this;
      } 
      public Builder ClearMaxdepth() {
        PrepareBuilder();
        result.hasMaxdepth = false;
        result.maxdepth_ = 0;
        return this;
      }
      
      public pbc::IPopsicleList<string> ExclusionPatternList {
        // Calls PrepareBuilder first so the caller gets the builder's private, mutable list rather
        // than a frozen shared one.
        get { return PrepareBuilder().exclusionPattern_; }
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", MessageId="Member")]
      public int ExclusionPatternCount {
        get { return result.ExclusionPatternCount; }
      }
      public string GetExclusionPattern(int index) {
        return result.GetExclusionPattern(index);
      }
      public Builder SetExclusionPattern(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Index rules are those of the underlying list; an index outside 0..Count-1 is not checked
        // here.
        result.exclusionPattern_[index] = value;
        return this;
      }
      
      public Builder AddExclusionPattern(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.exclusionPattern_.Add(value);
        return this;
      }
      public Builder AddRangeExclusionPattern(scg::IEnumerable<string> values) {
        PrepareBuilder();
        // No null check is made on the sequence or its elements here, unlike AddExclusionPattern.
        result.exclusionPattern_.Add(values);
        return this;
      }
      public Builder ClearExclusionPattern() {
        PrepareBuilder();
        result.exclusionPattern_.Clear();
        return this;
      }
      
      public bool HasCount {
        get { return result.hasCount; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Count {
        get { return result.Count; }
        set { SetCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCount(ulong value) {
        PrepareBuilder();
        result.hasCount = true;
        result.count_ = value;
        return this;
      } 
      public Builder ClearCount() {
        PrepareBuilder();
        result.hasCount = false;
        result.count_ = 0UL;
        return this;
      }
      #endregion
      
    }
    #endregion
    
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// Starts at GET_FILE_COUNT_REQUEST, so Type returns that value even when HasType is false.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_FILE_COUNT_REQUEST;

    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public const int DirFieldNumber = 2;
    private bool hasDir;
    private global::ixdezo.SSPFile dir_;
    public bool HasDir {
      get { return hasDir; }
    }
    public global::ixdezo.SSPFile Dir {
      // An unset Dir reads as the empty default SSPFile instead of null, so callers can chain
      // property reads without a null check.
      get { return dir_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }
    
    public const int MaxdepthFieldNumber = 3;
    private bool hasMaxdepth;
    private uint maxdepth_;

    public bool HasMaxdepth {
      get { return hasMaxdepth; }
    }
    [global::System.CLSCompliant(false)]
    public uint Maxdepth {
      get { return maxdepth_; }
    }
    
    public const int ExclusionPatternFieldNumber = 4;
    private pbc::PopsicleList<string> exclusionPattern_ = new pbc::PopsicleList<string>();
    public scg::IList<string> ExclusionPatternList {
      // Wrapped read-only so a built message cannot be changed through its public list.
      get { return pbc::Lists.AsReadOnly(exclusionPattern_); }
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", MessageId="Member")]
    public int ExclusionPatternCount {
      get { return exclusionPattern_.Count; }
    }
    public string GetExclusionPattern(int index) {
      return exclusionPattern_[index];
    }
    
    public const int CountFieldNumber = 5;
    private bool hasCount;
    private ulong count_;
    public bool HasCount {
      get { return hasCount; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Count {
      get { return count_; }
    }
    
    /// <summary>
    /// No field is required, so any combination of set and unset fields counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize first fills the size memo before any bytes are written.
      int size = SerializedSize;
      string[] field_names = _ixdezoProtocolFieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[4], (int) Type, Type);
      }
      if (hasDir) {
        output.WriteMessage(2, field_names[1], Dir);
      }
      if (hasMaxdepth) {
        output.WriteUInt32(3, field_names[3], Maxdepth);
      }
      // An empty pattern list writes nothing; a non-empty one writes one tagged string per
      // element, unpacked.
      if (exclusionPattern_.Count > 0) {
        output.WriteStringArray(4, field_names[2], exclusionPattern_);
      }
      if (hasCount) {
        output.WriteUInt64(5, field_names[0], Count);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed; once computed it is reused on every later call.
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
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasDir) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Dir);
      }
      if (hasMaxdepth) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Maxdepth);
      }
      {
        int dataSize = 0;
        foreach (string element in ExclusionPatternList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        // Each pattern's tag 34 fits in a one-byte varint, so the tag overhead is one byte per
        // element; three patterns of 4 chars cost 3*(1+4) + 3 = 18 bytes.
        size += 1 * exclusionPattern_.Count;
      }
      if (hasCount) {
        size += pb::CodedOutputStream.ComputeUInt64Size(5, Count);
      }
      size += UnknownFields.SerializedSize;
      // Caching assumes the message no longer changes, which holds once MakeReadOnly has frozen
      // the list and the builder has stopped sharing it.
      memoizedSerializedSize = size;
      return size;
    }

    public static SSPGetFileCountResponse ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload starts from a fresh builder, merges the input, and freezes the
      // result with BuildParsed, which reports a message that is not initialized.
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static SSPGetFileCountResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SSPGetFileCountResponse ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static SSPGetFileCountResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SSPGetFileCountResponse ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static SSPGetFileCountResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPGetFileCountResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form reads a varint length prefix first, so several messages can follow one
      // another on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPGetFileCountResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPGetFileCountResponse ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static SSPGetFileCountResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    
    /// <summary>
    /// Only the pattern list needs freezing; the other fields have no public setters on the message
    /// itself.
    /// </summary>
    private SSPGetFileCountResponse MakeReadOnly() {
      exclusionPattern_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Returns a builder that shares this message until its first change, so converting to a
    /// builder is cheap until it is edited.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPGetFileCountResponse prototype) {
      return new Builder(prototype);
    }
    
    static SSPGetFileCountResponse() {
      // Touching the file descriptor forces IxdeZoProtocol's static setup to run before
      // Descriptor or the accessor table is used.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
