/*
 * Defines a protocol-buffer message that carries one optional enum field, Type (field number 1),
 * along with its Builder. Finished messages are not changed after they are built. Builder shares a
 * message copy-on-write: it points at a read-only instance and allocates a private one in
 * PrepareBuilder before its first change. The static ParseFrom overloads each create a builder,
 * merge the input into it and call BuildParsed. WriteTo emits Type only when hasType is set,
 * followed by any unknown fields kept from parsing.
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
    public sealed class SSPGetAudioLibraryRequest : pb::GeneratedMessage<SSPGetAudioLibraryRequest, SSPGetAudioLibraryRequest.Builder> {
        /// <summary>
        /// Shared empty instance with hasType false. New and cleared builders point at it, and the
        /// typed MergeFrom returns early when handed this exact reference.
        /// </summary>
        private static readonly SSPGetAudioLibraryRequest defaultInstance = new SSPGetAudioLibraryRequest().MakeReadOnly();
        /// <summary>
        /// Parallel to _fieldTags: the name at index i maps to the tag at index i. MergeFrom
        /// binary-searches this array with ordinal comparison, so it must stay sorted that way.
        /// </summary>
        private static readonly string[] _fieldNames = new string[] { "Type" };
        /// <summary>
        /// Tag 8 is (field number 1 &lt;&lt; 3) | wire type 0 (varint), which is the wire key for
        /// Type.
        /// </summary>
        private static readonly uint[] _fieldTags = new uint[] { 8 };
        
        public const int TypeFieldNumber = 1;
        /// <summary>
        /// Separates an explicitly set value from the default. A message whose Type was set to
        /// GET_AUDIO_LIB_REQUEST still writes the field, while an untouched one writes nothing.
        /// </summary>
        private bool hasType;
        /// <summary>
        /// Value that Type returns while hasType is false, which is also the value ClearType
        /// restores.
        /// </summary>
        private SSPRequestType type_ = SSPRequestType.GET_AUDIO_LIB_REQUEST;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification="Reviewed.")]
        static SSPGetAudioLibraryRequest() {
            // Touching the file descriptor forces IxdeZoProtocol's static setup to run first.
            // Descriptor and the field accessor table rely on that setup.
            object.ReferenceEquals(global::ixdezo.IxdeZoProtocol.Descriptor, null);
        }
        
        /// <summary>
        /// Private, so only this class and its nested Builder create instances.
        /// </summary>
        private SSPGetAudioLibraryRequest() { }
        
        public static SSPGetAudioLibraryRequest DefaultInstance {
			[global::System.Diagnostics.DebuggerNonUserCode]
			get { return defaultInstance; }
        }
        
        public override SSPGetAudioLibraryRequest DefaultInstanceForType {
			[global::System.Diagnostics.DebuggerNonUserCode]
			get { return DefaultInstance; }
        }
        
        protected override SSPGetAudioLibraryRequest ThisMessage {
			[global::System.Diagnostics.DebuggerNonUserCode]
			get { return this; }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbd::MessageDescriptor Descriptor {
            get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetAudioLibraryRequest__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<SSPGetAudioLibraryRequest, SSPGetAudioLibraryRequest.Builder> InternalFieldAccessors {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get { return global::ixdezo.IxdeZoProtocol.internal__static_ixdezo_SSPGetAudioLibraryRequest__FieldAccessorTable; }
        }
        
        public bool HasType {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get { return hasType; }
        }
        public SSPRequestType Type {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get { return type_; }
        }
        
        /// <summary>
        /// No field is checked, so every instance counts as initialized, including the default one.
        /// </summary>
        public override bool IsInitialized {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get {
                return true;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override void WriteTo(pb::ICodedOutputStream output) {
            // Reading SerializedSize first stores the size in memoizedSerializedSize before any
            // bytes are written.
            int size = SerializedSize;
            string[] field_names = _fieldNames;
            if (hasType) {
                // Writes key 8 and then the enum's integer as a varint. field_names[0] passes
                // "Type" for output streams that write fields by name.
                output.WriteEnum(1, field_names[0], (int) Type, Type);
            }
            // Fields that parsing did not recognise are written back after the known one, so they
            // round-trip.
            UnknownFields.WriteTo(output);
        }
        
        /// <summary>
        /// -1 means the size has not been computed yet. CalculateSize stores the first result, and
        /// later reads reuse it.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get {
                int size = memoizedSerializedSize;
                if (size != -1) return size;
                
                return CalculateSize();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        private int CalculateSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (hasType) {
                // Example: a Type whose integer value is 3 costs 1 key byte plus 1 varint byte, so
                // size is 2 before the unknown fields are added.
                size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
            }
            size += UnknownFields.SerializedSize;
            memoizedSerializedSize = size;
            return size;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static SSPGetAudioLibraryRequest ParseFrom(pb::ByteString data) {
            // Each ParseFrom overload starts a fresh builder, merges the whole input into it and
            // returns the built message. Errors raised while reading propagate to the caller.
            return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static SSPGetAudioLibraryRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static SSPGetAudioLibraryRequest ParseFrom(byte[] data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static SSPGetAudioLibraryRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static SSPGetAudioLibraryRequest ParseFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static SSPGetAudioLibraryRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static SSPGetAudioLibraryRequest ParseDelimitedFrom(global::System.IO.Stream input) {
            // The delimited form reads a length prefix first, so several messages can follow each
            // other in one stream.
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static SSPGetAudioLibraryRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static SSPGetAudioLibraryRequest ParseFrom(pb::ICodedInputStream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static SSPGetAudioLibraryRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        private SSPGetAudioLibraryRequest MakeReadOnly() {
            return this;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static Builder CreateBuilder() { return new Builder(); }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override Builder ToBuilder() { return CreateBuilder(this); }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override Builder CreateBuilderForType() { return new Builder(); }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static Builder CreateBuilder(SSPGetAudioLibraryRequest prototype) {
            return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public sealed class Builder : pb::GeneratedBuilder<SSPGetAudioLibraryRequest, Builder> {
            /// <summary>
            /// True while result may be shared: the default instance, a prototype, or a message
            /// already returned by BuildPartial. A shared result must not be mutated.
            /// </summary>
            private bool resultIsReadOnly;
            private SSPGetAudioLibraryRequest result;
            
            protected override Builder ThisBuilder {
				[global::System.Diagnostics.DebuggerNonUserCode]
				get { return this; }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode]
            public Builder() {
                // Starts on the shared default, so nothing is allocated until a setter or merge
                // runs.
                result = DefaultInstance;
                resultIsReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal Builder(SSPGetAudioLibraryRequest cloneFrom) {
                result = cloneFrom;
                resultIsReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode]
            private SSPGetAudioLibraryRequest PrepareBuilder() {
                if (resultIsReadOnly) {
                    SSPGetAudioLibraryRequest original = result;
                    result = new SSPGetAudioLibraryRequest();
                    resultIsReadOnly = false;
                    MergeFrom(original);
                }
                return result;
            }
            
            public override bool IsInitialized {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return result.IsInitialized; }
            }
            
			/// <summary>
			/// Goes through PrepareBuilder so base-class code that edits the message never touches
			/// a shared instance.
			/// </summary>
			protected override SSPGetAudioLibraryRequest MessageBeingBuilt {
				[global::System.Diagnostics.DebuggerNonUserCode]
				get { return PrepareBuilder(); }
			}
			
            [global::System.Diagnostics.DebuggerNonUserCode]
            public override Builder Clear() {
                // Points back at the shared default rather than resetting fields in place, which
                // also drops any unknown fields.
                result = DefaultInstance;
                resultIsReadOnly = true;
                return this;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode]
            public override Builder Clone() {
                // A read-only result can be shared by both builders. A mutable one is copied by
                // merging it into a fresh builder, so the two builders never edit the same
                // message.
                if (resultIsReadOnly) {
                    return new Builder(result);
                } else {
                    return new Builder().MergeFrom(result);
                }
            }
            
            public override pbd::MessageDescriptor DescriptorForType {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return global::ixdezo.SSPGetAudioLibraryRequest.Descriptor; }
            }
            
            public override SSPGetAudioLibraryRequest DefaultInstanceForType {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return global::ixdezo.SSPGetAudioLibraryRequest.DefaultInstance; }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode]
            public override SSPGetAudioLibraryRequest BuildPartial() {
                // Marking the result read-only makes later edits on this builder copy first, so
                // the returned message stays unchanged. Calling this twice in a row returns the
                // same instance.
                if (resultIsReadOnly) {
                    return result;
                }
                resultIsReadOnly = true;
                return result.MakeReadOnly();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode]
            public override Builder MergeFrom(pb::IMessage other) {
                // Messages of this type take the typed merge below; any other message goes to the
                // base class.
                if (other is SSPGetAudioLibraryRequest) {
                    return MergeFrom((SSPGetAudioLibraryRequest) other);
                } else {
                    base.MergeFrom(other);
                    return this;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode]
            public override Builder MergeFrom(SSPGetAudioLibraryRequest other) {
                // Reference check: merging the default instance changes nothing and avoids
                // allocating a copy.
                if (other == global::ixdezo.SSPGetAudioLibraryRequest.DefaultInstance) return this;
                PrepareBuilder();
                // Only a set field overwrites. Merging a message without Type keeps the current
                // value; with Type, the merged value wins.
                if (other.HasType) {
                    Type = other.Type;
                }
                this.MergeUnknownFields(other.UnknownFields);
                return this;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode]
            public override Builder MergeFrom(pb::ICodedInputStream input) {
                return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode]
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                // Copy before reading, because the loop writes straight into result.type_.
                PrepareBuilder();
                // Created lazily and seeded from the existing UnknownFields, so earlier unknown
                // fields are kept. It is assigned back only when reading stops.
                pb::UnknownFieldSet.Builder unknownFields = null;
                uint tag;
                string field_name;
                while (input.ReadTag(out tag, out field_name)) {
                    // Tag 0 with a name means the input supplied the field by name. A known name
                    // is turned into its tag; an unknown name is stored as an unknown field.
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
                            // A zero tag without a name is rejected. Fields already read stay in
                            // this builder's result.
                            throw pb::InvalidProtocolBufferException.InvalidTag();
                        }
                        default: {
                            // An end-group tag ends this message when it is nested as a group. The
                            // collected unknown fields are saved before returning.
                            if (pb::WireFormat.IsEndGroupTag(tag)) {
                                if (unknownFields != null) {
                                    this.UnknownFields = unknownFields.Build();
                                }
                                return this;
                            }
                            if (unknownFields == null) {
                                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                            }
                            // Any other tag is kept as an unknown field. This includes field 1
                            // with a different wire type, such as tag 10 = (1 << 3) | 2.
                            ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                            break;
                        }
                        case 8: {
						    object unknown;
						    // On success the value lands in result.type_ and hasType is set. If
						    // the number is not a known SSPRequestType member, the raw integer is
						    // kept as varint field 1 so it round-trips, and hasType keeps its
						    // earlier state.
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
                    }
                }
                
                // Saves the unknown fields once the input runs out.
                if (unknownFields != null) {
                    this.UnknownFields = unknownFields.Build();
                }
                return this;
            }
			
            
            /// <summary>
            /// Reads result directly without PrepareBuilder, so querying never triggers a copy.
            /// </summary>
            public bool HasType {
               [global::System.Diagnostics.DebuggerNonUserCode]
               get { return result.hasType; }
            }
            public SSPRequestType Type {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return result.Type; }
                [global::System.Diagnostics.DebuggerNonUserCode]
                set { SetType(value); }
            }
            [global::System.Diagnostics.DebuggerNonUserCode]
            public Builder SetType(SSPRequestType value) {
                PrepareBuilder();
                result.hasType = true;
                result.type_ = value;
                return this;
            }
            [global::System.Diagnostics.DebuggerNonUserCode]
            public Builder ClearType() {
                PrepareBuilder();
                result.hasType = false;
                result.type_ = SSPRequestType.GET_AUDIO_LIB_REQUEST;
                return this;
            }
        }
    }
    
    #endregion
    
}

#endregion Designer generated code
