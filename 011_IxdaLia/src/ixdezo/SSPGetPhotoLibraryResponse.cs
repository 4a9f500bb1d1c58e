/*
 * Defines a protocol-buffer message for a photo library response and its builder, holding an
 * optional request-type enum, repeated image and album sub-messages and an optional unsigned
 * 64-bit camera album id. Messages are read-only once built. All changes go through the nested
 * Builder, which shares a frozen instance until the first edit and then copies it. Parsing runs
 * through Builder.MergeFrom, which dispatches on wire tags and keeps unrecognised fields in
 * UnknownFields. Serialization writes the known fields in field-number order, then the unknown
 * fields, and the computed size is cached on the instance.
 */
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.FieldAccess;
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace ixdezo {
/// <summary>
/// Instances are immutable once MakeReadOnly has frozen their lists; only the nested Builder writes
/// the private fields.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SSPGetPhotoLibraryResponse : GeneratedMessage<SSPGetPhotoLibraryResponse, SSPGetPhotoLibraryResponse.Builder> {
    /// <summary>
    /// Private so that new instances come only from the static constructor or from
    /// Builder.PrepareBuilder; hasType stays false here, so the default enum value is not
    /// serialized.
    /// </summary>
    private SSPGetPhotoLibraryResponse() {
      type_ = SSPRequestType.GET_PHOTO_LIB_REQUEST;
      image_ = new PopsicleList<SSPImageFile>();
      album_ = new PopsicleList<SSPImageAlbum>();
      // -1 marks the size as not yet computed; see CalcSerializedSize.
      memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Shared frozen empty instance; builders start from it and MergeFrom skips it by reference.
    /// </summary>
    private static readonly SSPGetPhotoLibraryResponse defaultInstance;
    /// <summary>
    /// fieldNames and fieldTags are parallel arrays, and MergeFrom looks names up with an ordinal
    /// binary search, so fieldNames must stay in ordinal order with each tag at its name's index.
    /// </summary>
    private static readonly string[] fieldNames;
    private static readonly uint[] fieldTags;
    
    public static SSPGetPhotoLibraryResponse DefaultInstance {
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public override SSPGetPhotoLibraryResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPGetPhotoLibraryResponse ThisMessage {
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      get { return this; }
    }
    
    
    /// <summary>
    /// Reflection metadata for this message, taken from the protocol class that owns the
    /// descriptors.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      get { return ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetPhotoLibraryResponse__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPGetPhotoLibraryResponse, SSPGetPhotoLibraryResponse.Builder> InternalFieldAccessors {
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      get { return ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetPhotoLibraryResponse__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Field 1 is a varint enum, so its wire tag is 1&lt;&lt;3|0 = 8.
    /// </summary>
    public const int TypeFieldNumber = 1;
    private bool hasType;
    private SSPRequestType type_;
    public bool HasType {
      get { return hasType; }
    }
    public ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    /// <summary>
    /// Field 2 is length-delimited, so each element is written with tag 2&lt;&lt;3|2 = 18.
    /// </summary>
    public const int ImageFieldNumber = 2;
    private PopsicleList<SSPImageFile> image_;
    public scg::IList<global::ixdezo.SSPImageFile> ImageList {
      get { return image_; }
    }
    public int ImageCount {
      get { return image_.Count; }
    }
    public global::ixdezo.SSPImageFile GetImage(int index) {
      return image_[index];
    }
    
    /// <summary>
    /// Field 3 is length-delimited as well, giving tag 3&lt;&lt;3|2 = 26.
    /// </summary>
    public const int AlbumFieldNumber = 3;
    private PopsicleList<SSPImageAlbum> album_;
    public scg::IList<global::ixdezo.SSPImageAlbum> AlbumList {
      get { return album_; }
    }
    public int AlbumCount {
      get { return album_.Count; }
    }
    public global::ixdezo.SSPImageAlbum GetAlbum(int index) {
      return album_[index];
    }
    
    /// <summary>
    /// Field 4 is a varint, giving tag 4&lt;&lt;3|0 = 32; the has-flag separates an explicit 0 from
    /// an absent value.
    /// </summary>
    public const int CameraAlbumIdFieldNumber = 4;
    private bool hasCameraAlbumId;
    private ulong cameraAlbumId_;
    public bool HasCameraAlbumId {
      get { return hasCameraAlbumId; }
    }
    [global::System.CLSCompliant(false)]
    public ulong CameraAlbumId {
      get { return cameraAlbumId_; }
    }
    
    /// <summary>
    /// Returns true without any checks, so building or parsing never fails for a missing field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Calling CalcSerializedSize first fills the size cache before any bytes are written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The indices follow the ordinal order of fieldNames, not field-number order: 3 is the type,
      // 2 the images, 0 the albums and 1 the camera album id.
      string[] field_names = fieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[3], (int) Type, Type);
      }
      // Empty repeated fields are left out entirely, and each element of a non-empty list is
      // written under its own tag.
      if (image_.Count > 0) {
        output.WriteMessageArray(2, field_names[2], image_);
      }
      if (album_.Count > 0) {
        output.WriteMessageArray(3, field_names[0], album_);
      }
      if (hasCameraAlbumId) {
        output.WriteUInt64(4, field_names[1], CameraAlbumId);
      }
      // Fields kept from parsing that this message does not recognise are written back after the
      // known fields.
      UnknownFields.WriteTo(output);
    }
    
    private int memoizedSerializedSize;
    /// <summary>
    /// Reads the cached size when one exists, so repeated calls on an immutable instance cost
    /// nothing.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds tag plus payload sizes for each present field. For example, a type enum of value 0
    /// costs 1 tag byte plus 1 varint byte, which is 2. An empty message with no unknown fields
    /// gives 0, and the sum is then cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      foreach (global::ixdezo.SSPImageFile element in ImageList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::ixdezo.SSPImageAlbum element in AlbumList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      if (hasCameraAlbumId) {
        size += pb::CodedOutputStream.ComputeUInt64Size(4, CameraAlbumId);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh builder and returns the frozen result
    /// of BuildParsed.
    /// </summary>
    public static SSPGetPhotoLibraryResponse ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPGetPhotoLibraryResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPGetPhotoLibraryResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPGetPhotoLibraryResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPGetPhotoLibraryResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPGetPhotoLibraryResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then exactly that many bytes as the message, so
    /// several messages can share one stream.
    /// </summary>
    public static SSPGetPhotoLibraryResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPGetPhotoLibraryResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPGetPhotoLibraryResponse ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPGetPhotoLibraryResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    /// <summary>
    /// Freezes both lists in place so later edits through ImageList or AlbumList throw, and returns
    /// this so the call can be chained.
    /// </summary>
    private SSPGetPhotoLibraryResponse MakeReadOnly() {
      image_.MakeReadOnly();
      album_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder shares the prototype until its first edit, so the prototype itself is never
    /// changed.
    /// </summary>
    public static Builder CreateBuilder(SSPGetPhotoLibraryResponse prototype) {
      return new Builder(prototype);
    }
    
	#region Nested types
    /// <summary>
    /// Works copy-on-write. While resultIsReadOnly is true, result may be a shared frozen instance.
    /// Every mutator calls PrepareBuilder first so that it only writes into a private copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : GeneratedBuilder<SSPGetPhotoLibraryResponse, SSPGetPhotoLibraryResponse.Builder> {
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public Builder() {
        // Starting from the shared default avoids allocating anything until the first edit.
        result = SSPGetPhotoLibraryResponse.DefaultInstance;
        resultIsReadOnly = true;
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      internal Builder(SSPGetPhotoLibraryResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// On the first edit after construction, Clear or BuildPartial, it swaps in a new mutable
      /// message and merges the old frozen one into it. After that, later edits go straight to
      /// result.
      /// </summary>
      private SSPGetPhotoLibraryResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPGetPhotoLibraryResponse prevBuilder = result;
          result = new SSPGetPhotoLibraryResponse();
          resultIsReadOnly = false;
          // resultIsReadOnly is set to false before merging, so the PrepareBuilder call inside
          // MergeFrom does not copy a second time.
          MergeFrom(prevBuilder);
        }
        return result;
      }
      
	  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public override bool IsInitialized {
        get {
          return result.IsInitialized;
        }
      }
      
      /// <summary>
      /// The base builder reaches the message through this property, so base-class edits also
      /// trigger the copy.
      /// </summary>
      protected override SSPGetPhotoLibraryResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public override SSPGetPhotoLibraryResponse.Builder Clear() {
        result = SSPGetPhotoLibraryResponse.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public override SSPGetPhotoLibraryResponse.Builder Clone() {
        if (resultIsReadOnly) {
          return new SSPGetPhotoLibraryResponse.Builder(result);
        } else {
          return new SSPGetPhotoLibraryResponse.Builder().MergeFrom(result);
        }
      }
      
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public override pbd::MessageDescriptor DescriptorForType {
        get { return ixdezo.SSPGetPhotoLibraryResponse.Descriptor; }
      }
      
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public override SSPGetPhotoLibraryResponse DefaultInstanceForType {
        get { return ixdezo.SSPGetPhotoLibraryResponse.DefaultInstance; }
      }
      
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public override SSPGetPhotoLibraryResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public override SSPGetPhotoLibraryResponse.Builder MergeFrom(pb::IMessage other) {
        if (other is SSPGetPhotoLibraryResponse) {
          return MergeFrom((SSPGetPhotoLibraryResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public override SSPGetPhotoLibraryResponse.Builder MergeFrom(SSPGetPhotoLibraryResponse other) {
        // Reference check against the default instance; merging it would change nothing, so no
        // copy-on-write is triggered.
        if (other == ixdezo.SSPGetPhotoLibraryResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          // Optional scalars from other overwrite this builder's values, but only when other has
          // them set.
          Type = other.Type;
        }
        // Repeated fields append rather than replace. A builder with 2 images that merges a
        // message with 3 images ends up with 5.
        if (other.image_.Count != 0) {
          result.image_.Add(other.image_);
        }
        if (other.album_.Count != 0) {
          result.album_.Add(other.album_);
        }
        if (other.HasCameraAlbumId) {
          CameraAlbumId = other.CameraAlbumId;
        }
        // Unknown fields from other are merged in as well, so they survive a round trip.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public override SSPGetPhotoLibraryResponse.Builder MergeFrom(pb::ICodedInputStream input) {
        // Without a registry, no extension fields are recognised while parsing.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public override SSPGetPhotoLibraryResponse.Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // unknownFields is created lazily, so a stream with only known fields never allocates an
        // unknown-field set.
        PrepareBuilder();
        UnknownFieldSet.Builder unknownFields = null;
        uint tag = 0;
        string field_name;
        // Reads until ReadTag reports end of input, or until an end-group tag returns early below.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input named the field instead of numbering it, so the
          // name is mapped back to its wire tag through the sorted fieldNames.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(fieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = fieldTags[field_ordinal];
            else {
              // A name that is not in fieldNames is kept as an unknown field, and the loop moves
              // on without the switch.
              if(unknownFields == null) {
                unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A real wire tag is never 0, so this can only be corrupt input.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message while it is being read as a group inside an
              // enclosing message, so the unknown fields collected so far are stored before
              // returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // A tag that matches none of the cases is stored as an unknown field instead of
              // being dropped.
              if (unknownFields == null) {
                unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum sets type_ only when the number is a known enum value.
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
            case 18: {
              // Appends each element read to the existing list, so a field that repeats in the
              // stream adds to the list.
              input.ReadMessageArray(tag, field_name, result.image_, global::ixdezo.SSPImageFile.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.album_, global::ixdezo.SSPImageAlbum.DefaultInstance, extensionRegistry);
              break;
            }
            case 32: {
              // The has-flag takes the result of the read, so a later occurrence of field 4
              // overwrites an earlier one.
              result.hasCameraAlbumId = input.ReadUInt64(ref result.cameraAlbumId_);
              break;
            }
          }
        }
        
        // Unknown fields are only replaced when something unrecognised was actually seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasType {
        get { return result.hasType; }
      }
      
      public ixdezo.SSPRequestType Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      
      /// <summary>
      /// Setting a value, even the default one, marks the field present so that WriteTo serializes
      /// it.
      /// </summary>
      public Builder SetType(ixdezo.SSPRequestType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        // Restores the same default enum value that the private constructor sets.
        result.type_ = SSPRequestType.GET_PHOTO_LIB_REQUEST;
        return this;
      }
      
      /// <summary>
      /// Returns the live mutable list of the private copy, so edits made through it change the
      /// message under construction directly.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPImageFile> ImageList {
        get { return PrepareBuilder().image_; }
      }
      public int ImageCount {
        get { return result.ImageCount; }
      }
      /// <summary>
      /// Read-only getters go to result without PrepareBuilder, so reading never triggers a copy.
      /// </summary>
      public global::ixdezo.SSPImageFile GetImage(int index) {
        return result.GetImage(index);
      }
      public Builder SetImage(int index, global::ixdezo.SSPImageFile value) {
        // Null is rejected before PrepareBuilder, so a failing call never makes the copy.
        pb::ThrowHelper.ThrowIfNull(value, DJQQXpDO7mjmimQZfV.z0At4mVLCBXsLAbwCH.RbgtIEcxwb(56870));
        PrepareBuilder();
        result.image_[index] = value;
        return this;
      }
      /// <summary>
      /// The builder is built at once, so later changes to builderForValue do not reach this list.
      /// </summary>
      public Builder SetImage(int index, global::ixdezo.SSPImageFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, DJQQXpDO7mjmimQZfV.z0At4mVLCBXsLAbwCH.RbgtIEcxwb(56884));
        PrepareBuilder();
        result.image_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddImage(global::ixdezo.SSPImageFile value) {
        pb::ThrowHelper.ThrowIfNull(value, DJQQXpDO7mjmimQZfV.z0At4mVLCBXsLAbwCH.RbgtIEcxwb(56870));
        PrepareBuilder();
        result.image_.Add(value);
        return this;
      }
      public Builder AddImage(ixdezo.SSPImageFile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, DJQQXpDO7mjmimQZfV.z0At4mVLCBXsLAbwCH.RbgtIEcxwb(56884));
        PrepareBuilder();
        result.image_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Unlike the single-item adders, this one does no null check of its own before the copy.
      /// </summary>
      public Builder AddRangeImage(scg::IEnumerable<global::ixdezo.SSPImageFile> values) {
        PrepareBuilder();
        result.image_.Add(values);
        return this;
      }
      public Builder ClearImage() {
        PrepareBuilder();
        result.image_.Clear();
        return this;
      }
      
      /// <summary>
      /// Same copy-then-expose behaviour as ImageList.
      /// </summary>
      public pbc::IPopsicleList<global::ixdezo.SSPImageAlbum> AlbumList {
        get { return PrepareBuilder().album_; }
      }
      public int AlbumCount {
        get { return result.AlbumCount; }
      }
      public global::ixdezo.SSPImageAlbum GetAlbum(int index) {
        return result.GetAlbum(index);
      }
      /// <summary>
      /// The list indexer throws for an index outside 0 to AlbumCount-1, which happens after the
      /// copy has already been made.
      /// </summary>
      public Builder SetAlbum(int index, global::ixdezo.SSPImageAlbum value) {
        pb::ThrowHelper.ThrowIfNull(value, DJQQXpDO7mjmimQZfV.z0At4mVLCBXsLAbwCH.RbgtIEcxwb(56870));
        PrepareBuilder();
        result.album_[index] = value;
        return this;
      }
      public Builder SetAlbum(int index, global::ixdezo.SSPImageAlbum.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, DJQQXpDO7mjmimQZfV.z0At4mVLCBXsLAbwCH.RbgtIEcxwb(56884));
        PrepareBuilder();
        result.album_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAlbum(global::ixdezo.SSPImageAlbum value) {
        pb::ThrowHelper.ThrowIfNull(value, DJQQXpDO7mjmimQZfV.z0At4mVLCBXsLAbwCH.RbgtIEcxwb(56870));
        PrepareBuilder();
        result.album_.Add(value);
        return this;
      }
      public Builder AddAlbum(ixdezo.SSPImageAlbum.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, DJQQXpDO7mjmimQZfV.z0At4mVLCBXsLAbwCH.RbgtIEcxwb(56884));
        PrepareBuilder();
        result.album_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every album in values to the end of the current list.
      /// </summary>
      public Builder AddRangeAlbum(scg::IEnumerable<global::ixdezo.SSPImageAlbum> values) {
        PrepareBuilder();
        result.album_.Add(values);
        return this;
      }
      public Builder ClearAlbum() {
        PrepareBuilder();
        result.album_.Clear();
        return this;
      }
      
      public bool HasCameraAlbumId {
        get { return result.hasCameraAlbumId; }
      }
      [global::System.CLSCompliant(false)]
      public ulong CameraAlbumId {
        get { return result.CameraAlbumId; }
        set { SetCameraAlbumId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCameraAlbumId(ulong value) {
        PrepareBuilder();
        result.hasCameraAlbumId = true;
        result.cameraAlbumId_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets the value to 0 and drops the has-flag, so the field is left out of output.
      /// </summary>
      public Builder ClearCameraAlbumId() {
        PrepareBuilder();
        result.hasCameraAlbumId = false;
        result.cameraAlbumId_ = 0L;
        return this;
      }
      
      /// <summary>
      /// True while result may be shared with a built or prototype message and so must not be
      /// written to.
      /// </summary>
      private bool resultIsReadOnly;
      private SSPGetPhotoLibraryResponse result;
      protected override SSPGetPhotoLibraryResponse.Builder ThisBuilder {
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        get { return this; }
      }
    }
    /// <summary>
    /// Runs once, before first use, to freeze the shared default and fill the tables used for name
    /// lookup.
    /// </summary>
    static SSPGetPhotoLibraryResponse() {
      defaultInstance = new SSPGetPhotoLibraryResponse().MakeReadOnly();
      fieldNames = new string[] { DJQQXpDO7mjmimQZfV.z0At4mVLCBXsLAbwCH.RbgtIEcxwb(44624), DJQQXpDO7mjmimQZfV.z0At4mVLCBXsLAbwCH.RbgtIEcxwb(44638), DJQQXpDO7mjmimQZfV.z0At4mVLCBXsLAbwCH.RbgtIEcxwb(44596), DJQQXpDO7mjmimQZfV.z0At4mVLCBXsLAbwCH.RbgtIEcxwb(42358) };
      // Tags are listed in the same order as fieldNames: albums 26, camera album id 32, images 18
      // and type 8.
      fieldTags = new uint[] { 26, 32, 18, 8 };
      // Reading the protocol descriptor runs that class's static initialization; the comparison
      // itself is discarded.
      object.ReferenceEquals(ixdezo.IxdeZoProtocol.Descriptor, null);
    }
    #endregion
    
  }
}
