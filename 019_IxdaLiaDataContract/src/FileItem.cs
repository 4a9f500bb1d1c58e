/*
 * Describes one synchronized file: its relative path, checksum, size, modified and creation times,
 * FileType and extra data. DataContract marks the class for DataContractSerializer, and only
 * RelativePathName and Size carry DataMember, so only those two are written when it is serialized
 * that way.
 */
namespace IxdaLia.DataContract;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

[DataContract]
public class FileItem {
	private string relativePathName;

	private string checksum;

	private ulong size;

	private DateTime modifiedTime;

	private DateTime createTime;

	private FileType type;

	/// <summary>
	/// This public field is separate from extDataObj, which backs ExtDataObj; nothing here links
	/// the two.
	/// </summary>
	public FileExtData _extData;

	private FileExtData extDataObj;

	[DataMember]
	public string RelativePathName {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return relativePathName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			relativePathName = value;
		}
	}

	public string Checksum {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return checksum;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			checksum = value;
		}
	}

	[DataMember]
	public ulong Size {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return size;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			size = value;
		}
	}

	public DateTime ModifiedTime {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return modifiedTime;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			modifiedTime = value;
		}
	}

	public DateTime CreateTime {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return createTime;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			createTime = value;
		}
	}

	public FileType Type {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return type;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			type = value;
		}
	}

	public FileExtData ExtDataObj {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return extDataObj;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			extDataObj = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public FileItem Clone() {
		return new FileItem {
			Checksum = Checksum,
			ModifiedTime = ModifiedTime,
			RelativePathName = RelativePathName,
			Size = Size,
			Type = Type,
			CreateTime = CreateTime,
			ExtDataObj = ExtDataObj
		};
	}
}
