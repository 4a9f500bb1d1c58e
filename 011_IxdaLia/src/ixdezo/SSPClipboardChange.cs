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
  public sealed class SSPClipboardChange : pb::GeneratedMessage<SSPClipboardChange, SSPClipboardChange.Builder> {
    private SSPClipboardChange() { }
    private static readonly SSPClipboardChange defaultInstance = new SSPClipboardChange().MakeReadOnly();
    /// <summary>
    /// Ordinal order puts "clipboard" before "type". Index 0 is field 2 (tag 18 = 2 &lt;&lt; 3 |
    /// 2), and index 1 is field 1 (tag 8 = 1 &lt;&lt; 3 | 0). WriteTo picks names by these indexes.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "clipboard", "type" };
    private static readonly uint[] _fieldTags = new uint[] { 18, 8 };
    public static SSPClipboardChange DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SSPClipboardChange DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SSPClipboardChange ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPClipboardChange__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SSPClipboardChange, SSPClipboardChange.Builder> InternalFieldAccessors {
      get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPClipboardChange__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// CLIPBOARD_CHANGE is the default, so Type reads it while HasType is false. ClearType returns
    /// to the same value.
    /// </summary>
    private global::ixdezo.SSPRequestType type_ = global::ixdezo.SSPRequestType.CLIPBOARD_CHANGE;
    public bool HasType {
      get { return hasType; }
    }
    public global::ixdezo.SSPRequestType Type {
      get { return type_; }
    }
    
    public const int ClipboardFieldNumber = 2;
    private pbc::PopsicleList<global::ixdezo.SSPClipboard> clipboard_ = new pbc::PopsicleList<global::ixdezo.SSPClipboard>();
    public scg::IList<global::ixdezo.SSPClipboard> ClipboardList {
      get { return clipboard_; }
    }
    public int ClipboardCount {
      get { return clipboard_.Count; }
    }
    public global::ixdezo.SSPClipboard GetClipboard(int index) {
      return clipboard_[index];
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalculateSize();
      string[] field_names = _fieldNames;
      if (hasType) {
        // Field 1 is written first, in field-number order, although its name sits at index 1.
        output.WriteEnum(1, field_names[1], (int) Type, Type);
      }
      // An empty list writes nothing, not even a zero-length entry.
      if (clipboard_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], clipboard_);
      }
      UnknownFields.WriteTo(output);
    }
    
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
      // Each element carries its own tag and length prefix. Example: a 5-byte SSPClipboard costs 1
      // tag + 1 length + 5 = 7 bytes, so two of them cost 14.
      foreach (global::ixdezo.SSPClipboard element in ClipboardList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SSPClipboardChange ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPClipboardChange ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPClipboardChange ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SSPClipboardChange ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SSPClipboardChange ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPClipboardChange ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SSPClipboardChange ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SSPClipboardChange ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SSPClipboardChange ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SSPClipboardChange ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private SSPClipboardChange MakeReadOnly() {
      // Freezes the list so a built message's list rejects further changes. Builders can share
      // that message, so a change through it would reach all of them.
      clipboard_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SSPClipboardChange prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SSPClipboardChange, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SSPClipboardChange cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private SSPClipboardChange result;
      
      /// <summary>
      /// Copy on write: the copy gets the original's list entries through MergeFrom.
      /// resultIsReadOnly is cleared first so that MergeFrom's own PrepareBuilder call does not
      /// copy again.
      /// </summary>
      private SSPClipboardChange PrepareBuilder() {
        if (resultIsReadOnly) {
          SSPClipboardChange original = result;
          result = new SSPClipboardChange();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SSPClipboardChange MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ixdezo.SSPClipboardChange.Descriptor; }
      }
      
      public override SSPClipboardChange DefaultInstanceForType {
        get { return global::ixdezo.SSPClipboardChange.DefaultInstance; }
      }
      
      /// <summary>
      /// Marking the result shared makes later builder changes copy first, so the returned message
      /// and its frozen list stay as built.
      /// </summary>
      public override SSPClipboardChange BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SSPClipboardChange) {
          return MergeFrom((SSPClipboardChange) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SSPClipboardChange other) {
        if (other == global::ixdezo.SSPClipboardChange.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        // Lists are appended, not replaced. Merging a message with 2 entries into a builder
        // holding 3 gives 5.
        if (other.clipboard_.Count != 0) {
          result.clipboard_.Add(other.clipboard_);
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends a message read as a group. Unknown fields gathered so far
              // are kept before returning.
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
              // An enum number outside SSPRequestType leaves hasType false and is kept as varint
              // field 1 in the unknown fields.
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
              // Each tag-18 occurrence appends one parsed element, so entries accumulate in stream
              // order.
              input.ReadMessageArray(tag, field_name, result.clipboard_, global::ixdezo.SSPClipboard.DefaultInstance, extensionRegistry);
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
        result.type_ = global::ixdezo.SSPRequestType.CLIPBOARD_CHANGE;
        return this;
      }
      
      public pbc::IPopsicleList<global::ixdezo.SSPClipboard> ClipboardList {
        // PrepareBuilder runs first, so the returned list belongs to this builder's own copy.
        // Editing it cannot reach a built message or DefaultInstance.
        get { return PrepareBuilder().clipboard_; }
      }
      public int ClipboardCount {
        // Reading needs no copy, so this goes to result directly.
        get { return result.ClipboardCount; }
      }
      public global::ixdezo.SSPClipboard GetClipboard(int index) {
        return result.GetClipboard(index);
      }
      public Builder SetClipboard(int index, global::ixdezo.SSPClipboard value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Replaces the entry in place rather than inserting. The index must lie within the current
        // count, or the list indexer throws.
        result.clipboard_[index] = value;
        return this;
      }
      public Builder SetClipboard(int index, global::ixdezo.SSPClipboard.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The value is built at call time, so later changes to builderForValue do not reach the
        // stored element.
        result.clipboard_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddClipboard(global::ixdezo.SSPClipboard value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.clipboard_.Add(value);
        return this;
      }
      public Builder AddClipboard(global::ixdezo.SSPClipboard.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.clipboard_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeClipboard(scg::IEnumerable<global::ixdezo.SSPClipboard> values) {
        PrepareBuilder();
        result.clipboard_.Add(values);
        return this;
      }
      public Builder ClearClipboard() {
        PrepareBuilder();
        // Empties only the list; Type and the unknown fields stay as they are.
        result.clipboard_.Clear();
        return this;
      }
      
    }
    /// <summary>
    /// Reading IxdeZoProtocol.Descriptor forces its static setup, which supplies this type's
    /// descriptor and accessor table.
    /// </summary>
    static SSPClipboardChange() {
      object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
