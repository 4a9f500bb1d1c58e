/*
 * Synchronizes idea-pill attachments between the local database and a gRPC attachment service, and
 * moves their AES-encrypted file contents to and from Aliyun OSS object storage. Work pulls remote
 * changes page by page from the stored attachment version, checks server stats and pulls again if
 * it is still behind, then pushes locally flagged attachments in batches of 50. Transfers go
 * through temporary ".downloading" and ".uploading" files. Storage credentials come from an STS
 * token cached in the controller's SyncVersion, which is refreshed near expiry or when a transfer
 * returns 1. Attachments of pills shared by others use per-request tokens from the share model
 * instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IxdaLia.Infrastructure;
using IxdaLia.DataContract.IdeaPills;
using Valvodex.Cloud.Ideapills;
using IxdaLia.IdeaPills.DB;
using Google.Protobuf;
using IxdaLia.IdeaPills.Cloud;

namespace IxdaLia.IdeaPills.Cloud
{
    class IdeaPillSyncWork
    {
        IdeaPillSyncController _SyncController = null;
        /// <summary>
        /// Static, so it is shared by every instance in the process. It is set after the first md5
        /// backfill attempt whether or not that attempt succeeded, so the backfill runs at most
        /// once per process.
        /// </summary>
        static bool _IsMd5Checked = false;

        public IdeaPillSyncWork(IdeaPillSyncController controller)
        {
            _SyncController = controller;
        }

        /// <summary>
        /// Pulls before pushing, so local changes are sent with the latest ClientVersion and after
        /// remote deletions and additions have been applied.
        /// </summary>
        public void Work()
        {
            var client = new AttachmentService.AttachmentServiceClient(_SyncController.SyncChannel);

            DoGetAttachements(client);
            var tmpModel = new IdeaPillsTask(_SyncController);
            // The stats call reports the server's newest attachment version and is used to detect
            // whether the first pull left the client behind.
            var res = tmpModel.GetStatsAsync();
            if (res.AttachmentVersion > _SyncController.SyncVersion.AttachmentVersion)
            {
                DoGetAttachements(client);
                // If a second pull still has not reached the reported version, the local version
                // is set to the reported value so the next comparison starts from there.
                if (res.AttachmentVersion > _SyncController.SyncVersion.AttachmentVersion)
                {
                    _SyncController.SyncVersion.AttachmentVersion = res.AttachmentVersion;
                }
            }
            DoUpdateAttachments(client);
        }

        /// <summary>
        /// Returns true only when the file is downloaded, decrypted in place and its local url is
        /// updated in the database. The ref path is set even when a later step fails.
        /// </summary>
        public bool DownloadSync(int attachId, ref string path)
        {
            IdeaPillAttachment attach = IdeaPillDB.Ins.GetAttachmentById(attachId);
            if (attach == null)
            {
                return false;
            }
            var syncId = attach.Pill._id;
            var attachSyncId = attach._id;
            // Type 1 keeps the remote file name taken from url. Other types get a fresh GUID name
            // with the original extension, e.g. name "report.pdf" becomes "<guid>.pdf" inside the
            // folder for the attachment's syncId.
            if (attach.attach_type == 1)
            {
                path = GetCacheFilePath(attach.syncId, Path.GetFileName(attach.url));
            }
            else
            {
                Guid guid = Guid.NewGuid();
                string fileName = guid.ToString() + Path.GetExtension(attach.name);
                path = GetCacheFilePath(attach.syncId, fileName);
            }
            if(GetAttachmentFile(attach, path))
            {
                Log.Message("IdeaPillSyncWork DownloadSync path=" + path + " EXIST");
                // Decryption writes to a sibling temp file, and the downloaded ciphertext is then
                // replaced by it, so a failed decryption leaves the original file untouched.
                string tmpPath = path + (".downloading");
                if (attach.base64key == null)
                {
                    Log.Message("DownloadSync key is null id=" + attachId);
                    return false;
                }
                // The key is stored base64-encoded on the attachment row, as written by
                // CvtAttach2Cloud or CvtAttach2Local.
                byte[] keybuf = Convert.FromBase64String(attach.base64key);
                if (Infrastructure.EncryptUtils.AES.DecryptFile(path, tmpPath, keybuf))
                {
                    try
                    {
                        File.Delete(path);
                        File.Move(tmpPath, path);
                    }
                    catch (Exception e)
                    {
                        Log.Message("IdeaPillSyncWork DownloadSync file fail=" + e.ToString());
                        return false;
                    }
                    // Only _id and url are set on the entity passed to the update, so only the
                    // file location changes for this row.
                    return IdeaPillDB.Ins.UpdateAttachment(
                        new IdeaPillAttachment(true) { _id = attachId, url = path });
                }
            }
            return false;
        }
        /// <summary>
        /// Each request starts from the current AttachmentVersion, and that version advances with
        /// every attachment handled, so the next page continues after the last item received. The
        /// loop ends on a null or empty page or when the server sets IsDone.
        /// </summary>
        void DoGetAttachements(AttachmentService.AttachmentServiceClient client)
        {
            bool isDone = false;
            while(!isDone)
            {
                GetAttachmentsRequest request = new GetAttachmentsRequest() { StartVersion = _SyncController.SyncVersion.AttachmentVersion };
                var call = client.getAttachmentsAsync(request, _SyncController.Metadata);
                GetAttachmentsResponse res = call.GetAwaiter().GetResult();
                if (call.ResponseHeadersAsync != null)
                {
                    _SyncController.Log_XRequestId("X-Request-ID:", call.ResponseHeadersAsync.Result);
                }
                if (res == null || res.Attachments.Count == 0)
                {
                    break;
                }
                isDone = res.IsDone;

                foreach (var att in res.Attachments)
                {
                    IdeaPillAttachment addAttach = CvtAttach2Local(att);
                    // The return value is ignored, so the version below advances even when
                    // applying this attachment failed.
                    UpdateAttachment(addAttach);
                    _SyncController.SyncVersion.AttachmentVersion = att.Version;
                }
            }
            if (_IsMd5Checked == false)
            {
                GetAttachment2Md5(client);
            }
        }
        /// <summary>
        /// Runs only if some local attachment has no md5. It re-reads the whole remote list from
        /// version 0 using its own request, leaving the stored sync version alone, and only fills
        /// in md5, time stamp and size. It never inserts or removes rows. Any exception ends the
        /// pass silently.
        /// </summary>
        void GetAttachment2Md5(AttachmentService.AttachmentServiceClient client)
        {
            try
            {
                var isHasNoMd5 = IdeaPillDB.Ins.HasNoMd5Attachment();
                if (isHasNoMd5)
                {
                    bool isDone = false;
                    GetAttachmentsRequest request = new GetAttachmentsRequest()
                    {
                        StartVersion = 0
                    };
                    while (!isDone)
                    {
                        var call = client.getAttachmentsAsync(request, _SyncController.Metadata);
                        GetAttachmentsResponse res = call.GetAwaiter().GetResult();
                        if (call.ResponseHeadersAsync != null)
                        {
                            _SyncController.Log_XRequestId("X-Request-ID:", call.ResponseHeadersAsync.Result);
                        }
                        if (res == null || res.Attachments.Count == 0)
                        {
                            break;
                        }
                        isDone = res.IsDone;

                        foreach (var att in res.Attachments)
                        {
                            IdeaPillAttachment addAttach = CvtAttach2Local(att);
                            GetAttachment2SyncId(addAttach);
                            // Moves the request start past the last item so the next loop
                            // iteration fetches the following page.
                            request.StartVersion = att.Version;
                        }
                    }
                }

            }catch(Exception)
            {
            }
            _IsMd5Checked = true;
        }
        /// <summary>
        /// Items are flushed in groups of 50 and at the last item. For example 120 pending
        /// attachments give batches of 50, 50 and 20, sent at indexes 49, 99 and 119.
        /// </summary>
        void DoUpdateAttachments(AttachmentService.AttachmentServiceClient client)
        {
            List<IdeaPillAttachment> attachs = IdeaPillDB.Ins.GetNeedSyncAttachment();
            if(attachs == null || attachs.Count ==0)
            {
                return;
            }
            Log.Message("IdeaPillSyncWork DoUpdateAttachments=" + attachs.Count);
            List<IdeaPillAttachment> subAttachs = new List<IdeaPillAttachment>();
            for (var i=0; i<attachs.Count; i++)
            {
                subAttachs.Add(attachs[i]);
                if (subAttachs.Count == 50 || i == (attachs.Count -1))
                {
                    // Attachments without a sync id get one first, because the upload key is built
                    // from the sync id. If ids cannot be obtained, this and all remaining batches
                    // are left unsent.
                    bool bRes = CvtAttachSyncId(subAttachs);
                    if (bRes == false)
                    {
                        return;
                    }

                    UpdateAttachmentsRequest request = new UpdateAttachmentsRequest();
                    foreach (var attach in subAttachs)
                    {
                        // The conversion also encrypts and uploads the file. A null result means
                        // encryption or upload failed, and the local row is removed instead of
                        // being sent.
                        AttachmentProto cvt = CvtAttach2Cloud(attach);
                        if (cvt == null)
                        {
                            IdeaPillDB.Ins.RemoveIdeaPillAttachment(attach.Pill._id, attach._id, true);
                            continue;
                        }
                        // Attachments of pills shared by others are sent one at a time through the
                        // share model and never enter the batch request.
                        if (attach.Pill.is_share_from_others == 1)
                        {
                            var isSuc = IdeaPillsShareModel.Ins.UpdateAttachment(cvt);
                            if (isSuc)
                            {
                                if (attach.delete_status > 0)
                                {
                                    RemoveAttachmentData(attach.url);
                                    IdeaPillDB.Ins.RemoveIdeaPillAttachment(attach.Pill._id, attach._id, true);
                                }
                                else {
                                    attach.need_sync = 0;
                                    IdeaPillDB.Ins.UpdateAttachment(attach);
                                }
                            }
                        }
                        else {
                            request.Attachments.Add(cvt);
                        }
                    }
                    // Every attachment in the batch may have been handled above, so the request
                    // can be empty and is then not sent.
                    if (request.Attachments != null && request.Attachments.Count > 0)
                    {
                        request.ClientVersion = _SyncController.SyncVersion.AttachmentVersion;
                        var call = client.updateAttachmentsAsync(request, _SyncController.Metadata);
                        var res = call.GetAwaiter().GetResult();
                        if (call.ResponseHeadersAsync != null)
                        {
                            _SyncController.Log_XRequestId("X-Request-ID:", call.ResponseHeadersAsync.Result);
                        }
                        // Response items are matched by sync id. Deleted attachments are removed
                        // from disk and the database, and the rest are marked synced and given the
                        // current bucket. Batch members missing from the response keep need_sync
                        // set and are sent again on a later run.
                        foreach (var item in res.Items)
                        {
                            IdeaPillAttachment attached = subAttachs.Find(p => p.syncId == item.Id);
                            if (attached != null)
                            {
                                if (attached.delete_status > 0)
                                {
                                    RemoveAttachmentData(attached.url);
                                    IdeaPillDB.Ins.RemoveIdeaPillAttachment(attached.Pill._id, attached._id, true);
                                }
                                else {
                                    attached.need_sync = 0;
                                    attached.bucket_name = _SyncController.SyncVersion.Bucket;
                                    IdeaPillDB.Ins.UpdateAttachment(attached);
                                }
                                // The sync version follows the server version of each acknowledged
                                // item.
                                _SyncController.SyncVersion.AttachmentVersion = item.Version;
                            }

                        }
                    }
                    // The batch list is reused for the next group of up to 50.
                    subAttachs.Clear();
                }
            }
        }
        /// <summary>
        /// Deletes the file and then its folder if the folder is now empty. Cached files sit in a
        /// per-syncId folder created by GetCacheFilePath. Errors are ignored.
        /// </summary>
        void RemoveAttachmentData(string path)
        {
            if (File.Exists(path))
            {
                try {
                    File.Delete(path);
                    var dirPath = Path.GetDirectoryName(path);
                    if (Directory.GetFiles(dirPath).Length == 0)
                    {
                        Directory.Delete(dirPath);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Deleted attachments produce metadata only, with no upload. Otherwise the file is
        /// encrypted to a ".uploading" copy and that copy is uploaded. Null means encryption or
        /// upload failed.
        /// </summary>
        AttachmentProto CvtAttach2Cloud(IdeaPillAttachment attach)
        {
            if (attach.delete_status>0)
            {
                AttachmentProto cvtAttach = CvtAttach2AttachBase(attach);
                cvtAttach.DeleteStatus = DeleteStatus.StatusPermanentDeleted;//永久删除
                return cvtAttach;
            }
            byte[] key = null;
            string tmpFile = attach.url + (".uploading");
            if (Infrastructure.EncryptUtils.AES.CryptFile(attach.url, tmpFile, out key) == false)
            {
                return null;
            }
            // When a key was produced, the size is taken from the encrypted copy before upload,
            // because the shared-pill upload token request sends this size.
            if(key!=null)
            {
                FileInfo tmpInfo = new FileInfo(tmpFile);
                attach.size = tmpInfo.Length;
            }
            var bres = AttachmentProcess(attach, tmpFile);
            if (bres)
            {
                var cvtAttach = CvtAttach2AttachBase(attach);
                // The key, the md5 of the encrypted file and its size are copied back onto the
                // local attachment, so the later database update in DoUpdateAttachments stores
                // them. DownloadSync needs that key to decrypt.
                if (key != null)
                {
                    cvtAttach.EncryptionKey = ByteString.CopyFrom(key);
                    cvtAttach.Md5 = Utils.GetMD5HashFromFile(tmpFile);
                    FileInfo tmpInfo = new FileInfo(tmpFile);
                    cvtAttach.Size = (int)tmpInfo.Length;
                    attach.size = cvtAttach.Size;
                    attach.md5 = cvtAttach.Md5;
                    attach.base64key = cvtAttach.EncryptionKey.ToBase64();
                    File.Delete(tmpFile);
                }
                return cvtAttach;
            }
            return null;
        }
        /// <summary>
        /// Fills in md5, time stamp and size on the local row with the same sync id, but only when
        /// that row lacks an md5 or a time stamp. Rows already complete, or absent locally, are
        /// left alone.
        /// </summary>
        void GetAttachment2SyncId(IdeaPillAttachment attach)
        {
            var localAttach = IdeaPillDB.Ins.GetAttachmentBySyncId(attach.syncId);
            if (localAttach != null)
            {
                if (string.IsNullOrEmpty(localAttach.md5) || !localAttach.time_stamp.HasValue)
                {
                    IdeaPillDB.Ins.UpdateAttachment(
                    new IdeaPillAttachment(true)
                    {
                        _id = localAttach._id,
                        md5 = attach.md5,
                        time_stamp = attach.time_stamp,
                        size = attach.size
                    });
                }
            }
        }

        /// <summary>
        /// Applies one pulled attachment locally and returns whether that succeeded. Local rows
        /// that exist and are not deleted remotely are left unchanged and return true.
        /// </summary>
        bool UpdateAttachment(IdeaPillAttachment attach)
        {
            // After a user change, a local row with the same md5 and creation time is rebound to
            // the remote sync id, instead of a second row being inserted for the same file.
            if (_SyncController.IsUserChanged)
            {
                IdeaPillAttachment attachByMd5 = IdeaPillDB.Ins.GetAttachmentByMd5AndCreateTime(attach.md5, attach.time_stamp);
                if (attachByMd5 != null)
                {
                    IdeaPillAttachment updateAttachment = new IdeaPillAttachment(true)
                    {
                        _id = attachByMd5._id,
                        syncId = attach.syncId
                    };
                    Log.Message("IdeaPillSyncWork UpdateAttachment user_id change");
                    IdeaPillDB.Ins.UpdateAttachment(updateAttachment);
                    return true;
                }
            }
            IdeaPillAttachment local = IdeaPillDB.Ins.GetAttachmentBySyncId(attach.syncId);
            if (local == null)
            {
                if (attach.delete_status > 0)
                {
                    // 已删除的数据本地没有数据，以后同步再拉取时就不用再处理了，使用下一条
                    return true;
                }
                int insertedId = 0;
                bool bSuc = IdeaPillDB.Ins.AddIdeaPillAttachment(attach, ref insertedId);
                if (bSuc)
                {
                    attach._id = insertedId;
                    // Type 1 attachments are downloaded right away. When the download fails,
                    // listeners are still told about the attachment, with an empty url, and false
                    // is returned.
                    if (attach.attach_type == 1)
                    {
                        string amrPath = "";
                        if(!DownloadSync(insertedId, ref amrPath))
                        {
                            Log.Message("IdeaPillSyncWork DownloadSync AttachmentAdded bad");
                            attach.url = "";
                            _SyncController.WCFCallback?.OnAttachmentAdded(attach);
                            return false;
                        }
                        else
                        {
                            attach.url = amrPath;
                        }
                    }

                    // Listener exceptions are logged so that a failing callback does not abort the
                    // pull loop.
                    try
                    {
                        _SyncController.WCFCallback?.OnAttachmentAdded(attach);
                    }
                    catch (Exception e)
                    {
                        Log.Message("IdeaPillSyncWork OnAttachmentAdded fail=" + e.ToString());
                    }
                }
                return bSuc;
            }
            else if (attach.delete_status > 0)
            {
                // The remote object carries no local id, so the local row's id is used for the
                // removal and the callback.
                attach._id = local._id;
                var bRemoved = IdeaPillDB.Ins.RemoveIdeaPillAttachment(attach.Pill._id, attach._id, true);
                if (bRemoved)
                {
                    try
                    {
                        _SyncController.WCFCallback?.OnAttachmentRemoved(attach);
                    }
                    catch (Exception e)
                    {
                        Log.Message("IdeaPillSyncWork OnAttachmentRemoved fail=" + e.ToString());
                    }
                }

                return bRemoved;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Assigns new sync ids, in list order, to the attachments whose syncId is 0, and changes
        /// the passed objects in place. It returns false only when the id request returns null. It
        /// relies on nextIds returning at least as many ids as requested.
        /// </summary>
        bool CvtAttachSyncId(List<IdeaPillAttachment> attachs)
        {
            List<IdeaPillAttachment> tmpAttachs = new List<IdeaPillAttachment>();
            foreach (IdeaPillAttachment attach in attachs)
            {
                if (attach.syncId == 0)
                {
                    tmpAttachs.Add(attach);
                }
            }
            if(tmpAttachs.Count>0)
            {
                // get syncid
                IdeaPillsMetaProcessor pillProc = new IdeaPillsMetaProcessor(_SyncController);
                var syncIds = pillProc.nextIds(tmpAttachs.Count);
                if(syncIds == null)
                {
                    return false;
                }
                for (var i = 0; i < tmpAttachs.Count; i++)
                {
                    tmpAttachs[i].syncId = syncIds[i];
                }
            }
            return true;
        }
        /// <summary>
        /// Ensures the shared OSS client exists. An existing client is reused unless isForceNew is
        /// set. Otherwise the cached STS token is reused if it stays valid for more than five
        /// minutes, or a new one is fetched and saved. It returns false only when fetching a token
        /// fails.
        /// </summary>
        bool InitAttachmentData(bool isForceNew)
        {
            if (!isForceNew && AliyunOSS.Ins.IsClientCreated())
            {
                return true;
            }

            bool bNeedNewToken = true;
            SyncVersion ver = _SyncController.SyncVersion;
            if (!String.IsNullOrEmpty(ver.Expiration))
            {
                try
                {
                    DateTime expiration = Convert.ToDateTime(ver.Expiration);
                    DateTime now = DateTime.Now;
                    DateTime now_uct = now.ToUniversalTime();
                    // Network time is preferred over the local clock when available. Any parse
                    // failure leaves bNeedNewToken true, so an unreadable expiration leads to a
                    // refresh.
                    string uctTime = DateTimeHelper.GetNetDateTime();
                    if (!String.IsNullOrEmpty(uctTime))
                    {
                        now = Convert.ToDateTime(uctTime);
                        now_uct = now.ToUniversalTime();
                    }
                    // Example: an expiration at 12:00 and a current time of 11:56 give 12:01,
                    // which is not earlier than 12:00, so a new token is fetched.
                    if (now_uct.AddMinutes(5) < expiration)
                    {
                        bNeedNewToken = false;
                    }
                }
                catch (Exception)
                {

                }
            }
            if (bNeedNewToken)
            {
                IdeaPillsTask tmpStats = new IdeaPillsTask(_SyncController);
                try
                {
                    var sts = tmpStats.GetSTSToken();
                    ver.Endpoint = sts.Endpoint;
                    ver.AccessKeyId = sts.AccessKeyId;
                    ver.AccessKeySecret = sts.AccessKeySecret;
                    ver.SecurityToken = sts.SecurityToken;
                    ver.Bucket = sts.Bucket;
                    ver.KeyPrefix = sts.KeyPrefix;
                    // The expiration is stored as a UTC string and read back by Convert.ToDateTime
                    // above on the next call.
                    ver.Expiration = sts.Expiration.ToDateTime().ToUniversalTime().ToString();

                    // The refreshed credentials are saved along with the sync version so they
                    // survive a restart.
                    IdeaPillDB.Ins.SaveCurrentSyncVersion(ver, true);
                }
                catch (Exception e)
                {
                    Log.Message("IdeaPillSyncWork gen newToken System=" + e.ToString());
                    return false;
                }
            }
            AliyunOSS.Ins.CreateClient(ver.Endpoint, ver.AccessKeyId, ver.AccessKeySecret, ver.SecurityToken);
            return true;
        }

        /// <summary>
        /// Downloads the object keyed by KeyPrefix plus syncId into toPath and returns true only
        /// when the transfer returns 0. The fourth argument is "&lt;pill local
        /// id&gt;_&lt;attachment local id&gt;", or empty for type 1.
        /// </summary>
        bool GetAttachmentFile(IdeaPillAttachment attach, string toPath)
        {
            if (attach.Pill.is_share_from_others == 1)
            {
                GetDownloadStsTokenRequest request = new GetDownloadStsTokenRequest();
                request.PillId = attach.Pill.syncId;
                // Shared pills belong to another user, so the download token is requested per pill
                // with that owner's id and used by a separate client.
                request.OwnerId = long.Parse(attach.Pill.user_id);
                var stsToken = IdeaPillsShareModel.Ins.GetDownloadStsToken(request);
                if (stsToken != null)
                {
                    AliyunOSS ossClient = AliyunOSS.GetAliyunClient(stsToken);
                    string mpuKey = string.Empty;
                    if (attach.attach_type != 1)
                    {
                        mpuKey = attach.Pill._id + "_" + attach._id;
                    }
                    if (ossClient.GetObjectProgress(stsToken.Bucket, stsToken.KeyPrefix + attach.syncId,
                        toPath, mpuKey) == 0)
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (!InitAttachmentData(false))
                {
                    return false;
                }
                var bucket = _SyncController.SyncVersion.Bucket;
                var key = _SyncController.SyncVersion.KeyPrefix + attach.syncId;
                var mpuKey = string.Empty;
                if (attach.attach_type != 1)
                {
                    mpuKey = attach.Pill._id + "_" + attach._id;
                }
                int res = AliyunOSS.Ins.GetObjectProgress(bucket, key, toPath, mpuKey);
                if (res == 0)
                {
                    return true;
                }
                else if (res == 1)
                {
                    InitAttachmentData(true);
                    res = AliyunOSS.Ins.GetObjectProgress(bucket, key, toPath, mpuKey);
                    if (res == 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// Uploads fromPath and returns true only when the transfer returns 0. Own attachments use
        /// KeyPrefix plus the existing syncId, so CvtAttachSyncId must have run first.
        /// </summary>
        bool AttachmentProcess(IdeaPillAttachment attach, string fromPath)
        {
            if (attach.Pill.is_share_from_others == 1)
            {
                GetUploadStsTokenRequest request = new GetUploadStsTokenRequest();
                request.PillId = attach.Pill.syncId;
                request.OwnerId = long.Parse(attach.Pill.user_id);
                // The shared upload token request needs the size, which CvtAttach2Cloud sets from
                // the encrypted file before calling here.
                request.Size = attach.size.Value;
                var res = IdeaPillsShareModel.Ins.GetUploadStsToken(request);
                if (res != null)
                {
                    AliyunOSS ossClient = AliyunOSS.GetAliyunClient(res.StsToken);
                    var key = res.StsToken.KeyPrefix + res.AttachmentId;
                    var mpuKey = attach.Pill._id + "_" + attach._id;
                    if (ossClient.PutObjectProgress(res.StsToken.Bucket, key, fromPath, mpuKey) == 0)
                    {
                        // For shared pills the server chooses the attachment id, and it becomes
                        // the local sync id.
                        attach.syncId = res.AttachmentId;
                        return true;
                    }
                }
            }
            else
            {
                InitAttachmentData(false);
                var bucket = _SyncController.SyncVersion.Bucket;
                var key = _SyncController.SyncVersion.KeyPrefix + attach.syncId;
                var mpuKey = attach.Pill._id + "_" + attach._id;
                int res = AliyunOSS.Ins.PutObjectProgress(bucket, key, fromPath, mpuKey);
                if (res == 0)
                {
                    return true;
                }
                else if (res == 1)
                {
                    // A result of 1 triggers a forced credential refresh and exactly one retry.
                    InitAttachmentData(true);
                    res = AliyunOSS.Ins.PutObjectProgress(bucket, key, fromPath, mpuKey);
                    if (res == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the cloud metadata shared by uploads and deletions. It does not set the key, md5
        /// or size.
        /// </summary>
        AttachmentProto CvtAttach2AttachBase(IdeaPillAttachment attach)
        {
            AttachmentProto cvtAttach = new AttachmentProto();
            cvtAttach.Id = attach.syncId;
            cvtAttach.PillId = attach.Pill.syncId;
            cvtAttach.Name = attach.name;
            cvtAttach.DeleteStatus = CloudCoding.enumDelStatusFromInt(attach.delete_status);
            // Type 1 is sent as Voice. Other types are inferred from the file name extension.
            if (attach.attach_type == 1)
            {
                cvtAttach.Type = AttachmentType.Voice;
            }
            else
            {
                cvtAttach.Type = GetAttachmentType(attach.name);
            }
            // Shared pills are recorded under the owner's user id, and own pills under the current
            // user.
            if (attach.Pill.is_share_from_others == 1)
            {
                cvtAttach.UserId = long.Parse(attach.Pill.user_id);
            }
            else
            {
                cvtAttach.UserId = long.Parse(_SyncController.CurrentUid);
            }
            // CreatedAt is left unset when there is no positive time stamp, and the time stamp is
            // taken as whole seconds.
            if (attach.time_stamp.HasValue && attach.time_stamp.Value > 0)
            {
                cvtAttach.CreatedAt = new Google.Protobuf.WellKnownTypes.Timestamp()
                {
                    Seconds = attach.time_stamp.Value
                };
            }
            return cvtAttach;
        }

        /// <summary>
        /// Maps a pulled attachment to a local entity. url holds the name until a download replaces
        /// it with a cache path, and DownloadSync takes the type 1 file name from this url.
        /// </summary>
        IdeaPillAttachment CvtAttach2Local(AttachmentProto attach)
        {
            IdeaPillAttachment cvtAttach = new IdeaPillAttachment();
            cvtAttach.syncId = attach.Id;
            cvtAttach.delete_status = CloudCoding.enumDelStatusToInt(attach.DeleteStatus);
            cvtAttach.attach_type = (long)attach.Type;
            cvtAttach.url = attach.Name;
            cvtAttach.name = attach.Name;

            cvtAttach.bucket_name = _SyncController.SyncVersion.Bucket;
            if (attach.EncryptionKey != null)
            {
                cvtAttach.base64key = attach.EncryptionKey.ToBase64();
            }
            int pillId = 0;
            int? pillSharedStatus = 0;
            // If the pill is not known locally, the entity references pill id 0 with a shared
            // status of 0.
            IdeaPillEntity pillEntity = IdeaPillDB.Ins.GetPillBySyncId(attach.PillId);
            if (pillEntity != null)
            {
                pillId = pillEntity._id;
                pillSharedStatus = pillEntity.shared_status;
            }
            cvtAttach.Pill = new IdeaPillEntity() { _id = pillId, shared_status = pillSharedStatus };
            cvtAttach.md5 = attach.Md5;
            // A missing CreatedAt becomes a time stamp of 0, and GetAttachmentByMd5AndCreateTime
            // then matches on that 0.
            cvtAttach.time_stamp = attach.CreatedAt == null ? 0 : attach.CreatedAt.Seconds;
            cvtAttach.size = attach.Size;
            return cvtAttach;
        }

        /// <summary>
        /// Matching ignores case, e.g. "Photo.JPG" gives ".jpg" and then Jpg. Unknown or missing
        /// extensions give Blob.
        /// </summary>
        public static AttachmentType GetAttachmentType(string attachPath)
        {
            var extension = Path.GetExtension(attachPath).ToLower();
            switch (extension)
            {
                case ".3gp": return AttachmentType._3Gp;
                case ".rec": return AttachmentType.Record;
                case ".mp3": return AttachmentType.Mp3;
                case ".m4a": return AttachmentType.M4A;
                case ".aac": return AttachmentType.Aac;
                case ".flac": return AttachmentType.Flac;
                case ".mid": return AttachmentType.Mid;
                case ".wav": return AttachmentType.Wav;
                case ".ape": return AttachmentType.Ape;

                case ".mp4": return AttachmentType.Mp4;
                case ".ts": return AttachmentType.Ts;
                case ".webm": return AttachmentType.Webm;
                case ".mkv": return AttachmentType.Mkv;

                case ".jpg": return AttachmentType.Jpg;
                case ".jpeg": return AttachmentType.Jpeg;
                case ".png": return AttachmentType.Png;
                case ".gif": return AttachmentType.Gif;
                case ".bmp": return AttachmentType.Bmp;
                case ".webp": return AttachmentType.Webp;
                case ".tif": return AttachmentType.Tif;
                case ".tiff": return AttachmentType.Tiff;
                case ".wbmp": return AttachmentType.Wbmp;

                case ".doc": return AttachmentType.Doc;
                case ".dotm": return AttachmentType.Dotm;
                case ".docx": return AttachmentType.Docx;
                case ".dot": return AttachmentType.Dot;
                case ".docm": return AttachmentType.Dotm;
                case ".dotx": return AttachmentType.Dotx;

                case ".key": return AttachmentType.Key;
                case ".numbers": return AttachmentType.Numbers;
                case ".pages": return AttachmentType.Pages;
                case ".pdf": return AttachmentType.Pdf;
                case ".rtf": return AttachmentType.Rtf;

                case ".pot": return AttachmentType.Pot;
                case ".potx": return AttachmentType.Potx;
                case ".ppt": return AttachmentType.Ppt;
                case ".pptm": return AttachmentType.Pptm;
                case ".pptx": return AttachmentType.Pptx;

                case ".xls": return AttachmentType.Xls;
                case ".xlsx": return AttachmentType.Xlsx;
                case ".xlt": return AttachmentType.Xlt;
                case ".xltx": return AttachmentType.Xltx;

                case ".txt": return AttachmentType.Txt;
                case ".md": return AttachmentType.Md;
                case ".adoc": return AttachmentType.Adoc;

                case ".7z": return AttachmentType._7Z;
                case ".apk": return AttachmentType.Apk;
                case ".rar": return AttachmentType.Rar;
                case ".zip": return AttachmentType.Zip;
            }
            return AttachmentType.Blob;
        }
        /// <summary>
        /// Builds
        /// "&lt;ApplicationData&gt;\.valvodex\ideapill\dataattachment\&lt;syncId&gt;\&lt;fileName&gt;"
        /// and creates the folder if needed. For example, syncId 42 and "a.pdf" give
        /// "...\dataattachment\42\a.pdf".
        /// </summary>
        string GetCacheFilePath(long syncId, string fileName)
        {
            string savePath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            savePath += @"\.valvodex\ideapill\dataattachment\" + syncId + @"\";
            if (!Directory.Exists(savePath))
            {
                Directory.CreateDirectory(savePath);
            }
            // An empty name falls back to the sync id, so the path always ends in a file name.
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = syncId.ToString();
            }
            return savePath + fileName;
        }
    }
}
