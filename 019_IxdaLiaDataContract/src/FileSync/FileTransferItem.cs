using System.Runtime.Serialization;

namespace IxdaLia.DataContract.FileSync
{
    /// <summary>
    /// One file to move between the PC sync root (LocalRelativePath) and the phone (RemoteRelativePath).
    /// </summary>
    [DataContract]
    public class FileTransferItem
    {
        [DataMember]
        public string LocalRelativePath { get; set; }

        [DataMember]
        public string RemoteRelativePath { get; set; }

        [DataMember]
        public FileTransferType Type { get; set; }

        [DataMember]
        public long Size { get; set; }
    }
}
