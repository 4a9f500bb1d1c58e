/*
 * Holds a protobuf message whose only content is a repeated list of 64-bit tag ids. It supports
 * cloning, value equality, size calculation, writing to a stream and merging from another instance
 * or from a coded input stream. The ids are written in packed form, and both packed and unpacked
 * encodings are accepted when reading.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Valvodex.Cloud.Ideapills {

  /// <summary>标签id列表</summary>
  public sealed class TagIdList : pb::IMessage<TagIdList>
  {
    /// <summary>
    /// The shared parser creates an empty TagIdList through this factory and then fills it through
    /// MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<TagIdList> _parser = new pb::MessageParser<TagIdList>(() => new TagIdList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TagIdList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The index is this message's position among the message types in the same file descriptor,
      // so reordering the messages in that file changes which descriptor is returned.
      get { return global::Valvodex.Cloud.Ideapills.PillReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TagIdList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TagIdList(TagIdList other) : this() {
      // The list is cloned, so the copy and the source can then be changed independently.
      ids_ = other.ids_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TagIdList Clone() {
      return new TagIdList(this);
    }

    /// <summary>Field number for the "ids" field.</summary>
    public const int IdsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2), which makes the codec write all ids
    /// as one packed, length-delimited block.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_ids_codec
        = pb::FieldCodec.ForInt64(10);
    private readonly pbc::RepeatedField<long> ids_ = new pbc::RepeatedField<long>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<long> Ids {
      get { return ids_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TagIdList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TagIdList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the elements in order, so lists holding the same ids in a
      // different order are unequal.
      if(!ids_.Equals(other.ids_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starting from 1 and XOR-ing the list hash keeps equal lists at equal hashes, which matches
      // the Equals rule above.
      int hash = 1;
      hash ^= ids_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      ids_.WriteTo(output, _repeated_ids_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // This must use the same codec as WriteTo, or the computed length would not match the bytes
      // actually written.
      size += ids_.CalculateSize(_repeated_ids_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TagIdList other) {
      if (other == null) {
        return;
      }
      // Merging appends the other list's ids after the existing ones and keeps duplicates rather
      // than replacing them; a null source changes nothing.
      ids_.Add(other.ids_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields with other numbers are skipped and not kept, so re-serializing this message
            // drops them.
            input.SkipLastField();
            break;
          case 10:
          // Tag 8 is field 1 as a plain varint (1 << 3 | 0); AddEntriesFrom reads either that
          // single value or the packed block from tag 10, so both encodings merge into the same
          // list.
          case 8: {
            ids_.AddEntriesFrom(input, _repeated_ids_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
