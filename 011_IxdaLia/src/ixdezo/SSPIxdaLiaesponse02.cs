/*
 * Holds a protocol buffer message of six optional fields (a request-type enum, a handshake
 * trust-type enum, three strings and one byte string), together with a nested builder that is the
 * only way to set them. The builder keeps a reference to a message and a read-only flag. While the
 * flag is set the message may be shared, and the first change copies it through PrepareBuilder, so
 * a built message keeps its values when the builder is used again. Parsing goes through the static
 * ParseFrom overloads into Builder.MergeFrom, which writes the private fields directly.
 * Serialization first sums and caches the encoded size, then writes the set fields in field-number
 * order, followed by any unknown fields.
 */
using DJQQXpDO7mjmimQZfV;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace ixdezo
{
	/// <summary>
	/// Exposes only getters. Values are written by Builder, which reaches the private fields
	/// directly, and each field has a companion has-flag so an unset field and a field set to its
	/// default value are told apart and only set fields are written.
	/// </summary>
	[DebuggerNonUserCode]
	public sealed class SSPIxdaLiaesponse02 : GeneratedMessage<SSPIxdaLiaesponse02, SSPIxdaLiaesponse02.Builder>
	{
		/// <summary>
		/// Builds messages with copy-on-write: setters, Clear and the merge methods all go through
		/// PrepareBuilder or replace the reference, so a message shared with a caller is not
		/// modified in place.
		/// </summary>
		[DebuggerNonUserCode]
		public sealed class Builder : GeneratedBuilder<SSPIxdaLiaesponse02, Builder>
		{
			/// <summary>
			/// True means result may be shared (the default instance, a message passed to the
			/// cloning constructor, or one returned by BuildPartial) and must not be written;
			/// PrepareBuilder clears it after making a private copy.
			/// </summary>
			private bool resultIsReadOnly;

			private SSPIxdaLiaesponse02 result;

			protected override Builder ThisBuilder
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder()
			{
				// Points at the shared default instance instead of allocating; the copy is put off
				// until the first change.
				result = DefaultInstance;
				resultIsReadOnly = true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(SSPIxdaLiaesponse02 cloneFrom)
			{
				// Shares the given message without copying; marking it read-only makes the first
				// setter copy it, so the caller's message is left alone.
				result = cloneFrom;
				resultIsReadOnly = true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private SSPIxdaLiaesponse02 PrepareBuilder()
			{
				if (resultIsReadOnly)
				{
					SSPIxdaLiaesponse02 original = result;
					result = new SSPIxdaLiaesponse02();
					// The flag must be cleared before MergeFrom, because MergeFrom calls
					// PrepareBuilder again; with the flag still set that call would copy once more
					// and recurse without end.
					resultIsReadOnly = false;
					MergeFrom(original);
				}
				return result;
			}

			public override bool IsInitialized
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return result.IsInitialized;
				}
			}

			protected override SSPIxdaLiaesponse02 MessageBeingBuilt
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Going through PrepareBuilder means base-class code writing through this
					// property always gets this builder's own writable copy.
					return PrepareBuilder();
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Builder Clear()
			{
				// Drops the reference instead of resetting fields, so a message earlier returned
				// by BuildPartial keeps its values.
				result = DefaultInstance;
				resultIsReadOnly = true;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Builder Clone()
			{
				// While read-only, both builders can share one message since whichever writes
				// first copies it; otherwise the new builder copies the current fields via
				// MergeFrom so later edits on either side stay apart.
				if (resultIsReadOnly)
				{
					return new Builder(result);
				}
				return new Builder().MergeFrom(result);
			}

			public override MessageDescriptor DescriptorForType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return SSPIxdaLiaesponse02.Descriptor;
				}
			}

			public override SSPIxdaLiaesponse02 DefaultInstanceForType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return DefaultInstance;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override SSPIxdaLiaesponse02 BuildPartial()
			{
				// Returns the current message and marks it read-only, so any later setter on this
				// builder copies first and the returned message keeps its values. MakeReadOnly
				// returns the same instance, so this flag is the only protection.
				if (resultIsReadOnly)
				{
					return result;
				}
				resultIsReadOnly = true;
				return result.MakeReadOnly();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Builder MergeFrom(IMessage other)
			{
				// Typed path for this message type; any other IMessage goes to the base class's
				// generic merge.
				if (other is SSPIxdaLiaesponse02)
				{
					return MergeFrom((SSPIxdaLiaesponse02)other);
				}
				base.MergeFrom(other);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Builder MergeFrom(SSPIxdaLiaesponse02 other)
			{
				// Merging the default instance changes nothing, and returning before
				// PrepareBuilder avoids a needless copy.
				if (other == DefaultInstance)
				{
					return this;
				}
				PrepareBuilder();
				// Only fields whose has-flag is set in other are copied, overwriting values
				// already here. Example: if this builder has DeviceName "a" and other has only
				// Result set, after the merge DeviceName is still "a" and Result takes other's
				// value.
				if (other.HasType)
				{
					Type = other.Type;
				}
				if (other.HasTrustType)
				{
					TrustType = other.TrustType;
				}
				if (other.HasDeviceUuid)
				{
					DeviceUuid = other.DeviceUuid;
				}
				if (other.HasDeviceName)
				{
					DeviceName = other.DeviceName;
				}
				if (other.HasDerivedKey)
				{
					DerivedKey = other.DerivedKey;
				}
				if (other.HasResult)
				{
					Result = other.Result;
				}
				// Unknown fields from other are added to those already held, so data this type
				// does not describe survives the merge.
				this.MergeUnknownFields(other.UnknownFields);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Builder MergeFrom(ICodedInputStream input)
			{
				// Uses an empty extension registry.
				return MergeFrom(input, ExtensionRegistry.Empty);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Builder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
			{
				PrepareBuilder();
				// Unknown-field builder, created only when first needed and seeded with the fields
				// already held; it is stored back into UnknownFields only at the end of input or
				// at an end-group tag.
				UnknownFieldSet.Builder builder = null;
				uint tag;
				string fieldName;
				while (input.ReadTag(out tag, out fieldName))
				{
					// When the input names a field instead of giving a numeric tag, the name is
					// found in _fieldNames with an ordinal binary search and the tag at the same
					// index of _fieldTags is used. Unmatched names are kept as unknown fields.
					if (tag == 0 && fieldName != null)
					{
						int num = Array.BinarySearch(_fieldNames, fieldName, StringComparer.Ordinal);
						if (num >= 0)
						{
							tag = _fieldTags[num];
						}
						else
						{
							if (builder == null)
							{
								builder = UnknownFieldSet.CreateBuilder(UnknownFields);
							}
							ParseUnknownField(input, builder, extensionRegistry, tag, fieldName);
							continue;
						}
					}
					// A tag is the field number shifted left by three, ORed with the wire type: 8
					// is field 1 as a varint, 16 field 2 as a varint, and 26 is 3<<3|2, a
					// length-delimited field 3, up to 50 for field 6.
					switch (tag)
					{
					case 0u:
						// Tag 0 is never valid on the wire, so it throws instead of being stored.
						throw InvalidProtocolBufferException.InvalidTag();
					default:
						// An end-group tag ends this message when it is read as a group, saving
						// the unknown fields gathered so far. Any other unrecognized tag is kept
						// as an unknown field, not dropped.
						if (WireFormat.IsEndGroupTag(tag))
						{
							if (builder != null)
							{
								base.UnknownFields = builder.Build();
							}
							return this;
						}
						if (builder == null)
						{
							builder = UnknownFieldSet.CreateBuilder(UnknownFields);
						}
						ParseUnknownField(input, builder, extensionRegistry, tag, fieldName);
						continue;
					case 8u:
					{
						object value;
						// ReadEnum stores into the field and returns true only for a value the
						// enum defines. An unrecognized number comes back as an int and is kept as
						// a varint unknown field under field number 1, so HasType stays false but
						// the number is written out again on serialization.
						if (input.ReadEnum(ref result.type_, out value))
						{
							result.hasType = true;
						}
						else if (value is int)
						{
							if (builder == null)
							{
								builder = UnknownFieldSet.CreateBuilder(UnknownFields);
							}
							builder.MergeVarintField(1, (ulong)(int)value);
						}
						break;
					}
					case 16u:
					{
						object value2;
						// As with field 1, an unrecognized trust-type number is kept under field
						// number 2.
						if (input.ReadEnum(ref result.trustType_, out value2))
						{
							result.hasTrustType = true;
						}
						else if (value2 is int)
						{
							if (builder == null)
							{
								builder = UnknownFieldSet.CreateBuilder(UnknownFields);
							}
							builder.MergeVarintField(2, (ulong)(int)value2);
						}
						break;
					}
					case 26u:
						// Strings and bytes are read straight into the private fields, and each
						// has-flag takes the read call's return value.
						result.hasDeviceUuid = input.ReadString(ref result.deviceUuid_);
						break;
					case 34u:
						result.hasDeviceName = input.ReadString(ref result.deviceName_);
						break;
					case 42u:
						result.hasDerivedKey = input.ReadBytes(ref result.derivedKey_);
						break;
					case 50u:
						result.hasResult = input.ReadString(ref result.result_);
						break;
					}
				}
				// Normal end of input: any unknown fields collected are saved into the message.
				if (builder != null)
				{
					base.UnknownFields = builder.Build();
				}
				return this;
			}

			public bool HasType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return result.hasType;
				}
			}

			public SSPRequestType Type
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return result.Type;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					SetType(value);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder SetType(SSPRequestType value)
			{
				// PrepareBuilder comes first so the write lands in this builder's own copy, never
				// the shared default or a built message.
				PrepareBuilder();
				result.hasType = true;
				result.type_ = value;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder ClearType()
			{
				PrepareBuilder();
				result.hasType = false;
				// Clearing restores the same value the field initializer gives, so a cleared field
				// reads as in a fresh message.
				result.type_ = SSPRequestType.HANDSHAKE_RESPONSE_02;
				return this;
			}

			public bool HasTrustType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return result.hasTrustType;
				}
			}

			public SSPHandShakeTrustType TrustType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return result.TrustType;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					SetTrustType(value);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder SetTrustType(SSPHandShakeTrustType value)
			{
				PrepareBuilder();
				result.hasTrustType = true;
				result.trustType_ = value;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder ClearTrustType()
			{
				PrepareBuilder();
				result.hasTrustType = false;
				result.trustType_ = SSPHandShakeTrustType.TRUST_WAITING;
				return this;
			}

			public bool HasDeviceUuid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return result.hasDeviceUuid;
				}
			}

			public string DeviceUuid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return result.DeviceUuid;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					SetDeviceUuid(value);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder SetDeviceUuid(string value)
			{
				// The null check comes before PrepareBuilder, so a rejected null leaves the
				// builder unchanged and makes no copy; the other reference-type setters follow the
				// same order.
				ThrowHelper.ThrowIfNull(value, z0At4mVLCBXsLAbwCH.RbgtIEcxwb(56870));
				PrepareBuilder();
				result.hasDeviceUuid = true;
				result.deviceUuid_ = value;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder ClearDeviceUuid()
			{
				PrepareBuilder();
				result.hasDeviceUuid = false;
				result.deviceUuid_ = "";
				return this;
			}

			public bool HasDeviceName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return result.hasDeviceName;
				}
			}

			public string DeviceName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return result.DeviceName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					SetDeviceName(value);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder SetDeviceName(string value)
			{
				ThrowHelper.ThrowIfNull(value, z0At4mVLCBXsLAbwCH.RbgtIEcxwb(56870));
				PrepareBuilder();
				result.hasDeviceName = true;
				result.deviceName_ = value;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder ClearDeviceName()
			{
				PrepareBuilder();
				result.hasDeviceName = false;
				result.deviceName_ = "";
				return this;
			}

			public bool HasDerivedKey
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return result.hasDerivedKey;
				}
			}

			public ByteString DerivedKey
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return result.DerivedKey;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					SetDerivedKey(value);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder SetDerivedKey(ByteString value)
			{
				ThrowHelper.ThrowIfNull(value, z0At4mVLCBXsLAbwCH.RbgtIEcxwb(56870));
				PrepareBuilder();
				result.hasDerivedKey = true;
				result.derivedKey_ = value;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder ClearDerivedKey()
			{
				PrepareBuilder();
				result.hasDerivedKey = false;
				result.derivedKey_ = ByteString.Empty;
				return this;
			}

			public bool HasResult
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return result.hasResult;
				}
			}

			public string Result
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return result.Result;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					SetResult(value);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder SetResult(string value)
			{
				ThrowHelper.ThrowIfNull(value, z0At4mVLCBXsLAbwCH.RbgtIEcxwb(56870));
				PrepareBuilder();
				result.hasResult = true;
				result.result_ = value;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder ClearResult()
			{
				PrepareBuilder();
				result.hasResult = false;
				result.result_ = "";
				return this;
			}
		}

		private static readonly SSPIxdaLiaesponse02 defaultInstance;

		/// <summary>
		/// Field names used by name-based parsing and by WriteTo. The binary search in MergeFrom
		/// needs them in ascending ordinal order, and each entry pairs with the tag at the same
		/// index of _fieldTags; WriteTo picks entries by index (array[5] for field 1, array[0] for
		/// field 5), so reordering means changing all three places.
		/// </summary>
		private static readonly string[] _fieldNames;

		/// <summary>
		/// Tags parallel to _fieldNames; for example index 0 holds 42, which is field 5 (5&lt;&lt;3
		/// is 40) with wire type 2.
		/// </summary>
		private static readonly uint[] _fieldTags;

		/// <summary>
		/// Field numbers match the numbers encoded in the parse tags and passed to the write and
		/// size calls.
		/// </summary>
		public const int TypeFieldNumber = 1;

		private bool hasType;

		private SSPRequestType type_ = SSPRequestType.HANDSHAKE_RESPONSE_02;

		public const int TrustTypeFieldNumber = 2;

		private bool hasTrustType;

		private SSPHandShakeTrustType trustType_ = SSPHandShakeTrustType.TRUST_WAITING;

		public const int DeviceUuidFieldNumber = 3;

		private bool hasDeviceUuid;

		private string deviceUuid_ = "";

		public const int DeviceNameFieldNumber = 4;

		private bool hasDeviceName;

		private string deviceName_ = "";

		public const int DerivedKeyFieldNumber = 5;

		private bool hasDerivedKey;

		private ByteString derivedKey_ = ByteString.Empty;

		public const int ResultFieldNumber = 6;

		private bool hasResult;

		private string result_ = "";

		/// <summary>
		/// -1 means not yet computed; CalcSerializedSize fills it on the first call and later calls
		/// return it unchanged.
		/// </summary>
		private int memoizedSerializedSize = -1;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private SSPIxdaLiaesponse02()
		{
		}

		public static SSPIxdaLiaesponse02 DefaultInstance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return defaultInstance;
			}
		}

		public override SSPIxdaLiaesponse02 DefaultInstanceForType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DefaultInstance;
			}
		}

		protected override SSPIxdaLiaesponse02 ThisMessage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this;
			}
		}

		public static MessageDescriptor Descriptor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Descriptor and accessor table come from static fields of IxdeZoProtocol; the
				// base class uses them for field access by descriptor.
				return IxdeZoProtocol.internal__static_ixdezo_SSPIxdaLiaesponse02__Descriptor;
			}
		}

		protected override FieldAccessorTable<SSPIxdaLiaesponse02, Builder> InternalFieldAccessors
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return IxdeZoProtocol.internal__static_ixdezo_SSPIxdaLiaesponse02__FieldAccessorTable;
			}
		}

		public bool HasType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hasType;
			}
		}

		public SSPRequestType Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return type_;
			}
		}

		public bool HasTrustType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hasTrustType;
			}
		}

		public SSPHandShakeTrustType TrustType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return trustType_;
			}
		}

		public bool HasDeviceUuid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hasDeviceUuid;
			}
		}

		public string DeviceUuid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return deviceUuid_;
			}
		}

		public bool HasDeviceName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hasDeviceName;
			}
		}

		public string DeviceName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return deviceName_;
			}
		}

		public bool HasDerivedKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hasDerivedKey;
			}
		}

		public ByteString DerivedKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return derivedKey_;
			}
		}

		public bool HasResult
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hasResult;
			}
		}

		public string Result
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return result_;
			}
		}

		public override bool IsInitialized
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// No field is required, so every instance counts as initialized, whichever fields
				// are set.
				return true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void WriteTo(ICodedOutputStream output)
		{
			// Fills memoizedSerializedSize before anything is written; the returned size is not
			// used here.
			CalcSerializedSize();
			string[] array = _fieldNames;
			// A field is written only when its has-flag is set, in field-number order, with its
			// name taken from _fieldNames at the index holding its tag.
			if (hasType)
			{
				output.WriteEnum(1, array[5], (int)Type, (object)Type);
			}
			if (hasTrustType)
			{
				output.WriteEnum(2, array[4], (int)TrustType, (object)TrustType);
			}
			if (hasDeviceUuid)
			{
				output.WriteString(3, array[2], DeviceUuid);
			}
			if (hasDeviceName)
			{
				output.WriteString(4, array[1], DeviceName);
			}
			if (hasDerivedKey)
			{
				output.WriteBytes(5, array[0], DerivedKey);
			}
			if (hasResult)
			{
				output.WriteString(6, array[3], Result);
			}
			// Unknown fields, including unrecognized enum numbers kept by MergeFrom, are written
			// last.
			UnknownFields.WriteTo(output);
		}

		public override int SerializedSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns the cached size when present, otherwise computes and caches it.
				int num = memoizedSerializedSize;
				if (num != -1)
				{
					return num;
				}
				return CalcSerializedSize();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int CalcSerializedSize()
		{
			int num = memoizedSerializedSize;
			if (num != -1)
			{
				return num;
			}
			// Each term counts the tag plus the encoded value: a set DeviceUuid of 10 ASCII
			// characters adds 1 tag byte, 1 length byte and 10 bytes of text, 12 in all.
			num = 0;
			if (hasType)
			{
				num += CodedOutputStream.ComputeEnumSize(1, (int)Type);
			}
			if (hasTrustType)
			{
				num += CodedOutputStream.ComputeEnumSize(2, (int)TrustType);
			}
			if (hasDeviceUuid)
			{
				num += CodedOutputStream.ComputeStringSize(3, DeviceUuid);
			}
			if (hasDeviceName)
			{
				num += CodedOutputStream.ComputeStringSize(4, DeviceName);
			}
			if (hasDerivedKey)
			{
				num += CodedOutputStream.ComputeBytesSize(5, DerivedKey);
			}
			if (hasResult)
			{
				num += CodedOutputStream.ComputeStringSize(6, Result);
			}
			num += UnknownFields.SerializedSize;
			memoizedSerializedSize = num;
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SSPIxdaLiaesponse02 ParseFrom(ByteString data)
		{
			// Every ParseFrom overload follows the same path: a fresh builder, a merge from the
			// source, then BuildParsed to return the message.
			return ((Builder)CreateBuilder()).MergeFrom(data).BuildParsed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SSPIxdaLiaesponse02 ParseFrom(ByteString data, ExtensionRegistry extensionRegistry)
		{
			return ((Builder)CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SSPIxdaLiaesponse02 ParseFrom(byte[] data)
		{
			return ((Builder)CreateBuilder()).MergeFrom(data).BuildParsed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SSPIxdaLiaesponse02 ParseFrom(byte[] data, ExtensionRegistry extensionRegistry)
		{
			return ((Builder)CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SSPIxdaLiaesponse02 ParseFrom(Stream input)
		{
			return ((Builder)CreateBuilder()).MergeFrom(input).BuildParsed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SSPIxdaLiaesponse02 ParseFrom(Stream input, ExtensionRegistry extensionRegistry)
		{
			return ((Builder)CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SSPIxdaLiaesponse02 ParseDelimitedFrom(Stream input)
		{
			// The delimited form reads a varint length prefix before the message body, so several
			// messages can be read one after another from one stream.
			return ((Builder)CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SSPIxdaLiaesponse02 ParseDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
		{
			return ((Builder)CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SSPIxdaLiaesponse02 ParseFrom(ICodedInputStream input)
		{
			return ((Builder)CreateBuilder()).MergeFrom(input).BuildParsed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SSPIxdaLiaesponse02 ParseFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			return ((Builder)CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private SSPIxdaLiaesponse02 MakeReadOnly()
		{
			// Returns the same object unchanged; read-only protection lives only in the builder's
			// flag.
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Builder CreateBuilder()
		{
			return new Builder();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Builder ToBuilder()
		{
			// The new builder shares this message, and its first change copies it, leaving this
			// instance intact.
			return CreateBuilder(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Builder CreateBuilderForType()
		{
			return new Builder();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Builder CreateBuilder(SSPIxdaLiaesponse02 prototype)
		{
			return new Builder(prototype);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static SSPIxdaLiaesponse02()
		{
			// Every has-flag is false and every field holds its initializer value; this one
			// instance is shared by each new builder and by Clear.
			defaultInstance = new SSPIxdaLiaesponse02().MakeReadOnly();
			_fieldNames = new string[6]
			{
				z0At4mVLCBXsLAbwCH.RbgtIEcxwb(43100),
				z0At4mVLCBXsLAbwCH.RbgtIEcxwb(42982),
				z0At4mVLCBXsLAbwCH.RbgtIEcxwb(43008),
				z0At4mVLCBXsLAbwCH.RbgtIEcxwb(43150),
				z0At4mVLCBXsLAbwCH.RbgtIEcxwb(43126),
				z0At4mVLCBXsLAbwCH.RbgtIEcxwb(42358)
			};
			_fieldTags = new uint[6]
			{
				42u,
				34u,
				26u,
				50u,
				16u,
				8u
			};
			// Reading a static member of IxdeZoProtocol runs that type's static initialization if
			// it has not run yet; the value itself is discarded.
			object obj = IxdeZoProtocol.Descriptor;
		}
	}
}
