/*
 * Downloads and uploads single objects in Aliyun OSS through one OssClient held per instance, and
 * reports progress through two events. A caller must first build the client, either with
 * GetAliyunClient from an STS token or with CreateClient, before calling GetObjectProgress or
 * PutObjectProgress; both read the shared _ossClient field, which RemoveClient clears. Each
 * transfer returns 0 on success, 1 for an OssException and 2 for any other exception, and logs the
 * message on failure.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Aliyun.OSS;
using Aliyun.OSS.Common;

namespace IxdaLia.IdeaPills.Cloud
{
    public class AliyunOSS
    {
        /// <summary>
        /// Process-wide instance exposed through Ins; GetAliyunClient does not use it and returns a
        /// separate instance on each call, so clients built there never share this one's _ossClient
        /// or event subscribers.
        /// </summary>
        private static AliyunOSS _instance = new AliyunOSS();

        /// <summary>
        /// Event for Put object progress
        /// </summary>
        public event EventHandler<OssTransferProgressArgs> NotifyPutObjectProgress;

        /// <summary>
        /// Event for Get object progress
        /// </summary>
        public event EventHandler<OssTransferProgressArgs> NotifyGetObjectProgress;

        /// <summary>
        /// Null until CreateClient runs and again after RemoveClient; both transfers dereference it
        /// inside their try blocks, so a call with no client ends in the general catch and returns
        /// 2.
        /// </summary>
        private OssClient _ossClient;

        private AliyunOSS()
        {

        }

        public static AliyunOSS Ins
        {
            get { return _instance; }
        }


        /// <summary>
        /// Builds a fresh instance and connects it in one step with the token's endpoint, key pair
        /// and security token, so the result is ready for transfers.
        /// </summary>
        public static AliyunOSS GetAliyunClient(Valvodex.Cloud.Ideapills.StsToken stsToken)
        {
            AliyunOSS aliyunClient = new AliyunOSS();

            aliyunClient.CreateClient(stsToken.Endpoint, stsToken.AccessKeyId, stsToken.AccessKeySecret, stsToken.SecurityToken);

            return aliyunClient;
        }

        public bool IsClientCreated()
        {
            return _ossClient != null;
        }
        public void RemoveClient()
        {
            _ossClient = null;
        }

        public void CreateClient(String endpoint, String accessKeyId, String accessKeySecret, string securityToken)
        {
            _ossClient = new OssClient(endpoint, accessKeyId, accessKeySecret, securityToken);
        }

        // client should given, but simple here.
        public int GetObjectProgress(string bucketName, string key, string fileToDownload, string arg)
        {
            // Download progress is raised through Task.Run, so handlers run on the thread pool and
            // may fire after this method has returned and in no fixed order; they are skipped
            // entirely when arg is null or empty.
            try
            {
                var getObjectRequest = new GetObjectRequest(bucketName, key);
                getObjectRequest.StreamTransferProgress += new EventHandler<StreamTransferProgressArgs>((object sender, StreamTransferProgressArgs args) =>
                {
                    // async
                    Task.Run(() =>
                    {
                        if (string.IsNullOrEmpty(arg))
                        {
                            return;
                        }
                        NotifyGetObjectProgress?.Invoke(this, new OssTransferProgressArgs() { fileName = fileToDownload, key = key, arg = arg, PercentDone = args.PercentDone });
                    });
                });

                using (var requestStream = _ossClient.GetObject(getObjectRequest).Content)
                {
                    Byte[] buf = new byte[1024];
                    // FileMode.Create overwrites any existing file at that path; the body is
                    // copied in 1024-byte reads until Read returns 0 at end of stream.
                    using (var fs = File.Open(fileToDownload, FileMode.Create))
                    {
                        var len = 0;
                        while ((len = requestStream.Read(buf, 0, 1024)) != 0)
                        {
                            fs.Write(buf, 0, len);
                        }
                    }
                }
                return 0;
            }
            catch (OssException ex)
            {
                IxdaLia.Infrastructure.Log.Message("Failed with error info: " + ex.Message + "; Error Code: " + ex.ErrorCode);
                return 1;
            }
            catch (Exception ex)
            {
                IxdaLia.Infrastructure.Log.Message("Failed with error info: " + ex.Message);
                return 2;
            }
        }

        // share client here
        public int PutObjectProgress(string bucketName, string key, string fileToUpload, string arg)
        {
            // Unlike downloads, upload progress is raised directly on the SDK's callback thread
            // and fires even when arg is empty; the file stays locked with FileShare.None until
            // PutObject returns.
            try
            {
                using (var fs = File.Open(fileToUpload, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    var putObjectRequest = new PutObjectRequest(bucketName, key, fs);
                    putObjectRequest.StreamTransferProgress += new EventHandler<StreamTransferProgressArgs>((object sender, StreamTransferProgressArgs args) =>
                    {
                        NotifyPutObjectProgress?.Invoke(this, new OssTransferProgressArgs() { fileName = fileToUpload, key = key, arg = arg, PercentDone = args.PercentDone });
                    });

                    _ossClient.PutObject(putObjectRequest);
                }
                return 0;
            }
            catch (OssException ex)
            {
                IxdaLia.Infrastructure.Log.Message("Failed with error info: " + ex.Message + "; Error Code: " + ex.ErrorCode);
                return 1;
            }
            catch (Exception ex)
            {
                IxdaLia.Infrastructure.Log.Message("Failed with error info: " + ex.Message);
                return 2;
            }
        }
    }


}
