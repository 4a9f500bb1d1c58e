// Stand-in for the Aliyun OSS object storage SDK (Aliyun.OSS), which is not served here. It keeps
// the objects as files in a local folder: the endpoint names that folder, each bucket is a
// sub-folder and each key a file path under it. Only the members the project calls are held.
using System;
using System.IO;
using Aliyun.OSS.Common;

namespace Aliyun.OSS
{
    public class OssClient
    {
        private readonly string _root;

        /// <summary>
        /// The credentials and token are ignored and the endpoint is a local folder; the real
        /// client signs requests to the service endpoint.
        /// </summary>
        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, string securityToken)
        {
            _root = endpoint;
        }

        private string PathOf(string bucketName, string key)
        {
            return Path.Combine(_root, bucketName, key.Replace('/', Path.DirectorySeparatorChar));
        }

        public OssObject GetObject(GetObjectRequest request)
        {
            var path = PathOf(request.BucketName, request.Key);
            if (!File.Exists(path))
                throw new OssException("The specified key does not exist.", "NoSuchKey");
            var data = File.ReadAllBytes(path);
            request.OnProgress(data.Length, data.Length);
            return new OssObject { Content = new MemoryStream(data) };
        }

        public void PutObject(PutObjectRequest request)
        {
            var path = PathOf(request.BucketName, request.Key);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            long total = request.Content.CanSeek ? request.Content.Length : 0, sent = 0;
            var buf = new byte[8192];
            using (var fs = File.Create(path))
            {
                int len;
                while ((len = request.Content.Read(buf, 0, buf.Length)) > 0)
                {
                    fs.Write(buf, 0, len);
                    sent += len;
                    request.OnProgress(sent, total);
                }
            }
        }
    }

    public class OssObject
    {
        public Stream Content { get; internal set; }
    }

    public class StreamTransferProgressArgs : EventArgs
    {
        public StreamTransferProgressArgs(long transferredBytes, long totalBytes)
        {
            PercentDone = totalBytes == 0 ? 100 : (int)(transferredBytes * 100 / totalBytes);
        }

        public int PercentDone { get; private set; }
    }

    public abstract class ObjectRequest
    {
        protected ObjectRequest(string bucketName, string key)
        {
            BucketName = bucketName;
            Key = key;
        }

        public string BucketName { get; private set; }
        public string Key { get; private set; }

        public event EventHandler<StreamTransferProgressArgs> StreamTransferProgress;

        internal void OnProgress(long transferred, long total)
        {
            StreamTransferProgress?.Invoke(this, new StreamTransferProgressArgs(transferred, total));
        }
    }

    public class GetObjectRequest : ObjectRequest
    {
        public GetObjectRequest(string bucketName, string key) : base(bucketName, key) { }
    }

    public class PutObjectRequest : ObjectRequest
    {
        public PutObjectRequest(string bucketName, string key, Stream content) : base(bucketName, key)
        {
            Content = content;
        }

        public Stream Content { get; private set; }
    }
}

namespace Aliyun.OSS.Common
{
    public class OssException : Exception
    {
        public OssException(string message, string errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; private set; }
    }
}
