/*
 * Declares a callback type that receives a batch of file change status items as a list.
 */
using System.Collections.Generic;
using IxdaLia.DataContract;

namespace IxdaLia.FileSync.Sync
{
    public delegate void FileChanged(List<FileChangeStatusItem> item);
}
