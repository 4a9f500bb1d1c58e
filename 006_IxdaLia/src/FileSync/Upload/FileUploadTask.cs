/*
 * Sends phone files, including every image in selected albums, through SyncClient as one upload
 * batch inside a ProgressTaskBase. The constructor turns each model into a FileTransferItem.
 * DoWork passes the whole list to SyncClient.Instance.UploadFiles, and Cancel also stops the
 * client's file operation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FileSync.Service;
using FileSync.Tasks;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Image;
using IxdaLia.DataContract.FileSync;
using Application = System.Windows.Application;

namespace FileSync.Upload
{
    /// <summary>
    /// 导出手机文件到PC
    /// </summary>
    internal class FileUploadTask : ProgressTaskBase
    {
        /// <summary>
        /// One transfer item for each file; albums contribute one item per image.
        /// </summary>
        List<FileTransferItem> m_PhoneFilePath;

        /// <summary>
        /// 导出相册中的文件
        /// </summary>
        /// <param name="lst">相册的列表</param>
        public FileUploadTask(List<BaseModel> lst)
        {
            m_PhoneFilePath = new List<FileTransferItem>();
            if (lst != null && lst.Count > 0)
            {
                lst.ForEach(f =>
                {
                    if (f.IsDirectory)
                    {
                        // An album with no image list contributes no items and raises no error.
                        if ((f as SFImageAlbumInfo).imageInfos != null)
                        {
                            foreach (var image in (f as SFImageAlbumInfo).imageInfos)
                            {
                                m_PhoneFilePath.Add(ConvertToFileTransferItem(image));
                            }
                        }
                    }
                    else
                    {
                        m_PhoneFilePath.Add(ConvertToFileTransferItem(f));
                    }
                });
            }
            else
            {
                // A null or empty selection throws here, so the task is never created.
                throw new Exception("请至少输入一个文件。");
            }

            Title = Application.Current.Resources["Export file"] as string;
            SetSubtitle(string.Format(Application.Current.Resources["Exporting {0} files"] as string, m_PhoneFilePath.Count));
        }

        protected override void DoWork()
        {
            // The whole batch is passed to the sync client in one call.
            SyncClient.Instance.UploadFiles(m_PhoneFilePath);
        }
        private FileTransferItem ConvertToFileTransferItem(BaseModel baseModel)
        {
            FileTransferItem fileTransferItem = new FileTransferItem();
            // The remote path is relative: the model's path, trimmed of leading slashes, followed
            // by its name.
            fileTransferItem.RemoteRelativePath = Path.Combine(baseModel.Path.TrimStart(new char[] { '/', '\\' }), baseModel.Name);
            // LocalRelativePath is given the full path under DevicePaths.RootDir. The same trim
            // keeps Path.Combine from dropping the root.
            fileTransferItem.LocalRelativePath = Path.Combine(DevicePaths.RootDir, baseModel.Path.TrimStart(new char[] { '/', '\\' }), baseModel.Name);
            fileTransferItem.Type = FileTransferType.Upload;
            fileTransferItem.Size = baseModel.Size;
            return fileTransferItem;
        }
        public override void Cancel()
        {
            base.Cancel();
            // The base cancel runs first, then the sync client is told to stop the upload already
            // in progress.
            SyncClient.Instance.StopFileOperation();
        }
    }
}
