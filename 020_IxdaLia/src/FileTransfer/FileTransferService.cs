/*
 * Runs one file transfer through FileSyncProxy, choosing Upload or Download from the item's Type.
 * Both paths resolve the local side under DevicePaths.RootDir and check it with EnsureUnderRoot
 * before calling the proxy. The proxy receives the transfer GUID and the three callbacks on every
 * call.
 */
using IxdaLia.Communicator.Sync;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Service;
using System;
using System.Collections.Generic;
using System.IO;

namespace FileTransfer
{
    class FileTransferService
    {
        private FileSyncProxy client;
        /// <summary>
        /// Passed to the proxy as they stand at each Transfer call, so they must be set before
        /// calling Transfer.
        /// </summary>
        public Action<IxdaLia.DataContract.WcfIxdaLiaDataContract.ProgressArgs> progressCallback;
        public Action<string> messageCallback;
        public Action completedCallback;
        string transferGUID;

        /// <summary>
        /// Types other than Download and Upload do nothing.
        /// </summary>
        public void Transfer(IxdaLia.DataContract.FileSync.FileTransferItem item, UserDecision syncUserDecision = UserDecision.UDNone)
        {
            if (item.Type == IxdaLia.DataContract.FileSync.FileTransferType.Download)
            {
                Download(item, syncUserDecision);
            }
            if (item.Type == IxdaLia.DataContract.FileSync.FileTransferType.Upload)
            {
                Upload(item, syncUserDecision);
            }

        }
        public FileTransferService(FileSyncProxy client, string transferGUID)
        {
            this.transferGUID = transferGUID;
            this.client = client;
        }
        private void Upload(IxdaLia.DataContract.FileSync.FileTransferItem item, UserDecision syncUserDecision = UserDecision.UDNone)
        {
            // The checksum of the local file, resolved under the sync root after trimming leading
            // separators so Path.Combine does not treat it as rooted.
            String checksum = IxdaLia.Core.Common.FileHelper.Checksum(EnsureUnderRoot(System.IO.Path.Combine(DevicePaths.RootDir, item.LocalRelativePath.TrimStart("\\/".ToCharArray()))), true);
            // The remote target is only the directory part of RemoteRelativePath with backslashes
            // turned into forward slashes; the file list holds LocalRelativePath unchanged.
            client.Upload(SFModelType.FileType, new List<string> { item.LocalRelativePath }, Path.GetDirectoryName(item.RemoteRelativePath).Replace('\\', '/'), true, checksum, transferGUID, progressCallback, messageCallback, completedCallback, syncUserDecision);

        }
        private void Download(IxdaLia.DataContract.FileSync.FileTransferItem item, UserDecision syncUserDecision = UserDecision.UDNone)
        {
            List<BaseModel> files = new List<BaseModel>();
            if (item != null)
            {
                BaseModel file = new BaseModel();
                file.IsDirectory = false;
                file.Path = item.RemoteRelativePath;
                // Both Path and Name carry the full remote relative path.
                file.Name = item.RemoteRelativePath;
                file.Size = item.Size;
                files.Add(file);
            }
            // The local target is the directory of LocalRelativePath under the root, e.g. root
            // plus docs for docs/a.txt.
            var local = EnsureUnderRoot(Path.Combine(DevicePaths.RootDir, Path.GetDirectoryName(item.LocalRelativePath.TrimStart("/\\".ToCharArray()))));
            if (files.Count > 0)
                client.Download(SFModelType.FileType, files, local, transferGUID, progressCallback, messageCallback, completedCallback, syncUserDecision);
        }

        /// <summary>
        /// Full paths are compared with trailing separators trimmed and case ignored. A path passes
        /// if it equals the root or starts with the root plus a separator, so with root C:\sync a
        /// path in C:\sync2 is rejected. An empty root or path counts as the current directory, and
        /// the original path, not its full form, is returned.
        /// </summary>
        private static string EnsureUnderRoot(string path)
        {
            var separators = new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            var root = Path.GetFullPath(string.IsNullOrEmpty(DevicePaths.RootDir) ? "." : DevicePaths.RootDir).TrimEnd(separators);
            var full = Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path).TrimEnd(separators);
            if (!full.Equals(root, StringComparison.OrdinalIgnoreCase) &&
                !full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("Path is outside the sync root folder: " + path);
            }
            return path;
        }

    }
}
