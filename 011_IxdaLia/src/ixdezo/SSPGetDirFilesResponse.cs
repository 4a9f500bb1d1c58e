/*
 * Holds a serializable protocol-buffer message with a request-type enum, one directory entry, two
 * unsigned counters and a repeated list of file entries, together with the builder that creates
 * it. A built message is not changed afterwards; every change goes through the nested Builder,
 * which shares a read-only instance until the first mutation and then copies it into a private
 * one. Parsing runs ParseFrom into the builder's MergeFrom loop, which dispatches on wire tags,
 * and then BuildParsed. Serialization runs WriteTo, which first computes and caches the encoded
 * size. The descriptor and accessor table come from IxdeZoProtocol, whose static setup this
 * class's static constructor forces.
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
  public sealed class SSPGetDirFilesResponse : pb::GeneratedMessage<SSPGetDirFilesResponse, SSPGetDirFilesResponse.Builder> {
    private SSPGetDirFilesResponse() { }
    /// <summary>
    /// Shared empty instance. MakeReadOnly freezes its file list, so nobody can add to the one
    /// object that every fresh builder and Clear start from.
    /// </summary>
    private static readonly SSPGetDirFilesResponse defaultInstance = new SSPGetDirFilesResponse().MakeReadOnly();
    /// <summary>
    /// The names are sorted in ordinal order, which the binary search in the builder's parse loop
    /// requires. Adding a field means inserting its name in sorted position and its tag at the same
    /// index in the next array.
    /// </summary>
    private static readonly string[] _sSPGetDirFilesResponseFieldNames = new string[] { "dir", "file", "maxdepth", "timecost", "type" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, OR'd with the wire type, aligned by
    /// index with the names above. "dir" is field 2, length-delimited (2), so 2*8+2 = 18;
    /// "maxdepth" is field 3, varint (0), so 3*8+0 = 24.
    /// </summary>
    private static readonly uint[] _sSPGetDirFilesResponseFieldTags = new uint[] { 18, 42, 24, 32, 8 };
    public static SSPGetDirFilesResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override SSPGetDirFilesResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SSPGetDirFilesResponse ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetDirFilesResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SSPGetDirFilesResponse, SSPGetDirFilesResponse.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetDirFilesResponse__FieldAccessorTable; }
    }

    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// An unset Type still reads as GET_DIR_FILES_REQUEST, so use HasType to tell an absent value
    /// from one explicitly sent.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.GET_DIR_FILES_REQUEST;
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
      // dir_ is null until set or after ClearDir, so the getter substitutes SSPFile's default
      // instance and never returns null.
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

    public const int TimecostFieldNumber = 4;
    private bool hasTimecost;
    private uint timecost_;
    public bool HasTimecost {
      get { return hasTimecost; }
    }
    [global::System.CLSCompliant(false)]
    public uint Timecost {
      get { return timecost_; }
    }

    public const int FileFieldNumber = 5;
    /// <summary>
    /// MakeReadOnly freezes this list on a built message, so FileList hands out a view that rejects
    /// changes once built.
    /// </summary>
    private pbc::PopsicleList<global::ixdezo.SSPFile> file_ = new pbc::PopsicleList<global::ixdezo.SSPFile>();
    public scg::IList<global::ixdezo.SSPFile> FileList {
      get { return file_; }
    }
    public int FileCount {
      get { return file_.Count; }
    }
    public global::ixdezo.SSPFile GetFile(int index) {
      return file_[index];
    }

    public override bool IsInitialized {
      get {
        // No field is required, so any mix of set and unset fields counts as complete.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing, so later SerializedSize reads come from the
      // cache.
      CalcSerializedSize();
      string[] field_names = _sSPGetDirFilesResponseFieldNames;
      if (hasType) {
        // field_names is indexed by sorted-name position, not by field number: 4 is "type", 0
        // "dir", 2 "maxdepth", 3 "timecost", 1 "file". Fields go out in field-number order,
        // followed by the unknown fields kept from parsing.
        output.WriteEnum(1, field_names[4], (int) Type, Type);
      }
      if (hasDir) {
        output.WriteMessage(2, field_names[0], Dir);
      }
      if (hasMaxdepth) {
        output.WriteUInt32(3, field_names[2], Maxdepth);
      }
      if (hasTimecost) {
        output.WriteUInt32(4, field_names[3], Timecost);
      }
      // An empty list writes nothing, so a parsed copy cannot tell an empty list from one never
      // touched.
      if (file_.Count > 0) {
        output.WriteMessageArray(5, field_names[1], file_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed", since any real size is zero or more. The cached value stays
    /// correct because a built message is not changed afterwards.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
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
      if (hasTimecost) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, Timecost);
      }
      // Each element costs its tag, a length prefix and its own size; an empty list adds nothing.
      // Example: with only Maxdepth = 5 set, the size is one tag byte plus one varint byte, 2
      // bytes in total.
      foreach (global::ixdezo.SSPFile element in FileList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload fills a new builder from the input and freezes the result with
    /// BuildParsed. The registry overloads pass extension lookups on to nested reads.
    /// </summary>
    public static SSPGetDirFilesResponse ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static SSPGetDirFilesResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SSPGetDirFilesResponse ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static SSPGetDirFilesResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SSPGetDirFilesResponse ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static SSPGetDirFilesResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then exactly that many bytes as one message, so
    /// several messages can follow one another on a stream.
    /// </summary>
    public static SSPGetDirFilesResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPGetDirFilesResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPGetDirFilesResponse ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static SSPGetDirFilesResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only the list needs freezing, because the message itself has no setters for its scalar
    /// fields.
    /// </summary>
    private SSPGetDirFilesResponse MakeReadOnly() {
      file_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only when first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPGetDirFilesResponse prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPGetDirFilesResponse, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared default instance, marked read-only so that the first change copies
        // it instead of writing into it.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPGetDirFilesResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private SSPGetDirFilesResponse result;

      /// <summary>
      /// Copy-on-write: a read-only result (the default, a built message, or one shared by Clone or
      /// ToBuilder) is replaced by a fresh message with the old contents merged in. Every mutator
      /// calls this first; skipping it would change a message already handed out.
      /// </summary>
      private SSPGetDirFilesResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPGetDirFilesResponse original = result;
          result = new SSPGetDirFilesResponse();
          resultIsReadOnly = false;
          // MergeFrom returns early for the default instance, so a builder that starts empty
          // copies nothing.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override SSPGetDirFilesResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Returns to the shared default without copying; the message this builder built earlier
        // stays unchanged.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          // Two builders may share a read-only result, since each copies before its first write. A
          // writable result must be copied now, or both builders would edit the same object.
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPGetDirFilesResponse.Descriptor; }
      }

      public override SSPGetDirFilesResponse DefaultInstanceForType {
        get { return global::ixdezo.SSPGetDirFilesResponse.DefaultInstance; }
      }

      public override SSPGetDirFilesResponse BuildPartial() {
        // A builder with no changes since its last build returns the same instance again; an
        // untouched builder, for example, yields DefaultInstance itself.
        if (resultIsReadOnly) {
          return result;
        }
        // Marking the result read-only here makes any later change on this builder copy first, so
        // the returned message is left unaltered.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPGetDirFilesResponse) {
          return MergeFrom((SSPGetDirFilesResponse) other);
        } else {
          // Messages of other types go through the base class's generic merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(SSPGetDirFilesResponse other) {
        // This is a reference check: merging the shared empty message does nothing and does not
        // even trigger the copy.
        if (other == global::ixdezo.SSPGetDirFilesResponse.DefaultInstance) return this;
        PrepareBuilder();
        // Scalars set in other overwrite ours, and unset ones leave ours alone. Dir is merged
        // field by field and files are appended, so merging a message with 2 files into one with 3
        // gives 5.
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasDir) {
          MergeDir(other.Dir);
        }
        if (other.HasMaxdepth) {
          Maxdepth = other.Maxdepth;
        }
        if (other.HasTimecost) {
          Timecost = other.Timecost;
        }
        if (other.file_.Count != 0) {
          result.file_.Add(other.file_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Unknown fields are collected
      /// in a builder seeded from the existing ones and stored only if any turned up.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Some input streams report fields by name with tag 0. The name is mapped to its tag by
          // binary search over the sorted names, and unmatched names are kept as unknown fields.
          if (tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_sSPGetDirFilesResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0) {
              tag = _sSPGetDirFilesResponseFieldTags[field_ordinal];
            } else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 with no name is not a valid field key.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group, leaving the rest of
              // the stream to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Fields this message does not define are kept and written back out by WriteTo.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // An enum number not in SSPRequestType leaves Type unset and is kept as varint field
              // 1 among the unknown fields, so it survives a round trip.
              if (input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if (unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              global::ixdezo.SSPFile.Builder subBuilder = global::ixdezo.SSPFile.CreateBuilder();
              // A second occurrence of field 2 merges into the Dir already read instead of
              // replacing it, as protobuf does for message fields.
              if (result.hasDir) {
                subBuilder.MergeFrom(Dir);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Dir = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              // hasMaxdepth follows whether the read succeeded.
              result.hasMaxdepth = input.ReadUInt32(ref result.maxdepth_);
              break;
            }
            case 32: {
              result.hasTimecost = input.ReadUInt32(ref result.timecost_);
              break;
            }
            case 42: {
              // Each occurrence appends to the list; entries are never merged with one another.
              input.ReadMessageArray(tag, field_name, result.file_, global::ixdezo.SSPFile.DefaultInstance, extensionRegistry);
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
        get { return result.hasType; }
      }
      public global::ixdezo.SSPRequestType Type {
        get { return result.Type; }
        // Setting the property goes through SetType, so it copies first like the other mutators.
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
        // Restores the same default the field starts with, so Type reads as it did before it was
        // set.
        result.type_ = global::ixdezo.SSPRequestType.GET_DIR_FILES_REQUEST;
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
        // Build freezes the sub-builder's current state, so later edits to that builder do not
        // show up here.
        result.dir_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDir(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // With an existing non-default Dir, the fields set in value are merged over it: if the
        // existing entry has fields a and b and value sets b, the result keeps a and takes value's
        // b. Otherwise value simply replaces it.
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
        // Stores null rather than the default instance; the Dir getter hides the difference.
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
        // Zero is the value an unset uint field reads as.
        result.maxdepth_ = 0;
        return this;
      }

      public bool HasTimecost {
        get { return result.hasTimecost; }
      }
      [global::System.CLSCompliant(false)]
      public uint Timecost {
        get { return result.Timecost; }
        set { SetTimecost(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimecost(uint value) {
        PrepareBuilder();
        result.hasTimecost = true;
        result.timecost_ = value;
        return this;
      }
      public Builder ClearTimecost() {
        PrepareBuilder();
        result.hasTimecost = false;
        result.timecost_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::ixdezo.SSPFile> FileList {
        // Prepares first, so the returned list is this builder's own writable copy. FileCount and
        // GetFile below only read and need no copy.
        get { return PrepareBuilder().file_; }
      }
      public int FileCount {
        get { return result.FileCount; }
      }
      public global::ixdezo.SSPFile GetFile(int index) {
        return result.GetFile(index);
      }
      public Builder SetFile(int index, global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // index must lie within 0..FileCount-1; this replaces an entry and does not grow the list.
        result.file_[index] = value;
        return this;
      }
      public Builder SetFile(int index, global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.file_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddFile(global::ixdezo.SSPFile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.file_.Add(value);
        return this;
      }
      public Builder AddFile(global::ixdezo.SSPFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.file_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeFile(scg::IEnumerable<global::ixdezo.SSPFile> values) {
        PrepareBuilder();
        // Appends every element of values, in order, after the existing entries.
        result.file_.Add(values);
        return this;
      }
      public Builder ClearFile() {
        PrepareBuilder();
        // Empties the builder's own copy; the message built last keeps its files.
        result.file_.Clear();
        return this;
      }
    }
    /// <summary>
    /// Touching the file descriptor forces IxdeZoProtocol's static setup to run, which fills in
    /// the descriptor and accessor table this class reads.
    /// </summary>
    static SSPGetDirFilesResponse() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  #endregion
  
}

#endregion Designer generated code
