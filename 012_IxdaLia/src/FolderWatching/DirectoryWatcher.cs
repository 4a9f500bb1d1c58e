/*
 * Watches a directory tree and passes image creations and deletions on to the photo source.
 * EnsureStarted builds one FileSystemWatcher on the root path that covers every subdirectory, and
 * Close disposes it so a later start builds a new one. Create and delete events are routed by one
 * shared handler. A created file is waited on in a background task until its size stops growing
 * and is then added if it is an image. A deleted image is removed by its path relative to the
 * root, written with forward slashes.
 */
using IxdaLia.Infrastructure;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace FolderWatching
{
	internal class DirectoryWatcher
	{
		/// <summary>
		/// Root directory passed in at construction; every watcher that EnsureStarted creates
		/// watches this path.
		/// </summary>
		private string rootPath;
		private bool isClosed;
		/// <summary>
		/// Null means not watching: EnsureStarted creates a watcher only when this is null, and
		/// Close sets it back to null.
		/// </summary>
		public FileSystemWatcher Watcher;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DirectoryWatcher(string path)
		{
			rootPath = path;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Close()
		{
			if (Watcher != null)
			{
				Watcher.Dispose();
				// Clearing the field lets a later Start build a new watcher instead of returning
				// early on the stale one.
				Watcher = null;
				Log.Message("WatchManager.Close: watching = ");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Start()
		{
			EnsureStarted();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void EnsureStarted()
		{
			// A watcher that already exists is kept, so calling Start again does not reset it or
			// attach the handlers twice.
			if (Watcher != null)
			{
				return;
			}
			WatchPath(path: rootPath, filter: "*.*");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void WatchPath(string path, string filter)
		{
			// The previous watcher is disposed first so that its handlers stop firing before the
			// new watcher replaces it.
			if (Watcher != null)
			{
				Watcher.Dispose();
			}
			Watcher = new FileSystemWatcher();
			Watcher.Path = path;
			Watcher.Filter = filter;
			// Changed, Created and Deleted share one handler, which dispatches on e.ChangeType.
			Watcher.Changed += OnFileSystemEvent;
			Watcher.Created += OnFileSystemEvent;
			Watcher.Deleted += OnFileSystemEvent;
			Watcher.Renamed += new RenamedEventHandler(OnRenamed);
			Watcher.IncludeSubdirectories = true;
			Watcher.EnableRaisingEvents = true;
			Watcher.NotifyFilter = (NotifyFilters.FileName
				| NotifyFilters.DirectoryName
				| NotifyFilters.Attributes
				| NotifyFilters.Size
				| NotifyFilters.LastWrite
				| NotifyFilters.LastAccess
				| NotifyFilters.CreationTime
				| NotifyFilters.Security);
			Watcher.IncludeSubdirectories = true;
			Log.Message("WatchManager.Watch: WatchPath = ");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnFileSystemEvent(object sender, FileSystemEventArgs e)
		{
			// While isClosed is set, every event is dropped before it is dispatched.
			if (isClosed)
			{
				return;
			}
			if (e.ChangeType == WatcherChangeTypes.Created)
			{
				OnCreated(sender, e);
			}
			else if (e.ChangeType == WatcherChangeTypes.Changed)
			{
				OnChanged(sender, e);
			}
			else if (e.ChangeType == WatcherChangeTypes.Deleted)
			{
				OnDeleted(sender, e);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnCreated(object sender, FileSystemEventArgs e)
		{
			// The work runs on a pool task because WaitSaveComplete sleeps for at least one
			// second, which would otherwise block the watcher's event thread.
			Task.Factory.StartNew(delegate
			{
				WaitSaveComplete(e.FullPath); //等待文件保存完成
				// Only files that MediaHelper.IsImage accepts reach the photo source; the false
				// argument passes e.FullPath as an absolute path.
				if (MediaHelper.IsImage(e.FullPath))
				{
					IxdaLia.Album.Core.PhotoLocalSource.Instance.AddPhoto(e.FullPath, false);
				}
			});
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void WaitSaveComplete(string filepath)
		{
			try
			{
				// The file is polled once a second until its size stops increasing. For example,
				// sizes of 100 KB and then 300 KB loop again, and 300 KB followed by 300 KB ends
				// the wait. Any wait therefore lasts at least one interval.
				int pollInterval = 1000;
				FileInfo fileInfo = new FileInfo(filepath);
				long length;
				long currentLength = fileInfo.Length;
				do
				{
					length = currentLength;
					Thread.Sleep(pollInterval);
					fileInfo.Refresh();
					currentLength = fileInfo.Length;
				}
				while (length < currentLength);
			}
			catch
			{
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnChanged(object sender, FileSystemEventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnDeleted(object sender, FileSystemEventArgs e)
		{
			Task.Factory.StartNew(delegate
			{
				if (MediaHelper.IsImage(e.FullPath))
				{
					// The DevicePaths.RootDir prefix is cut off and the separators are turned to
					// '/'. For example, root D:\Photos and D:\Photos\a\b.jpg give "/a/b.jpg". This
					// relies on the event path starting with that root, as it does when StartWatch
					// creates the watcher on DevicePaths.RootDir.
					IxdaLia.Album.Core.PhotoLocalSource.Instance.RemovePhoto(e.FullPath.Substring(IxdaLia.Core.Enum.DevicePaths.RootDir.Length).Replace('\\', '/'));
				}
			});
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnRenamed(object sender, RenamedEventArgs e)
		{
		}
	}
}
