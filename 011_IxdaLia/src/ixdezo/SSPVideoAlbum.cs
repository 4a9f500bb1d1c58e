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
  public sealed class SSPVideoAlbum : pb::GeneratedMessage<SSPVideoAlbum, SSPVideoAlbum.Builder> {
    private SSPVideoAlbum() { }
    /// <summary>
    /// Builders never write into this shared instance, because PrepareBuilder copies any read-only
    /// result first.
    /// </summary>
    private static readonly SSPVideoAlbum defaultInstance = new SSPVideoAlbum().MakeReadOnly();
    /// <summary>
    /// Must stay sorted in ordinal order, because MergeFrom looks names up with Array.BinarySearch.
    /// _fieldTags is matched to it by index.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "album_id", "album_name", "album_path" };
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type: 1×8+0 (varint) = 8, 2×8+2
    /// (length-delimited) = 18, 3×8+2 = 26. The switch in MergeFrom uses the same values.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 8, 18, 26 };
    public static SSPVideoAlbum DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPVideoAlbum DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPVideoAlbum ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPVideoAlbum__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPVideoAlbum, SSPVideoAlbum.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPVideoAlbum__FieldAccessorTable; }
    }
    
    public const int AlbumIdFieldNumber = 1;
    private bool hasAlbumId;
    private ulong albumId_;
    public bool HasAlbumId {
      get { return hasAlbumId; }
    }
    [global::System.CLSCompliant(false)]
    public ulong AlbumId {
      get { return albumId_; }
    }
    
    public const int AlbumNameFieldNumber = 2;
    private bool hasAlbumName;
    private string albumName_ = "";
    public bool HasAlbumName {
      get { return hasAlbumName; }
    }
    public string AlbumName {
      get { return albumName_; }
    }
    
    public const int AlbumPathFieldNumber = 3;
    private bool hasAlbumPath;
    private string albumPath_ = "";
    public bool HasAlbumPath {
      get { return hasAlbumPath; }
    }
    public string AlbumPath {
      get { return albumPath_; }
    }
    
    /// <summary>
    /// No field is required, so any instance counts as complete, even an empty one.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalculateSize();
      string[] field_names = _fieldNames;
      if (hasAlbumId) {
        output.WriteUInt64(1, field_names[0], AlbumId);
      }
      if (hasAlbumName) {
        output.WriteString(2, field_names[1], AlbumName);
      }
      if (hasAlbumPath) {
        output.WriteString(3, field_names[2], AlbumPath);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet. Nothing resets it, so an instance must not
    /// change once its size has been asked for.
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
      if (hasAlbumId) {
        size += pb::CodedOutputStream.ComputeUInt64Size(1, AlbumId);
      }
      if (hasAlbumName) {
        size += pb::CodedOutputStream.ComputeStringSize(2, AlbumName);
      }
      if (hasAlbumPath) {
        size += pb::CodedOutputStream.ComputeStringSize(3, AlbumPath);
      }
      // Unknown fields kept from parsing are written back at the end, so they count toward the
      // size.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPVideoAlbum ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPVideoAlbum ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPVideoAlbum ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPVideoAlbum ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPVideoAlbum ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPVideoAlbum ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length in front of the message bytes.
    /// </summary>
    public static SSPVideoAlbum ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPVideoAlbum ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPVideoAlbum ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPVideoAlbum ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private SSPVideoAlbum MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPVideoAlbum prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPVideoAlbum, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts out sharing DefaultInstance; the first change makes a private copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPVideoAlbum cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPVideoAlbum result;
      
      /// <summary>
      /// Copy-on-write: a read-only result may be the default, a prototype or a message already
      /// built, so it is copied into a fresh instance before the first change.
      /// </summary>
      private SSPVideoAlbum PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPVideoAlbum original = result;
          result = new SSPVideoAlbum();
          resultIsReadOnly = false;
          // For the default instance this returns at once, which is fine because the fresh
          // instance already holds the defaults.
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPVideoAlbum MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared. A writable one is copied so that two builders never
      /// change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPVideoAlbum.Descriptor; }
      }
      
      public override SSPVideoAlbum DefaultInstanceForType {
        get { return global::ixdezo.SSPVideoAlbum.DefaultInstance; }
      }
      
      public override SSPVideoAlbum BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Later setters copy first, so the message returned here stays unchanged.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPVideoAlbum) {
          return MergeFrom((SSPVideoAlbum) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPVideoAlbum other) {
        // Reference comparison: the default has nothing set, so merging it changes nothing.
        if (other == global::ixdezo.SSPVideoAlbum.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set on other overwrite; the others keep this builder's values.
        if (other.HasAlbumId) {
          AlbumId = other.AlbumId;
        }
        if (other.HasAlbumName) {
          AlbumName = other.AlbumName;
        }
        if (other.HasAlbumPath) {
          AlbumPath = other.AlbumPath;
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
          // Input that names fields instead of numbering them gives tag 0. The name is mapped to
          // its tag, and unknown names go to the unknown fields.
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
              // Tag 0 is never valid on the wire.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group, and reading stops
              // right after it.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // The field is kept, not dropped, so WriteTo writes it back.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasAlbumId = input.ReadUInt64(ref result.albumId_);
              break;
            }
            case 18: {
              result.hasAlbumName = input.ReadString(ref result.albumName_);
              break;
            }
            case 26: {
              result.hasAlbumPath = input.ReadString(ref result.albumPath_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasAlbumId {
        get { return result.hasAlbumId; }
      }
      [global::System.CLSCompliant(false)]
      public ulong AlbumId {
        get { return result.AlbumId; }
        set { SetAlbumId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAlbumId(ulong value) {
        PrepareBuilder();
        result.hasAlbumId = true;
        result.albumId_ = value;
        return this;
      }
      public Builder ClearAlbumId() {
        PrepareBuilder();
        result.hasAlbumId = false;
        result.albumId_ = 0UL;
        return this;
      }
      
      public bool HasAlbumName {
        get { return result.hasAlbumName; }
      }
      public string AlbumName {
        get { return result.AlbumName; }
        set { SetAlbumName(value); }
      }
      public Builder SetAlbumName(string value) {
        // Null throws. ClearAlbumName is the way to unset the field so that HasAlbumName turns
        // false.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAlbumName = true;
        result.albumName_ = value;
        return this;
      }
      public Builder ClearAlbumName() {
        PrepareBuilder();
        result.hasAlbumName = false;
        result.albumName_ = "";
        return this;
      }
      
      public bool HasAlbumPath {
        get { return result.hasAlbumPath; }
      }
      public string AlbumPath {
        get { return result.AlbumPath; }
        set { SetAlbumPath(value); }
      }
      public Builder SetAlbumPath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAlbumPath = true;
        result.albumPath_ = value;
        return this;
      }
      public Builder ClearAlbumPath() {
        PrepareBuilder();
        result.hasAlbumPath = false;
        result.albumPath_ = "";
        return this;
      }
      
    }
    static SSPVideoAlbum() {
      // Reading IxdeZoProtocol.Descriptor runs its static setup, which the Descriptor and
      // accessor-table properties depend on.
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
