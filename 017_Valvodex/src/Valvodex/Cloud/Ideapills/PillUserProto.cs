/*
 * Protobuf message for one user record: an int64 id plus cellphone, email, nickname and avatar
 * strings. Data enters through MergeFrom, either from a CodedInputStream (how Parser fills a new
 * instance) or from another message, and leaves through WriteTo; CalculateSize predicts WriteTo's
 * byte count using the same skip rules. A field at its default of 0 or empty string is not
 * written, sized, hashed or merged from another message, so on the wire a default value and an
 * absent field look the same. Its Descriptor comes from CommonReflection's file, not
 * PillReflection's.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using DebuggerNonUserCode = global::System.Diagnostics.DebuggerNonUserCodeAttribute;
using MethodImpl = global::System.Runtime.CompilerServices.MethodImplAttribute;
using MethodImplOptions = global::System.Runtime.CompilerServices.MethodImplOptions;

namespace Valvodex.Cloud.Ideapills
{
  public sealed class PillUserProto : global::Google.Protobuf.IMessage<PillUserProto>, global::System.IEquatable<PillUserProto>, global::Google.Protobuf.IDeepCloneable<PillUserProto>
  {
    /// <summary>
    /// Created once by the static constructor; its factory returns an empty message, which the
    /// parser then fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly global::Google.Protobuf.MessageParser<PillUserProto> _parser;

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Zero is the default: WriteTo and CalculateSize omit it, and MergeFrom(PillUserProto) never
    /// copies a zero over an existing id.
    /// </summary>
    private long id_;

    /// <summary>Field number for the "cellphone" field.</summary>
    public const int CellphoneFieldNumber = 2;
    private string cellphone_;

    /// <summary>Field number for the "email" field.</summary>
    public const int EmailFieldNumber = 3;
    private string email_;

    /// <summary>Field number for the "nickname" field.</summary>
    public const int NicknameFieldNumber = 4;
    private string nickname_;

    /// <summary>Field number for the "avatar" field.</summary>
    public const int AvatarFieldNumber = 5;
    private string avatar_;
    #region Constructors
    [MethodImpl(MethodImplOptions.NoInlining)]
    static PillUserProto()
    {
      SdkHelpers.SdkInitializer.Initialize();
      _parser = new global::Google.Protobuf.MessageParser<PillUserProto>(() => new PillUserProto());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerNonUserCode]
    public PillUserProto()
    {
      SdkHelpers.SdkInitializer.Initialize();
      // The four strings start empty rather than null, and the setters reject null, so the Length
      // checks in WriteTo, CalculateSize, GetHashCode and MergeFrom always see a non-null value.
      cellphone_ = "";
      email_ = "";
      nickname_ = "";
      avatar_ = "";
    }

    /// <summary>
    /// Clones from original.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerNonUserCode]
    public PillUserProto(PillUserProto other) : this()
    {
      // The chained this() call has already run the parameterless constructor, so Initialize runs
      // twice per copy and the empty strings are overwritten below. Copying string references is
      // enough for a deep copy because .NET strings are immutable; a null other throws
      // NullReferenceException on the next line.
      SdkHelpers.SdkInitializer.Initialize();
      id_ = other.id_;
      cellphone_ = other.cellphone_;
      email_ = other.email_;
      nickname_ = other.nickname_;
      avatar_ = other.avatar_;
    }

    /// <summary>
    /// Creates a deep copy of this object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerNonUserCode]
    public PillUserProto Clone()
    {
      return new PillUserProto(this);
    }

    [DebuggerNonUserCode]
    public long Id
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return id_; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { id_ = value; }
    }

    [DebuggerNonUserCode]
    public string Cellphone
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return cellphone_; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        // CheckNotNull throws ArgumentNullException for null and otherwise returns the value
        // unchanged. All four string setters pass the same XXdU60JkFX(8802) string as its name
        // argument.
        cellphone_ = pb::ProtoPreconditions.CheckNotNull(value, VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(8802));
      }
    }

    [DebuggerNonUserCode]
    public string Email
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return email_; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        email_ = pb::ProtoPreconditions.CheckNotNull(value, VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(8802));
      }
    }

    [DebuggerNonUserCode]
    public string Nickname
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return nickname_; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        nickname_ = pb::ProtoPreconditions.CheckNotNull(value, VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(8802));
      }
    }

    [DebuggerNonUserCode]
    public string Avatar
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return avatar_; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        avatar_ = pb::ProtoPreconditions.CheckNotNull(value, VL9MLGZvGZPk35lG5O.P44oXBvtqmPI1TAHjB.XXdU60JkFX(8802));
      }
    }

    /// <summary>Gets the message descriptor for this message type.</summary>
    [DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor
    {
      // Index 1 is the second message type declared in CommonReflection's file; if that file's
      // messages are reordered, this index no longer points at this message.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return global::Valvodex.Cloud.Ideapills.CommonReflection.Descriptor.MessageTypes[1]; }
    }

    [DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return Descriptor; }
    }

    /// <summary>Static parser for <see cref="PillUserProto"/></summary>
    [DebuggerNonUserCode]
    public static pb::MessageParser<PillUserProto> Parser
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _parser; }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerNonUserCode]
    public override bool Equals(object other)
    {
      // The as cast yields null for any argument that is not a PillUserProto, and the typed
      // overload answers null with false.
      return Equals(other as PillUserProto);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerNonUserCode]
    public bool Equals(PillUserProto other)
    {
      if (ReferenceEquals(other, null))
      {
        return false;
      }
      if (ReferenceEquals(other, this))
      {
        return true;
      }
      if (Id != other.Id) return false;
      // String != is an ordinal value comparison, so case matters: "A" and "a" are unequal.
      if (Cellphone != other.Cellphone) return false;
      if (Email != other.Email) return false;
      if (Nickname != other.Nickname) return false;
      if (Avatar != other.Avatar) return false;
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerNonUserCode]
    public override int GetHashCode()
    {
      // Starts at 1 and XORs in only non-default fields, so an all-default message hashes to 1 and
      // messages that Equals calls equal get equal hashes.
      int c = 1;
      if (Id != 0L) c ^= Id.GetHashCode();
      if (Cellphone.Length != 0) c ^= Cellphone.GetHashCode();
      if (Email.Length != 0) c ^= Email.GetHashCode();
      if (Nickname.Length != 0) c ^= Nickname.GetHashCode();
      if (Avatar.Length != 0) c ^= Avatar.GetHashCode();
      return c;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerNonUserCode]
    public override string ToString()
    {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output)
    {
      if (Id != 0L)
      {
        // Tag = field number << 3 | wire type. Here 8 is field 1 with varint type 0; the string
        // tags 18, 26, 34 and 42 are fields 2 to 5 with length-delimited type 2, e.g. 2 << 3 | 2 =
        // 18.
        output.WriteRawTag(8);
        output.WriteInt64(Id);
      }
      if (Cellphone.Length != 0)
      {
        output.WriteRawTag(18);
        output.WriteString(Cellphone);
      }
      if (Email.Length != 0)
      {
        output.WriteRawTag(26);
        output.WriteString(Email);
      }
      if (Nickname.Length != 0)
      {
        output.WriteRawTag(34);
        output.WriteString(Nickname);
      }
      if (Avatar.Length != 0)
      {
        output.WriteRawTag(42);
        output.WriteString(Avatar);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerNonUserCode]
    public int CalculateSize()
    {
      int c = 0;
      if (Id != 0L)
      {
        // Each tag takes one byte because fields 1 to 5 all give tags below 128. For strings,
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so a Cellphone of
        // "12345" adds 1 + (1 + 5) = 7.
        c += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
      }
      if (Cellphone.Length != 0)
      {
        c += 1 + pb::CodedOutputStream.ComputeStringSize(Cellphone);
      }
      if (Email.Length != 0)
      {
        c += 1 + pb::CodedOutputStream.ComputeStringSize(Email);
      }
      if (Nickname.Length != 0)
      {
        c += 1 + pb::CodedOutputStream.ComputeStringSize(Nickname);
      }
      if (Avatar.Length != 0)
      {
        c += 1 + pb::CodedOutputStream.ComputeStringSize(Avatar);
      }
      return c;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerNonUserCode]
    public void MergeFrom(PillUserProto other)
    {
      // A null source is ignored rather than rejected.
      if (other == null)
      {
        return;
      }
      if (other.Id != 0L)
      {
        Id = other.Id;
      }
      // Only non-empty values overwrite: merging a message whose Cellphone is "" keeps this
      // message's Cellphone, so this overload cannot clear a field back to its default.
      if (other.Cellphone.Length != 0)
      {
        Cellphone = other.Cellphone;
      }
      if (other.Email.Length != 0)
      {
        Email = other.Email;
      }
      if (other.Nickname.Length != 0)
      {
        Nickname = other.Nickname;
      }
      if (other.Avatar.Length != 0)
      {
        Avatar = other.Avatar;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint c;
      // ReadTag returns 0 once the input is exhausted, which ends the loop.
      while ((c = input.ReadTag()) != 0)
      {
        switch(c) {
          default:
            // Tags other than the five below are skipped and not stored, so WriteTo will not emit
            // them again.
            input.SkipLastField();
            break;
          case 8: {
            // Unlike the message overload, values are assigned as read: an explicit 0 or empty
            // string on the wire does overwrite, and if a tag repeats, the last occurrence wins.
            Id = input.ReadInt64();
            break;
          }
          case 18: {
            Cellphone = input.ReadString();
            break;
          }
          case 26: {
            Email = input.ReadString();
            break;
          }
          case 34: {
            Nickname = input.ReadString();
            break;
          }
          case 42: {
            Avatar = input.ReadString();
            break;
          }
        }
      }
    }
    #endregion
  }
}
