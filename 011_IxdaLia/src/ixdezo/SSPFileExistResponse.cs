/*
 * Defines the protocol-buffer message that answers a file-existence query. It has three optional
 * fields: a request type enum (field 1), a nested SSPFile (field 2) and a bool Exist (field 3).
 * Each field has a has-flag, and only flagged fields are written or merged. The message has no
 * public setters. The nested Builder creates or edits messages by copy-on-write: it shares the
 * default or prototype instance until the first change, then clones it through PrepareBuilder.
 * Parsing goes CreateBuilder, MergeFrom, BuildParsed; serialization writes the set fields in
 * field-number order, then any unknown fields kept from parsing.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using System;
using System.Diagnostics;
using System.IO;

namespace ixdezo
{
	[System.Diagnostics.DebuggerNonUserCode]
	public sealed class SSPFileExistResponse : GeneratedMessage<SSPFileExistResponse, SSPFileExistResponse.Builder>
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private SSPFileExistResponse()
		{
			// The enum starts at GET_FILE_EXIST_REQUEST even though hasType is false, so Type
			// reads that value until a real one is set. A size of -1 marks the serialized size as
			// not yet computed.
			this.type = SSPRequestType.GET_FILE_EXIST_REQUEST;
			this.memoizedSerializedSize = -1;
		}

		/// <summary>
		/// Shared empty message. Builders start from it, and MergeFrom uses reference equality with
		/// it to skip work.
		/// </summary>
		private static readonly SSPFileExistResponse defaultInstance;

		/// <summary>
		/// Names used when a stream reports a field by name instead of by number. MergeFrom looks
		/// them up with an ordinal binary search, so this array must stay in ordinal order. Each
		/// entry must line up by index with fieldTags.
		/// </summary>
		private static readonly string[] fieldNames;

		/// <summary>
		/// Wire tags matching fieldNames by index. Each tag is (field number &lt;&lt; 3) | wire
		/// type: 24 = 3&lt;&lt;3|0 (Exist, varint), 18 = 2&lt;&lt;3|2 (File, length-delimited), 8 =
		/// 1&lt;&lt;3|0 (Type, varint).
		/// </summary>
		private static readonly uint[] fieldTags;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static SSPFileExistResponse()
		{
			// The default instance is built before the name and tag tables are filled. Its
			// constructor only sets field defaults and does not read them.
			SSPFileExistResponse.defaultInstance = new SSPFileExistResponse().MakeReadOnly();
			SSPFileExistResponse.fieldNames = new string[]
			{
				ProtectedStrings.Get(44336),
				ProtectedStrings.Get(42346),
				ProtectedStrings.Get(42358)
			};
			SSPFileExistResponse.fieldTags = new uint[]
			{
				24u,
				18u,
				8u
			};
			// The value is discarded. The read only forces IxdeZoProtocol's static setup to run,
			// so descriptors are ready when this type is first used.
			object obj = IxdeZoProtocol.Descriptor;
		}

		public static SSPFileExistResponse DefaultInstance
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return SSPFileExistResponse.defaultInstance;
			}
		}

		public override SSPFileExistResponse DefaultInstanceForType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return SSPFileExistResponse.DefaultInstance;
			}
		}

		protected override SSPFileExistResponse ThisMessage
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this;
			}
		}

		public static MessageDescriptor Descriptor
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Descriptor and accessor table are owned by IxdeZoProtocol; this type only hands
				// out its entries for reflection-style access.
				return IxdeZoProtocol.internal__static_ixdezo_SSPFileExistResponse__Descriptor;
			}
		}

		protected override FieldAccessorTable<SSPFileExistResponse, SSPFileExistResponse.Builder> InternalFieldAccessors
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return IxdeZoProtocol.internal__static_ixdezo_SSPFileExistResponse__FieldAccessorTable;
			}
		}

		public const int TypeFieldNumber = 1;

		private bool hasType;

		private SSPRequestType type;

		public bool HasType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.hasType;
			}
		}

		public SSPRequestType Type
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.type;
			}
		}

		public const int FileFieldNumber = 2;

		private bool hasFile;

		private SSPFile file;

		public bool HasFile
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.hasFile;
			}
		}

		/// <summary>
		/// Never returns null: an unset or cleared file reads as SSPFile.DefaultInstance. Use
		/// HasFile to tell "absent" from "empty".
		/// </summary>
		public SSPFile File
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.file ?? SSPFile.DefaultInstance;
			}
		}

		public const int ExistFieldNumber = 3;

		private bool hasExist;

		private bool exist;

		private int memoizedSerializedSize;

		public bool HasExist
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.hasExist;
			}
		}

		public bool Exist
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.exist;
			}
		}

		/// <summary>
		/// Always true because none of the three fields is required; a message with no fields set
		/// is still valid.
		/// </summary>
		public override bool IsInitialized
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void WriteTo(ICodedOutputStream output)
		{
			// Fills the size cache before writing. Nothing else is written here, so the call only
			// primes memoizedSerializedSize.
			this.CalcSerializedSize();
			string[] f = SSPFileExistResponse.fieldNames;
			if (this.hasType)
			{
				// fieldNames index 2 is the name paired with tag 8, the Type field; index 1 and
				// index 0 below likewise match File and Exist.
				output.WriteEnum(1, f[2], (int)this.Type, this.Type);
			}
			if (this.hasFile)
			{
				output.WriteMessage(2, f[1], this.File);
			}
			if (this.hasExist)
			{
				output.WriteBool(3, f[0], this.Exist);
			}
			// Fields that were read but not recognized are written back unchanged after the known
			// ones, so parse-then-write keeps them.
			base.UnknownFields.WriteTo(output);
		}

		public override int SerializedSize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Returns the cached size when present and computes it only on the first call. The
				// message is not changed after being built, so the cache stays valid.
				int f = this.memoizedSerializedSize;
				if (f != -1)
				{
					return f;
				}
				return this.CalcSerializedSize();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private int CalcSerializedSize()
		{
			int num = this.memoizedSerializedSize;
			if (num != -1)
			{
				return num;
			}
			num = 0;
			if (this.hasType)
			{
				// Each Compute call counts tag plus payload: for example, Exist set adds
				// ComputeBoolSize(3, x) = 1 tag byte + 1 value byte = 2. A message with only Exist
				// set and no unknown fields therefore measures 2.
				num += CodedOutputStream.ComputeEnumSize(1, (int)this.Type);
			}
			if (this.hasFile)
			{
				// The nested message's size includes its length prefix, so this term grows with
				// SSPFile's own content.
				num += CodedOutputStream.ComputeMessageSize(2, this.File);
			}
			if (this.hasExist)
			{
				num += CodedOutputStream.ComputeBoolSize(3, this.Exist);
			}
			num += base.UnknownFields.SerializedSize;
			this.memoizedSerializedSize = num;
			return num;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static SSPFileExistResponse ParseFrom(ByteString data)
		{
			// Each ParseFrom/ParseDelimitedFrom overload follows the same path: fresh builder,
			// merge the input, then BuildParsed. Only the input source and optional extension
			// registry differ.
			return ((SSPFileExistResponse.Builder)SSPFileExistResponse.CreateBuilder().MergeFrom(data)).BuildParsed();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static SSPFileExistResponse ParseFrom(ByteString data, ExtensionRegistry extensionRegistry)
		{
			return ((SSPFileExistResponse.Builder)SSPFileExistResponse.CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static SSPFileExistResponse ParseFrom(byte[] data)
		{
			return ((SSPFileExistResponse.Builder)SSPFileExistResponse.CreateBuilder().MergeFrom(data)).BuildParsed();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static SSPFileExistResponse ParseFrom(byte[] data, ExtensionRegistry extensionRegistry)
		{
			return ((SSPFileExistResponse.Builder)SSPFileExistResponse.CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static SSPFileExistResponse ParseFrom(Stream input)
		{
			return ((SSPFileExistResponse.Builder)SSPFileExistResponse.CreateBuilder().MergeFrom(input)).BuildParsed();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static SSPFileExistResponse ParseFrom(Stream input, ExtensionRegistry extensionRegistry)
		{
			return ((SSPFileExistResponse.Builder)SSPFileExistResponse.CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static SSPFileExistResponse ParseDelimitedFrom(Stream input)
		{
			return ((SSPFileExistResponse.Builder)SSPFileExistResponse.CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static SSPFileExistResponse ParseDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
		{
			return ((SSPFileExistResponse.Builder)SSPFileExistResponse.CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static SSPFileExistResponse ParseFrom(ICodedInputStream input)
		{
			return ((SSPFileExistResponse.Builder)SSPFileExistResponse.CreateBuilder().MergeFrom(input)).BuildParsed();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static SSPFileExistResponse ParseFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			return ((SSPFileExistResponse.Builder)SSPFileExistResponse.CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private SSPFileExistResponse MakeReadOnly()
		{
			return this;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static SSPFileExistResponse.Builder CreateBuilder()
		{
			return new SSPFileExistResponse.Builder();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override SSPFileExistResponse.Builder ToBuilder()
		{
			// The new builder shares this instance read-only and copies it only on the first edit.
			return SSPFileExistResponse.CreateBuilder(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override SSPFileExistResponse.Builder CreateBuilderForType()
		{
			return new SSPFileExistResponse.Builder();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static SSPFileExistResponse.Builder CreateBuilder(SSPFileExistResponse prototype)
		{
			return new SSPFileExistResponse.Builder(prototype);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public sealed class Builder : GeneratedBuilder<SSPFileExistResponse, SSPFileExistResponse.Builder>
		{
			protected override SSPFileExistResponse.Builder ThisBuilder
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder()
			{
				// Starts by sharing the default instance instead of allocating; the first setter
				// or merge triggers the copy in PrepareBuilder.
				this.result = SSPFileExistResponse.DefaultInstance;
				this.resultIsReadOnly = true;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal Builder(SSPFileExistResponse cloneFrom)
			{
				// Shares the prototype without copying, so the prototype is never modified by
				// edits made through this builder.
				this.result = cloneFrom;
				this.resultIsReadOnly = true;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private SSPFileExistResponse PrepareBuilder()
			{
				// Copy-on-write step every mutator runs first. resultIsReadOnly is cleared before
				// MergeFrom(original) because MergeFrom calls PrepareBuilder itself. With the flag
				// still true, that call would copy again and recurse without end. When original is
				// the default instance, MergeFrom returns at once and the new result stays empty.
				if (this.resultIsReadOnly)
				{
					SSPFileExistResponse original = this.result;
					this.result = new SSPFileExistResponse();
					this.resultIsReadOnly = false;
					this.MergeFrom(original);
				}
				return this.result;
			}

			public override bool IsInitialized
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.result.IsInitialized;
				}
			}

			protected override SSPFileExistResponse MessageBeingBuilt
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					// Reading the message being built through the base class also forces a private
					// copy, so base-class writes never touch a shared instance.
					return this.PrepareBuilder();
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override SSPFileExistResponse.Builder Clear()
			{
				// Drops any edits by going back to the shared default. The old result is not
				// cleared in place, so a message already returned by BuildPartial keeps its
				// values.
				this.result = SSPFileExistResponse.DefaultInstance;
				this.resultIsReadOnly = true;
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override SSPFileExistResponse.Builder Clone()
			{
				// A read-only result can be shared by both builders. A writable one must be copied
				// by merging into a new builder, or the two builders would edit the same object.
				if (this.resultIsReadOnly)
				{
					return new SSPFileExistResponse.Builder(this.result);
				}
				return ((SSPFileExistResponse.Builder)SSPFileExistResponse.CreateBuilder().MergeFrom(this.result));
			}

			public override MessageDescriptor DescriptorForType
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return SSPFileExistResponse.Descriptor;
				}
			}

			public override SSPFileExistResponse DefaultInstanceForType
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return SSPFileExistResponse.DefaultInstance;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override SSPFileExistResponse BuildPartial()
			{
				// Marks the result read-only when handing it out, so later setters on this builder
				// copy it first and cannot change the returned message. Calling it twice without
				// edits returns the same instance.
				if (this.resultIsReadOnly)
				{
					return this.result;
				}
				this.resultIsReadOnly = true;
				return this.result.MakeReadOnly();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override SSPFileExistResponse.Builder MergeFrom(IMessage other)
			{
				// Same-type messages take the typed merge below; any other IMessage goes through
				// the base class's generic merge.
				if (other is SSPFileExistResponse)
				{
					return this.MergeFrom((SSPFileExistResponse)other);
				}
				base.MergeFrom(other);
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override SSPFileExistResponse.Builder MergeFrom(SSPFileExistResponse other)
			{
				// Reference check only: merging the shared default changes nothing, so it returns
				// before PrepareBuilder and avoids a needless copy.
				if (other == SSPFileExistResponse.DefaultInstance)
				{
					return this;
				}
				this.PrepareBuilder();
				// Fields are copied only where the source has them set, so unset fields in other
				// never clear values already in this builder.
				if (other.HasType)
				{
					this.Type = other.Type;
				}
				if (other.HasFile)
				{
					// File is merged field by field, not replaced, matching how repeated
					// occurrences of a nested message combine on the wire.
					this.MergeFile(other.File);
				}
				if (other.HasExist)
				{
					this.Exist = other.Exist;
				}
				this.MergeUnknownFields(other.UnknownFields);
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override SSPFileExistResponse.Builder MergeFrom(ICodedInputStream input)
			{
				return this.MergeFrom(input, ExtensionRegistry.Empty);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override SSPFileExistResponse.Builder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
			{
				this.PrepareBuilder();
				// Created only when the first unknown or unrecognized field appears, starting from
				// the unknown fields already present, and stored back once at the end.
				Google.ProtocolBuffers.UnknownFieldSet.Builder builder = null;
				uint num;
				string b;
				while (input.ReadTag(out num, out b))
				{
					// Tag 0 with a name means the stream identified the field by name. The name is
					// mapped to its tag through fieldNames and fieldTags and then handled like a
					// numbered field; an unknown name is kept as an unknown field.
					if (num == 0u && b != null)
					{
						int num2 = Array.BinarySearch<string>(SSPFileExistResponse.fieldNames, b, StringComparer.Ordinal);
						if (num2 >= 0)
						{
							num = SSPFileExistResponse.fieldTags[num2];
						}
						else
						{
							if (builder == null)
							{
								builder = Google.ProtocolBuffers.UnknownFieldSet.CreateBuilder(this.UnknownFields);
							}
							base.ParseUnknownField(input, builder, extensionRegistry, num, b);
							continue;
						}
					}
					switch (num)
					{
					case 0u:
						// A plain tag 0 without a name cannot be a valid field, so the stream is
						// rejected.
						throw InvalidProtocolBufferException.InvalidTag();
					default:
						// An end-group tag ends this message when it is being read as a group.
						// Unknown fields collected so far are saved before returning early, since
						// the code after the loop is skipped.
						if (WireFormat.IsEndGroupTag(num))
						{
							if (builder != null)
							{
								this.UnknownFields = builder.Build();
							}
							return this;
						}
						if (builder == null)
						{
							builder = Google.ProtocolBuffers.UnknownFieldSet.CreateBuilder(this.UnknownFields);
						}
						base.ParseUnknownField(input, builder, extensionRegistry, num, b);
						break;
					case 8u:
					{
						object obj;
						// ReadEnum fills the field directly when the number is a known
						// SSPRequestType. Otherwise obj holds the raw int, which is kept as
						// unknown varint field 1 so it is written back unchanged; hasType stays
						// false in that case.
						if (input.ReadEnum<SSPRequestType>(ref this.result.type, out obj))
						{
							this.result.hasType = true;
						}
						else if (obj is int)
						{
							if (builder == null)
							{
								builder = Google.ProtocolBuffers.UnknownFieldSet.CreateBuilder(this.UnknownFields);
							}
							builder.MergeVarintField(1, (ulong)((long)((int)obj)));
						}
						break;
					}
					case 18u:
					{
						SSPFile.Builder builder2 = SSPFile.CreateBuilder();
						// If File already arrived earlier in the stream, the new bytes are merged
						// on top of it instead of replacing it.
						if (this.result.hasFile)
						{
							builder2.MergeFrom(this.File);
						}
						input.ReadMessage(builder2, extensionRegistry);
						// BuildPartial is used so a nested file is accepted without a completeness
						// check; the File setter then marks hasFile.
						this.File = builder2.BuildPartial();
						break;
					}
					case 24u:
						// hasExist takes ReadBool's result directly, so a failed read leaves it
						// false.
						this.result.hasExist = input.ReadBool(ref this.result.exist);
						break;
					}
				}
				if (builder != null)
				{
					this.UnknownFields = builder.Build();
				}
				return this;
			}

			public bool HasType
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.result.hasType;
				}
			}

			public SSPRequestType Type
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.result.Type;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.SetType(value);
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SSPFileExistResponse.Builder SetType(SSPRequestType value)
			{
				this.PrepareBuilder();
				this.result.hasType = true;
				this.result.type = value;
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SSPFileExistResponse.Builder ClearType()
			{
				this.PrepareBuilder();
				this.result.hasType = false;
				// Resets to the same enum value the constructor uses, so a cleared field reads
				// exactly like a never-set one.
				this.result.type = SSPRequestType.GET_FILE_EXIST_REQUEST;
				return this;
			}

			public bool HasFile
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.result.hasFile;
				}
			}

			public SSPFile File
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.result.File;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.SetFile(value);
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SSPFileExistResponse.Builder SetFile(SSPFile value)
			{
				ThrowHelper.ThrowIfNull(value, ProtectedStrings.Get(56870));
				this.PrepareBuilder();
				this.result.hasFile = true;
				this.result.file = value;
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SSPFileExistResponse.Builder SetFile(SSPFile.Builder builderForValue)
			{
				ThrowHelper.ThrowIfNull(builderForValue, ProtectedStrings.Get(56884));
				this.PrepareBuilder();
				this.result.hasFile = true;
				// Builds the value at once, so later changes to builderForValue do not reach this
				// message.
				this.result.file = builderForValue.Build();
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SSPFileExistResponse.Builder MergeFile(SSPFile value)
			{
				ThrowHelper.ThrowIfNull(value, ProtectedStrings.Get(56870));
				this.PrepareBuilder();
				// Only a set, non-default existing file is merged with; otherwise value is stored
				// as is, with no copy.
				if (this.result.hasFile && this.result.file != SSPFile.DefaultInstance)
				{
					// Combines through a temporary SSPFile builder so the existing file object,
					// which may be shared, is not modified.
					this.result.file = SSPFile.CreateBuilder(this.result.file).MergeFrom(value).BuildPartial();
				}
				else
				{
					this.result.file = value;
				}
				this.result.hasFile = true;
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SSPFileExistResponse.Builder ClearFile()
			{
				this.PrepareBuilder();
				this.result.hasFile = false;
				// Null is stored rather than the default instance; the File getter maps null back
				// to SSPFile.DefaultInstance.
				this.result.file = null;
				return this;
			}

			public bool HasExist
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.result.hasExist;
				}
			}

			public bool Exist
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.result.Exist;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.SetExist(value);
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SSPFileExistResponse.Builder SetExist(bool value)
			{
				this.PrepareBuilder();
				this.result.hasExist = true;
				this.result.exist = value;
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SSPFileExistResponse.Builder ClearExist()
			{
				this.PrepareBuilder();
				this.result.hasExist = false;
				// Clears the value as well as the flag, so Exist reads false after clearing, the
				// same as an unset message.
				this.result.exist = false;
				return this;
			}

			/// <summary>
			/// True while result is shared (default instance, prototype or already-built message)
			/// and must be copied before any write.
			/// </summary>
			private bool resultIsReadOnly;

			private SSPFileExistResponse result;
		}
	}
}
