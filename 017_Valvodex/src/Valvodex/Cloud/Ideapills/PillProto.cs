/*
 * Defines PillProto, a Protocol Buffers message for a pill record: ids, version, colour, category
 * and conflict links, body text, several timestamps, flags, GPS coordinates, tag ids and delete
 * and share status. Scalar and enum fields treat zero as "not set". The nullable fields use
 * wrapper codecs so that null ("absent") and zero stay distinct. WriteTo and CalculateSize must
 * agree byte for byte, because callers size a buffer from CalculateSize before WriteTo fills it.
 * The two MergeFrom overloads and the copy constructor share the same presence rules, so changing
 * how one field is written, sized or merged means changing all of them.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Valvodex.Cloud.Ideapills {
  #region Messages
  /// <summary>
  /// Each property setter stores the value as given, with no null check or validation. A null
  /// Timestamp, TagIdList or wrapper value therefore just means the field is absent, and every
  /// method below tests the backing field for null before using it.
  /// </summary>
  public sealed class PillProto : pb::IMessage<PillProto> {
    /// <summary>
    /// The parser builds a fresh empty PillProto for each parse and then fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<PillProto> _parser = new pb::MessageParser<PillProto>(() => new PillProto());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PillProto> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is the fifth entry, index 4, of the message types that PillReflection
      // declares. Reordering the messages in that descriptor without updating this index would
      // make reflection and JSON formatting describe the wrong type.
      get { return global::Valvodex.Cloud.Ideapills.PillReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PillProto() {
    }

    /// <summary>
    /// Copy constructor used by Clone. Ids, numbers, enums, nullable values and the string are
    /// copied by value; strings are immutable in .NET, so sharing Body is harmless. The Timestamp
    /// and TagIdList sub-messages are cloned, so the copy can be changed without touching the
    /// source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PillProto(PillProto other) : this() {
      id_ = other.id_;
      userId_ = other.userId_;
      version_ = other.version_;
      color_ = other.color_;
      CategoryId = other.CategoryId;
      ConflictId = other.ConflictId;
      body_ = other.body_;
      OBSOLETEPosition = other.OBSOLETEPosition;
      OBSOLETECategoryPosition = other.OBSOLETECategoryPosition;
      // The null test reads the backing field so that an absent timestamp stays null in the copy
      // rather than being turned into an empty Timestamp.
      TextModifiedDate = other.textModifiedDate_ != null ? other.TextModifiedDate.Clone() : null;
      DueDate = other.dueDate_ != null ? other.DueDate.Clone() : null;
      RemindDate = other.remindDate_ != null ? other.RemindDate.Clone() : null;
      RemovedDate = other.removedDate_ != null ? other.RemovedDate.Clone() : null;
      UsedDate = other.usedDate_ != null ? other.UsedDate.Clone() : null;
      IsDone = other.IsDone;
      IsHidden = other.IsHidden;
      deleteStatus_ = other.deleteStatus_;
      GpsLatitude = other.GpsLatitude;
      GpsLongitude = other.GpsLongitude;
      CreatedAt = other.createdAt_ != null ? other.CreatedAt.Clone() : null;
      UpdatedAt = other.updatedAt_ != null ? other.UpdatedAt.Clone() : null;
      TagIds = other.tagIds_ != null ? other.TagIds.Clone() : null;
      shareStatus_ = other.shareStatus_;
    }

    /// <summary>
    /// Returns a deep copy built by the copy constructor above.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PillProto Clone() {
      return new PillProto(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Plain int64 field with no presence tracking. A value of 0 is never written to the wire, and
    /// MergeFrom never copies it over an existing value.
    /// </summary>
    private long id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "user_id" field.</summary>
    public const int UserIdFieldNumber = 2;
    private long userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 3;
    private long version_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    /// <summary>Field number for the "color" field.</summary>
    public const int ColorFieldNumber = 4;
    /// <summary>
    /// Enum field with no presence tracking. The enum value 0 counts as unset for writing, sizing,
    /// hashing and merging.
    /// </summary>
    private global::Valvodex.Cloud.Ideapills.Color color_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Valvodex.Cloud.Ideapills.Color Color {
      get { return color_; }
      set {
        color_ = value;
      }
    }

    /// <summary>Field number for the "category_id" field.</summary>
    public const int CategoryIdFieldNumber = 5;
    /// <summary>
    /// The tag 42 is (5 &lt;&lt; 3) | 2: field 5, length-delimited, because the nullable long
    /// travels as a wrapper message. A null value is omitted entirely, while 0 is still written, so
    /// a reader can tell "no category" from category 0.
    /// </summary>
    private static readonly pb::FieldCodec<long?> _single_categoryId_codec = pb::FieldCodec.ForStructWrapper<long>(42);
    private long? categoryId_;
    /// <summary>
    /// null means no category,
    /// non-null field indicates it belongs to specified category
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long? CategoryId {
      get { return categoryId_; }
      set {
        categoryId_ = value;
      }
    }

    /// <summary>Field number for the "conflict_id" field.</summary>
    public const int ConflictIdFieldNumber = 6;
    /// <summary>
    /// Same wrapper scheme as CategoryId: tag 50 = (6 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<long?> _single_conflictId_codec = pb::FieldCodec.ForStructWrapper<long>(50);
    private long? conflictId_;
    /// <summary>
    /// null means no conflict
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long? ConflictId {
      get { return conflictId_; }
      set {
        conflictId_ = value;
      }
    }

    /// <summary>Field number for the "body" field.</summary>
    public const int BodyFieldNumber = 7;
    /// <summary>
    /// A class wrapper lets Body be null (absent) as well as "" (present but empty). Tag 58 = (7
    /// &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_body_codec = pb::FieldCodec.ForClassWrapper<string>(58);
    private string body_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Body {
      get { return body_; }
      set {
        body_ = value;
      }
    }

    /// <summary>Field number for the "OBSOLETE_position" field.</summary>
    public const int OBSOLETEPositionFieldNumber = 8;
    /// <summary>
    /// Nullable int wrapper for field 8: tag 66 = (8 &lt;&lt; 3) | 2. Field 9 below follows the
    /// same pattern with tag 74.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_oBSOLETEPosition_codec = pb::FieldCodec.ForStructWrapper<int>(66);
    private int? oBSOLETEPosition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int? OBSOLETEPosition {
      get { return oBSOLETEPosition_; }
      set {
        oBSOLETEPosition_ = value;
      }
    }

    /// <summary>Field number for the "OBSOLETE_category_position" field.</summary>
    public const int OBSOLETECategoryPositionFieldNumber = 9;
    private static readonly pb::FieldCodec<int?> _single_oBSOLETECategoryPosition_codec = pb::FieldCodec.ForStructWrapper<int>(74);
    private int? oBSOLETECategoryPosition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int? OBSOLETECategoryPosition {
      get { return oBSOLETECategoryPosition_; }
      set {
        oBSOLETECategoryPosition_ = value;
      }
    }

    /// <summary>Field number for the "text_modified_date" field.</summary>
    public const int TextModifiedDateFieldNumber = 10;
    /// <summary>
    /// Timestamp sub-messages have no default instance here. Null is the only "absent" state, and
    /// readers create the instance when the field first appears.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp textModifiedDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp TextModifiedDate {
      get { return textModifiedDate_; }
      set {
        textModifiedDate_ = value;
      }
    }

    /// <summary>Field number for the "due_date" field.</summary>
    public const int DueDateFieldNumber = 11;
    private global::Google.Protobuf.WellKnownTypes.Timestamp dueDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp DueDate {
      get { return dueDate_; }
      set {
        dueDate_ = value;
      }
    }

    /// <summary>Field number for the "remind_date" field.</summary>
    public const int RemindDateFieldNumber = 12;
    private global::Google.Protobuf.WellKnownTypes.Timestamp remindDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp RemindDate {
      get { return remindDate_; }
      set {
        remindDate_ = value;
      }
    }

    /// <summary>Field number for the "removed_date" field.</summary>
    public const int RemovedDateFieldNumber = 13;
    private global::Google.Protobuf.WellKnownTypes.Timestamp removedDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp RemovedDate {
      get { return removedDate_; }
      set {
        removedDate_ = value;
      }
    }

    /// <summary>Field number for the "used_date" field.</summary>
    public const int UsedDateFieldNumber = 14;
    private global::Google.Protobuf.WellKnownTypes.Timestamp usedDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp UsedDate {
      get { return usedDate_; }
      set {
        usedDate_ = value;
      }
    }

    /// <summary>Field number for the "is_done" field.</summary>
    public const int IsDoneFieldNumber = 15;
    /// <summary>
    /// Nullable bool wrapper: tag 122 = (15 &lt;&lt; 3) | 2. Null, false and true are three
    /// distinct states on the wire.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_isDone_codec = pb::FieldCodec.ForStructWrapper<bool>(122);
    private bool? isDone_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool? IsDone {
      get { return isDone_; }
      set {
        isDone_ = value;
      }
    }

    /// <summary>Field number for the "is_hidden" field.</summary>
    public const int IsHiddenFieldNumber = 16;
    /// <summary>
    /// Field 16 gives tag 130 = (16 &lt;&lt; 3) | 2. Because the tag is above 127 it takes two
    /// varint bytes, and the codec accounts for that when writing and sizing.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_isHidden_codec = pb::FieldCodec.ForStructWrapper<bool>(130);
    private bool? isHidden_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool? IsHidden {
      get { return isHidden_; }
      set {
        isHidden_ = value;
      }
    }

    /// <summary>Field number for the "delete_status" field.</summary>
    public const int DeleteStatusFieldNumber = 17;
    /// <summary>
    /// Unlike the wrapper fields, DeleteStatus has no null state, so a status of 0 cannot be told
    /// apart from a missing field.
    /// </summary>
    private global::Valvodex.Cloud.Ideapills.DeleteStatus deleteStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Valvodex.Cloud.Ideapills.DeleteStatus DeleteStatus {
      get { return deleteStatus_; }
      set {
        deleteStatus_ = value;
      }
    }

    /// <summary>Field number for the "gps_latitude" field.</summary>
    public const int GpsLatitudeFieldNumber = 18;
    /// <summary>
    /// Nullable float wrapper for latitude, with tag 146 = (18 &lt;&lt; 3) | 2. Longitude below
    /// uses 154 = (19 &lt;&lt; 3) | 2. A coordinate of exactly 0 is still sent when it is non-null.
    /// </summary>
    private static readonly pb::FieldCodec<float?> _single_gpsLatitude_codec = pb::FieldCodec.ForStructWrapper<float>(146);
    private float? gpsLatitude_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float? GpsLatitude {
      get { return gpsLatitude_; }
      set {
        gpsLatitude_ = value;
      }
    }

    /// <summary>Field number for the "gps_longitude" field.</summary>
    public const int GpsLongitudeFieldNumber = 19;
    private static readonly pb::FieldCodec<float?> _single_gpsLongitude_codec = pb::FieldCodec.ForStructWrapper<float>(154);
    private float? gpsLongitude_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float? GpsLongitude {
      get { return gpsLongitude_; }
      set {
        gpsLongitude_ = value;
      }
    }

    /// <summary>Field number for the "created_at" field.</summary>
    public const int CreatedAtFieldNumber = 20;
    private global::Google.Protobuf.WellKnownTypes.Timestamp createdAt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp CreatedAt {
      get { return createdAt_; }
      set {
        createdAt_ = value;
      }
    }

    /// <summary>Field number for the "updated_at" field.</summary>
    public const int UpdatedAtFieldNumber = 21;
    private global::Google.Protobuf.WellKnownTypes.Timestamp updatedAt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp UpdatedAt {
      get { return updatedAt_; }
      set {
        updatedAt_ = value;
      }
    }

    /// <summary>Field number for the "tag_ids" field.</summary>
    public const int TagIdsFieldNumber = 22;
    /// <summary>
    /// Sub-message holding the tag ids. It is cloned on copy and merged in place on MergeFrom, like
    /// the Timestamp fields.
    /// </summary>
    private global::Valvodex.Cloud.Ideapills.TagIdList tagIds_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Valvodex.Cloud.Ideapills.TagIdList TagIds {
      get { return tagIds_; }
      set {
        tagIds_ = value;
      }
    }

    /// <summary>Field number for the "share_status" field.</summary>
    public const int ShareStatusFieldNumber = 23;
    /// <summary>
    /// Enum field 23 with zero meaning unset, read and written like Color and DeleteStatus.
    /// </summary>
    private global::Valvodex.Cloud.Ideapills.ShareStatus shareStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Valvodex.Cloud.Ideapills.ShareStatus ShareStatus {
      get { return shareStatus_; }
      set {
        shareStatus_ = value;
      }
    }

    /// <summary>
    /// A null argument or one of another type becomes null through the `as` cast, and
    /// Equals(PillProto) then returns false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PillProto);
    }

    /// <summary>
    /// Compares every field, so two messages are equal only if all 23 values match, including
    /// presence for the nullable fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PillProto other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (UserId != other.UserId) return false;
      if (Version != other.Version) return false;
      if (Color != other.Color) return false;
      // Nullable comparison: null and 0 differ, so a message with no category is not equal to one
      // in category 0.
      if (CategoryId != other.CategoryId) return false;
      if (ConflictId != other.ConflictId) return false;
      if (Body != other.Body) return false;
      if (OBSOLETEPosition != other.OBSOLETEPosition) return false;
      if (OBSOLETECategoryPosition != other.OBSOLETECategoryPosition) return false;
      // object.Equals handles null on either side: both null counts as equal, one null counts as
      // unequal, and otherwise it defers to Timestamp's own value equality.
      if (!object.Equals(TextModifiedDate, other.TextModifiedDate)) return false;
      if (!object.Equals(DueDate, other.DueDate)) return false;
      if (!object.Equals(RemindDate, other.RemindDate)) return false;
      if (!object.Equals(RemovedDate, other.RemovedDate)) return false;
      if (!object.Equals(UsedDate, other.UsedDate)) return false;
      if (IsDone != other.IsDone) return false;
      if (IsHidden != other.IsHidden) return false;
      if (DeleteStatus != other.DeleteStatus) return false;
      if (GpsLatitude != other.GpsLatitude) return false;
      if (GpsLongitude != other.GpsLongitude) return false;
      if (!object.Equals(CreatedAt, other.CreatedAt)) return false;
      if (!object.Equals(UpdatedAt, other.UpdatedAt)) return false;
      if (!object.Equals(TagIds, other.TagIds)) return false;
      if (ShareStatus != other.ShareStatus) return false;
      return true;
    }

    /// <summary>
    /// Starts from 1 and XORs in the hash of each field that is set. Unset fields contribute
    /// nothing, which keeps the hash consistent with Equals, since equal messages have the same set
    /// fields. Because XOR is order-free, swapping equal values between two fields of the same type
    /// gives the same hash.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0L) {
        hash ^= Id.GetHashCode();
      }
      if (UserId != 0L) {
        hash ^= UserId.GetHashCode();
      }
      if (Version != 0L) {
        hash ^= Version.GetHashCode();
      }
      if (Color != 0) {
        hash ^= Color.GetHashCode();
      }
      // Only non-null wrapper fields contribute, matching the presence rules used in WriteTo.
      if (categoryId_ != null) {
        hash ^= CategoryId.GetHashCode();
      }
      if (conflictId_ != null) {
        hash ^= ConflictId.GetHashCode();
      }
      if (body_ != null) {
        hash ^= Body.GetHashCode();
      }
      if (oBSOLETEPosition_ != null) {
        hash ^= OBSOLETEPosition.GetHashCode();
      }
      if (oBSOLETECategoryPosition_ != null) {
        hash ^= OBSOLETECategoryPosition.GetHashCode();
      }
      if (textModifiedDate_ != null) {
        hash ^= TextModifiedDate.GetHashCode();
      }
      if (dueDate_ != null) {
        hash ^= DueDate.GetHashCode();
      }
      if (remindDate_ != null) {
        hash ^= RemindDate.GetHashCode();
      }
      if (removedDate_ != null) {
        hash ^= RemovedDate.GetHashCode();
      }
      if (usedDate_ != null) {
        hash ^= UsedDate.GetHashCode();
      }
      if (isDone_ != null) {
        hash ^= IsDone.GetHashCode();
      }
      if (isHidden_ != null) {
        hash ^= IsHidden.GetHashCode();
      }
      if (DeleteStatus != 0) {
        hash ^= DeleteStatus.GetHashCode();
      }
      if (gpsLatitude_ != null) {
        hash ^= GpsLatitude.GetHashCode();
      }
      if (gpsLongitude_ != null) {
        hash ^= GpsLongitude.GetHashCode();
      }
      if (createdAt_ != null) {
        hash ^= CreatedAt.GetHashCode();
      }
      if (updatedAt_ != null) {
        hash ^= UpdatedAt.GetHashCode();
      }
      if (tagIds_ != null) {
        hash ^= TagIds.GetHashCode();
      }
      if (ShareStatus != 0) {
        hash ^= ShareStatus.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Returns the message as JSON via the library's diagnostic formatter, for logging and
    /// debugging.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the fields in field-number order, each as a tag followed by its value. Fields at
    /// their zero default, or null, are skipped. The nullable fields go through their codecs, which
    /// write the tag, the length and the wrapped value together.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0L) {
        // Tag 8 = (1 << 3) | 0: field 1, varint. Tags 16, 24 and 32 below follow the same pattern
        // for fields 2 to 4.
        output.WriteRawTag(8);
        output.WriteInt64(Id);
      }
      if (UserId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(UserId);
      }
      if (Version != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(Version);
      }
      if (Color != 0) {
        output.WriteRawTag(32);
        output.WriteEnum((int) Color);
      }
      if (categoryId_ != null) {
        // Writes only on presence, not on value, so a CategoryId of 0 is still emitted as an
        // empty-valued wrapper.
        _single_categoryId_codec.WriteTagAndValue(output, CategoryId);
      }
      if (conflictId_ != null) {
        _single_conflictId_codec.WriteTagAndValue(output, ConflictId);
      }
      if (body_ != null) {
        _single_body_codec.WriteTagAndValue(output, Body);
      }
      if (oBSOLETEPosition_ != null) {
        _single_oBSOLETEPosition_codec.WriteTagAndValue(output, OBSOLETEPosition);
      }
      if (oBSOLETECategoryPosition_ != null) {
        _single_oBSOLETECategoryPosition_codec.WriteTagAndValue(output, OBSOLETECategoryPosition);
      }
      if (textModifiedDate_ != null) {
        // Tag 82 = (10 << 3) | 2: field 10, length-delimited. WriteMessage writes the sub-message
        // length before its bytes. Tags 90 to 114 below continue this for fields 11 to 14.
        output.WriteRawTag(82);
        output.WriteMessage(TextModifiedDate);
      }
      if (dueDate_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(DueDate);
      }
      if (remindDate_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(RemindDate);
      }
      if (removedDate_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(RemovedDate);
      }
      if (usedDate_ != null) {
        output.WriteRawTag(114);
        output.WriteMessage(UsedDate);
      }
      if (isDone_ != null) {
        _single_isDone_codec.WriteTagAndValue(output, IsDone);
      }
      if (isHidden_ != null) {
        _single_isHidden_codec.WriteTagAndValue(output, IsHidden);
      }
      if (DeleteStatus != 0) {
        // Field 17 as a varint gives tag 136, which needs two varint bytes: 136 with the
        // continuation bit set, then 1.
        output.WriteRawTag(136, 1);
        output.WriteEnum((int) DeleteStatus);
      }
      if (gpsLatitude_ != null) {
        _single_gpsLatitude_codec.WriteTagAndValue(output, GpsLatitude);
      }
      if (gpsLongitude_ != null) {
        _single_gpsLongitude_codec.WriteTagAndValue(output, GpsLongitude);
      }
      if (createdAt_ != null) {
        // Tag 162 = (20 << 3) | 2, written as the two bytes 162, 1. Tags 170, 178 and 184 below
        // follow the same two-byte form for fields 21 to 23.
        output.WriteRawTag(162, 1);
        output.WriteMessage(CreatedAt);
      }
      if (updatedAt_ != null) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(UpdatedAt);
      }
      if (tagIds_ != null) {
        output.WriteRawTag(178, 1);
        output.WriteMessage(TagIds);
      }
      if (ShareStatus != 0) {
        output.WriteRawTag(184, 1);
        output.WriteEnum((int) ShareStatus);
      }
    }

    /// <summary>
    /// Mirrors WriteTo exactly, field by field, so the result is the exact byte count WriteTo will
    /// produce. Plain fields add one byte of tag for field numbers 1 to 15 and two bytes from 16
    /// upward; the codecs include their own tag and length.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
      }
      if (UserId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserId);
      }
      if (Version != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Version);
      }
      if (Color != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Color);
      }
      if (categoryId_ != null) {
        size += _single_categoryId_codec.CalculateSizeWithTag(CategoryId);
      }
      if (conflictId_ != null) {
        size += _single_conflictId_codec.CalculateSizeWithTag(ConflictId);
      }
      if (body_ != null) {
        size += _single_body_codec.CalculateSizeWithTag(Body);
      }
      if (oBSOLETEPosition_ != null) {
        size += _single_oBSOLETEPosition_codec.CalculateSizeWithTag(OBSOLETEPosition);
      }
      if (oBSOLETECategoryPosition_ != null) {
        size += _single_oBSOLETECategoryPosition_codec.CalculateSizeWithTag(OBSOLETECategoryPosition);
      }
      if (textModifiedDate_ != null) {
        // The 1 covers the single-byte tag. ComputeMessageSize covers the length prefix plus the
        // Timestamp body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TextModifiedDate);
      }
      if (dueDate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DueDate);
      }
      if (remindDate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RemindDate);
      }
      if (removedDate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RemovedDate);
      }
      if (usedDate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UsedDate);
      }
      if (isDone_ != null) {
        size += _single_isDone_codec.CalculateSizeWithTag(IsDone);
      }
      if (isHidden_ != null) {
        size += _single_isHidden_codec.CalculateSizeWithTag(IsHidden);
      }
      if (DeleteStatus != 0) {
        // The 2 is the two-byte tag 136, 1 written in WriteTo for field 17.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) DeleteStatus);
      }
      if (gpsLatitude_ != null) {
        size += _single_gpsLatitude_codec.CalculateSizeWithTag(GpsLatitude);
      }
      if (gpsLongitude_ != null) {
        size += _single_gpsLongitude_codec.CalculateSizeWithTag(GpsLongitude);
      }
      if (createdAt_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CreatedAt);
      }
      if (updatedAt_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(UpdatedAt);
      }
      if (tagIds_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TagIds);
      }
      if (ShareStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ShareStatus);
      }
      return size;
    }

    /// <summary>
    /// Overlays another message onto this one. Set fields in other replace or merge into this
    /// message's fields, and unset fields in other leave this message unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PillProto other) {
      // Merging null is a no-op, not an error.
      if (other == null) {
        return;
      }
      // Plain scalars and enums are copied only when non-zero. A 0 in other can never clear a
      // value already set here.
      if (other.Id != 0L) {
        Id = other.Id;
      }
      if (other.UserId != 0L) {
        UserId = other.UserId;
      }
      if (other.Version != 0L) {
        Version = other.Version;
      }
      if (other.Color != 0) {
        Color = other.Color;
      }
      // A present value in other is copied if this field is absent, or if that value is non-zero.
      // For example, this = 7 and other = 0 leaves 7; this = null and other = 0 gives 0; this = 7
      // and other = 9 gives 9.
      if (other.categoryId_ != null) {
        if (categoryId_ == null || other.CategoryId != 0L) {
          CategoryId = other.CategoryId;
        }
      }
      if (other.conflictId_ != null) {
        if (conflictId_ == null || other.ConflictId != 0L) {
          ConflictId = other.ConflictId;
        }
      }
      if (other.body_ != null) {
        // Same rule for the string: an empty Body in other fills an absent Body here but never
        // overwrites existing text.
        if (body_ == null || other.Body != "") {
          Body = other.Body;
        }
      }
      if (other.oBSOLETEPosition_ != null) {
        if (oBSOLETEPosition_ == null || other.OBSOLETEPosition != 0) {
          OBSOLETEPosition = other.OBSOLETEPosition;
        }
      }
      if (other.oBSOLETECategoryPosition_ != null) {
        if (oBSOLETECategoryPosition_ == null || other.OBSOLETECategoryPosition != 0) {
          OBSOLETECategoryPosition = other.OBSOLETECategoryPosition;
        }
      }
      // Sub-messages are merged rather than replaced. An empty Timestamp is created first if
      // needed, so this message never ends up sharing other's instance.
      if (other.textModifiedDate_ != null) {
        if (textModifiedDate_ == null) {
          TextModifiedDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        TextModifiedDate.MergeFrom(other.TextModifiedDate);
      }
      if (other.dueDate_ != null) {
        if (dueDate_ == null) {
          DueDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        DueDate.MergeFrom(other.DueDate);
      }
      if (other.remindDate_ != null) {
        if (remindDate_ == null) {
          RemindDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        RemindDate.MergeFrom(other.RemindDate);
      }
      if (other.removedDate_ != null) {
        if (removedDate_ == null) {
          RemovedDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        RemovedDate.MergeFrom(other.RemovedDate);
      }
      if (other.usedDate_ != null) {
        if (usedDate_ == null) {
          UsedDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        UsedDate.MergeFrom(other.UsedDate);
      }
      if (other.isDone_ != null) {
        // For nullable bools, a present false in other only fills an absent value; a present true
        // always wins. For example, this = true and other = false keeps true.
        if (isDone_ == null || other.IsDone != false) {
          IsDone = other.IsDone;
        }
      }
      if (other.isHidden_ != null) {
        if (isHidden_ == null || other.IsHidden != false) {
          IsHidden = other.IsHidden;
        }
      }
      // DeleteStatus follows the plain enum rule: only a non-zero status replaces the current one.
      if (other.DeleteStatus != 0) {
        DeleteStatus = other.DeleteStatus;
      }
      if (other.gpsLatitude_ != null) {
        if (gpsLatitude_ == null || other.GpsLatitude != 0F) {
          GpsLatitude = other.GpsLatitude;
        }
      }
      if (other.gpsLongitude_ != null) {
        if (gpsLongitude_ == null || other.GpsLongitude != 0F) {
          GpsLongitude = other.GpsLongitude;
        }
      }
      if (other.createdAt_ != null) {
        if (createdAt_ == null) {
          CreatedAt = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        CreatedAt.MergeFrom(other.CreatedAt);
      }
      if (other.updatedAt_ != null) {
        if (updatedAt_ == null) {
          UpdatedAt = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        UpdatedAt.MergeFrom(other.UpdatedAt);
      }
      // The tag list is merged through TagIdList.MergeFrom into a new or existing list, so what
      // the merged list holds depends on that type's merge rules.
      if (other.tagIds_ != null) {
        if (tagIds_ == null) {
          TagIds = new global::Valvodex.Cloud.Ideapills.TagIdList();
        }
        TagIds.MergeFrom(other.TagIds);
      }
      // Uses the backing field, with the same effect as the DeleteStatus check above.
      if (other.shareStatus_ != 0) {
        ShareStatus = other.ShareStatus;
      }
    }

    /// <summary>
    /// Reads fields from the stream into this message. Values from the stream overwrite or merge
    /// into existing ones using the same presence rules as MergeFrom(PillProto), so parsing into a
    /// non-empty message overlays rather than replaces.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. The tag combines field
      // number and wire type, as in WriteTo.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Tags for unknown fields, or for a known field with an unexpected wire type, are
          // skipped and their data is not kept.
          default:
            input.SkipLastField();
            break;
          // For scalars and enums, a later occurrence of the same field overwrites an earlier one.
          case 8: {
            Id = input.ReadInt64();
            break;
          }
          case 16: {
            UserId = input.ReadInt64();
            break;
          }
          case 24: {
            Version = input.ReadInt64();
            break;
          }
          case 32: {
            // The enum value is cast without a range check, so a number the Color enum does not
            // name is kept as that raw value.
            color_ = (global::Valvodex.Cloud.Ideapills.Color) input.ReadEnum();
            break;
          }
          case 42: {
            // Reading a wrapper yields its value. It is stored if the field is absent so far or
            // the value is non-zero, the same rule as MergeFrom(PillProto).
            long? value = _single_categoryId_codec.Read(input);
            if (categoryId_ == null || value != 0L) {
              CategoryId = value;
            }
            break;
          }
          case 50: {
            long? value = _single_conflictId_codec.Read(input);
            if (conflictId_ == null || value != 0L) {
              ConflictId = value;
            }
            break;
          }
          case 58: {
            string value = _single_body_codec.Read(input);
            // An empty Body read from the stream does not replace text already set by an earlier
            // occurrence or an earlier merge.
            if (body_ == null || value != "") {
              Body = value;
            }
            break;
          }
          case 66: {
            int? value = _single_oBSOLETEPosition_codec.Read(input);
            if (oBSOLETEPosition_ == null || value != 0) {
              OBSOLETEPosition = value;
            }
            break;
          }
          case 74: {
            int? value = _single_oBSOLETECategoryPosition_codec.Read(input);
            if (oBSOLETECategoryPosition_ == null || value != 0) {
              OBSOLETECategoryPosition = value;
            }
            break;
          }
          case 82: {
            // If field 10 appears more than once, each occurrence is merged into the same
            // Timestamp instead of replacing it.
            if (textModifiedDate_ == null) {
              TextModifiedDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(TextModifiedDate);
            break;
          }
          case 90: {
            if (dueDate_ == null) {
              DueDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(DueDate);
            break;
          }
          case 98: {
            if (remindDate_ == null) {
              RemindDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(RemindDate);
            break;
          }
          case 106: {
            if (removedDate_ == null) {
              RemovedDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(RemovedDate);
            break;
          }
          case 114: {
            if (usedDate_ == null) {
              UsedDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(UsedDate);
            break;
          }
          case 122: {
            bool? value = _single_isDone_codec.Read(input);
            if (isDone_ == null || value != false) {
              IsDone = value;
            }
            break;
          }
          case 130: {
            bool? value = _single_isHidden_codec.Read(input);
            if (isHidden_ == null || value != false) {
              IsHidden = value;
            }
            break;
          }
          // Tag 136 arrives here already decoded from its two wire bytes into a single uint; the
          // same holds for 146 through 184 below.
          case 136: {
            deleteStatus_ = (global::Valvodex.Cloud.Ideapills.DeleteStatus) input.ReadEnum();
            break;
          }
          case 146: {
            float? value = _single_gpsLatitude_codec.Read(input);
            if (gpsLatitude_ == null || value != 0F) {
              GpsLatitude = value;
            }
            break;
          }
          case 154: {
            float? value = _single_gpsLongitude_codec.Read(input);
            if (gpsLongitude_ == null || value != 0F) {
              GpsLongitude = value;
            }
            break;
          }
          case 162: {
            if (createdAt_ == null) {
              CreatedAt = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(CreatedAt);
            break;
          }
          case 170: {
            if (updatedAt_ == null) {
              UpdatedAt = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(UpdatedAt);
            break;
          }
          // Repeated tag-list occurrences are merged into one TagIdList.
          case 178: {
            if (tagIds_ == null) {
              TagIds = new global::Valvodex.Cloud.Ideapills.TagIdList();
            }
            input.ReadMessage(TagIds);
            break;
          }
          case 184: {
            // Like Color, the value is cast directly, so unrecognised share status numbers are
            // kept as they are.
            shareStatus_ = (global::Valvodex.Cloud.Ideapills.ShareStatus) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
