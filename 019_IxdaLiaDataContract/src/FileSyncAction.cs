/*
 * Describes one sync step between a local file and a remote file. Each side is a
 * FileChangeStatusItem, Type is the FileSyncActionType to carry out, FileType gives the kind of
 * file, and ExtDataSyncAction holds the change to the file's extra data. All five are plain
 * properties with no checks, so nothing stops a side from being null.
 */
namespace IxdaLia.DataContract;
using System.Runtime.CompilerServices;

public class FileSyncAction {
	private FileChangeStatusItem localFile;

	private FileChangeStatusItem remoteFile;

	private FileSyncActionType type;

	/// <summary>
	/// This value is kept apart from the FileItem.Type inside each side; setting one does not
	/// update the others.
	/// </summary>
	private FileType fileType;

	private FileExtDataSyncAciton extDataSyncAction;

	public FileChangeStatusItem LocalFile {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return localFile;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			localFile = value;
		}
	}

	public FileChangeStatusItem RemoteFile {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return remoteFile;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			remoteFile = value;
		}
	}

	public FileSyncActionType Type {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return type;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			type = value;
		}
	}

	public FileType FileType {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return fileType;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			fileType = value;
		}
	}

	public FileExtDataSyncAciton ExtDataSyncAction {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return extDataSyncAction;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			extDataSyncAction = value;
		}
	}
}
