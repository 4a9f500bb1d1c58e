/*
 * Defines the protocol buffer message `SSPGetFileCountRequest` and its `Builder`, covering
 * serialization to and parsing from the protobuf wire format. The message has four fields: an enum
 * `Type`, a nested `SSPFile` `Dir`, an unsigned `Maxdepth` and a repeated string
 * `ExclusionPattern` list. Messages are immutable once read-only, and every change goes through a
 * `Builder`. The `Builder` uses copy-on-write: it shares a read-only message until the first
 * mutation, copies it, and freezes the copy again on `BuildPartial`. Descriptor and reflection
 * metadata come from the static members of `IxdeZoProtocol`, which the static constructor forces
 * to initialize.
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
  public sealed class SSPGetFileCountRequest : pb::GeneratedMessage<SSPGetFileCountRequest, SSPGetFileCountRequest.Builder> {
    private SSPGetFileCountRequest() { }
    /// <summary>
    /// Shared empty message, frozen at creation. `MergeFrom` and `Builder` reset compare against it
    /// by reference.
    /// </summary>
    private static readonly SSPGetFileCountRequest defaultInstance = new SSPGetFileCountRequest().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order, which `Array.BinarySearch` in the stream parser relies
    /// on. Adding a field means keeping this sorted and keeping `_fieldTags` parallel to it.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "dir", "exclusion_pattern", "maxdepth", "type" };
    /// <summary>
    /// Wire tags parallel to `_fieldNames`, each computed as field number shifted left by three
    /// ORed with the wire type. For example, "dir" is field 2, length-delimited (2), giving
    /// 2&lt;&lt;3|2 = 18. "maxdepth" is field 3, varint (0), giving 24.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 18, 34, 24, 8 };
    public static SSPGetFileCountRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override SSPGetFileCountRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SSPGetFileCountRequest ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetFileCountRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SSPGetFileCountRequest, SSPGetFileCountRequest.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetFileCountRequest__FieldAccessorTable; }
    }

    /// <summary>
    /// Presence flags are separate from values so an unset field is skipped on write, even when its
    /// value equals the default.
    /// </summary>
    private bool hasType;
    /// <summary>
    /// Until set, the value is `GET_FILE_COUNT_REQUEST`, and `ClearType` restores that same value.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    private SSPRequestType type_ = SSPRequestType.GET_FILE_COUNT_REQUEST;

    public const int TypeFieldNumber = 1;
    public bool HasType {
      get { return hasType; }
    }
    public SSPRequestType Type {
      get { return type_; }
    }

    private bool hasDir;
    private global::ixdezo.SSPFile dir_;
    public const int DirFieldNumber = 2;
    public bool HasDir {
      get { return hasDir; }
    }
    public global::ixdezo.SSPFile Dir {
      // An unset or cleared `Dir` reads as the shared empty `SSPFile`, never as null.
      get { return dir_ ?? global::ixdezo.SSPFile.DefaultInstance; }
    }

    private bool hasMaxdepth;
    private uint maxdepth_;
    public const int MaxdepthFieldNumber = 3;
    public bool HasMaxdepth {
      get { return hasMaxdepth; }
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "uint")]
    [global::System.CLSCompliant(false)]
    public uint Maxdepth {
      get { return maxdepth_; }
    }

    /// <summary>
    /// Mutable while a `Builder` fills it; `MakeReadOnly` freezes it when the message is built.
    /// </summary>
    private pbc::PopsicleList<string> exclusionPattern_ = new pbc::PopsicleList<string>();
    public const int ExclusionPatternFieldNumber = 4;
    public scg::IList<string> ExclusionPatternList {
      get { return pbc::Lists.AsReadOnly(exclusionPattern_); }
    }
    public int ExclusionPatternCount {
      get { return exclusionPattern_.Count; }
    }
    public string GetExclusionPattern(int index) {
      return exclusionPattern_[index];
    }
    /// <summary>
    /// No field is checked, so `Build` and `BuildParsed` never reject this message for missing
    /// values.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Computes and caches the size before writing anything. The `field_names` indexes follow the
    /// sorted name array, not field numbers: index 3 is "type" and index 0 is "dir".
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _fieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[3], (int) Type, Type);
      }
      if (hasDir) {
        output.WriteMessage(2, field_names[0], Dir);
      }
      if (hasMaxdepth) {
        output.WriteUInt32(3, field_names[2], Maxdepth);
      }
      // Each pattern is written as its own tag-34 entry. Nothing is emitted for an empty list.
      if (exclusionPattern_.Count > 0) {
        output.WriteStringArray(4, field_names[1], exclusionPattern_);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// A value of -1 means not yet computed, since a real size is never negative.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        return CalculateSize();
      }
    }
    /// <summary>
    /// Adds the tag-plus-value size of each present field, the repeated strings and any unknown
    /// fields, then stores the total in `memoizedSerializedSize`.
    /// </summary>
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
        // Each string carries a one-byte tag, because tag 34 fits in one varint byte. For example,
        // patterns "a" and "bc" give data sizes 2 and 3 (a length byte plus the characters), so 5
        // + 2 tags = 7 bytes.
        size += 1 * exclusionPattern_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every `ParseFrom` overload merges the input into a fresh `Builder` and then freezes the
    /// result. The cast is needed because `MergeFrom` returns the base builder type.
    /// </summary>
    public static SSPGetFileCountRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPGetFileCountRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPGetFileCountRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPGetFileCountRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPGetFileCountRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPGetFileCountRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first, so several messages can be read one after another from
    /// one stream.
    /// </summary>
    public static SSPGetFileCountRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SSPGetFileCountRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPGetFileCountRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPGetFileCountRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the repeated list so the shared or built message cannot be changed through it.
    /// </summary>
    private SSPGetFileCountRequest MakeReadOnly() {
      exclusionPattern_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPGetFileCountRequest prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPGetFileCountRequest, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// True while `result` may be shared with a built message or the default instance, and so
      /// must not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPGetFileCountRequest result;
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public Builder() {
        result = SSPGetFileCountRequest.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPGetFileCountRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step that every mutator calls first. A shared `result` is replaced by a
      /// fresh message, the old contents are merged into it, and writes then go to the private
      /// copy.
      /// </summary>
      private SSPGetFileCountRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPGetFileCountRequest original = result;
          result = new SSPGetFileCountRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPGetFileCountRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = SSPGetFileCountRequest.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one must be copied, or edits
      /// in one builder would show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPGetFileCountRequest.Descriptor; }
      }
      
      public override SSPGetFileCountRequest DefaultInstanceForType {
        get { return global::ixdezo.SSPGetFileCountRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out `result` itself and marks it read-only. The next mutation on this builder then
      /// copies it, leaving the returned message unchanged.
      /// </summary>
      public override SSPGetFileCountRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// For other message types, the base class copies fields by descriptor.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPGetFileCountRequest) {
          return MergeFrom((SSPGetFileCountRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Reference equality with the default instance short-circuits the common empty case. Scalar
      /// fields in `other` overwrite, `Dir` merges field by field, and patterns append: ["a"]
      /// merged with ["b"] gives ["a","b"].
      /// </summary>
      public override Builder MergeFrom(SSPGetFileCountRequest other) {
        if (other == global::ixdezo.SSPGetFileCountRequest.DefaultInstance) return this;
        PrepareBuilder();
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
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Fields this message does not
      /// know go into an unknown-field set, created lazily from the existing one so earlier unknown
      /// fields are kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // When the input names a field instead of giving a tag number, the name is looked up in
          // the sorted `_fieldNames` and translated to its wire tag. Unmatched names are kept as
          // unknown fields.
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
              // A zero tag with no field name is not valid protobuf, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends parsing early when this message is being read as a group, returning control
              // to the enclosing parser.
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
              // `ReadEnum` fails for numbers that are not `SSPRequestType` members. Such a number
              // is stored as an unknown varint for field 1 instead of being dropped, so it
              // survives re-serialization, and `HasType` stays false.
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
              // A repeated occurrence of `Dir` merges into the one already read rather than
              // replacing it, following protobuf semantics for embedded messages.
              global::ixdezo.SSPFile.Builder subBuilder = global::ixdezo.SSPFile.CreateBuilder();
              if (result.hasDir) {
                subBuilder.MergeFrom(Dir);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Dir = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              // For this scalar, the last occurrence in the input wins.
              result.hasMaxdepth = input.ReadUInt32(ref result.maxdepth_);
              break;
            }
            case 34: {
              // Appends, so patterns from several occurrences accumulate in input order.
              input.ReadStringArray(tag, field_name, result.exclusionPattern_);
              break;
            }
          }
        }
        
        // Installs the collected unknown fields only if some were seen, leaving the existing set
        // untouched otherwise.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasType {
        get { return result.hasType; }
      }
      public SSPRequestType Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      public Builder SetType(SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = SSPRequestType.GET_FILE_COUNT_REQUEST;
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
        // A null `Dir` is rejected. Use `ClearDir` to unset it.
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
        // The sub-builder is built at once, so later changes to it do not affect this message.
        result.dir_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDir(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Only a present, non-default `Dir` is merged with `value`. Otherwise `value` simply
        // becomes the new `Dir`.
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
        // Null makes the `Dir` getter fall back to `SSPFile.DefaultInstance`.
        result.dir_ = null;
        return this;
      }
      
      public bool HasMaxdepth {
        get { return result.hasMaxdepth; }
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "uint")]
      [global::System.CLSCompliant(false)]
      public uint Maxdepth {
        get { return result.Maxdepth; }
        set { SetMaxdepth(value); }
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "uint")]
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
        // Resets the value as well as the flag, so a cleared field reads as 0 just like an unset
        // one.
        result.maxdepth_ = 0;
        return this;
      }
      
      /// <summary>
      /// Calls `PrepareBuilder` first, so the list returned is the builder's private copy, and
      /// changes to it go straight into the message being built.
      /// </summary>
      public pbc::IPopsicleList<string> ExclusionPatternList {
        get { return PrepareBuilder().exclusionPattern_; }
      }
      public int ExclusionPatternCount {
        get { return result.ExclusionPatternCount; }
      }
      public string GetExclusionPattern(int index) {
        return result.GetExclusionPattern(index);
      }
      /// <summary>
      /// The index must already exist in the list. Null values are refused.
      /// </summary>
      public Builder SetExclusionPattern(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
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
        result.exclusionPattern_.Add(values);
        return this;
      }
      public Builder ClearExclusionPattern() {
        PrepareBuilder();
        result.exclusionPattern_.Clear();
        return this;
      }
    }
    /// <summary>
    /// Reading `IxdeZoProtocol.Descriptor` forces that class to initialize before this type is
    /// used, so `Descriptor` and the accessor table are ready. The comparison result is discarded.
    /// </summary>
    static SSPGetFileCountRequest() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }

  #endregion

}
#endregion
