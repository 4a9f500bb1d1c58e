/*
 * Keeps the global ordering of idea pills in step between the local IdeaPillDB and the cloud. Sync
 * first downloads sort changes newer than the local sort version. It then asks for server stats
 * and downloads again if the server is still ahead. Finally it uploads the local order. The shared
 * controller.SyncVersion.SortVersion is the cursor for every step: null counts as 0, and it moves
 * forward after a downloaded sort is applied or an upload succeeds. Sort data travels as a zipped
 * SortList of ids inside a SortProto with space id 0 and the global space type.
 */
using Grpc.Core;
using IxdaLia.Infrastructure;
using IxdaLia.IdeaPills.DB;
using Valvodex.Cloud.Ideapills;
using static Valvodex.Cloud.Ideapills.IdeaPills;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace IxdaLia.IdeaPills.Cloud
{
    // Sort同步
    class SyncMethod
    {
        IdeaPillSyncController controller;
        public SyncMethod(IdeaPillSyncController c)
        {
            controller = c;
        }

        public void Sync()
        {
            var client = new IdeaPillsClient(controller.SyncChannel);
            ReceiveSorts(client);
            var cloudStats = (new IdeaPillsTask(controller)).GetStatsAsync();

            var serverSortVersion = cloudStats.SortVersion;
            // Example: the local version is 5 and the server reports 8, so a second download is
            // attempted.
            if (serverSortVersion > GetSortVersion())
            {
                ReceiveSorts(client);

                // If that download still did not move the version, for example because local
                // position changes blocked it, the cursor is set to the server's version anyway.
                // With the numbers above it jumps from 5 to 8, and the upload then reports 8 as
                // its base.
                if (serverSortVersion > GetSortVersion())
                    controller.SyncVersion.SortVersion = serverSortVersion;
            }

            SendSorts(client);
        }

        private void ReceiveSorts(IdeaPillsClient client)
        {
            var request = new GetSortsRequest { StartVersion = GetSortVersion() };
            var call = client.getSortsAsync(request, controller.Metadata);
            var response = call.GetAwaiter().GetResult();
            if (call.ResponseHeadersAsync != null)
                controller.Log_XRequestId("Receive Sorts", call.ResponseHeadersAsync.Result);
            // When the response is empty, nothing is applied and the version stays unchanged.
            if (response == null || response.Sorts.Count == 0)
                return;

            foreach (var syncSort in response.Sorts)
            {
                // Only the first global entry with space id 0 is handled. Every path out of this
                // branch returns, so any later entries are ignored.
                if (syncSort.SpaceType == SortProto.Types.SortSpaceType.SpaceTypeGloabl
                    && syncSort.SpaceId == 0)
                {
                    // Local reordering that has not been sent yet takes priority. The remote order
                    // is skipped, and the version is not advanced.
                    if (IdeaPillDB.Ins.HasLocalPositionChange())
                        return;
                    try
                    {
                        var bytes = ZipHelper.Decompress(syncSort.Datum.ToByteArray());
                        var sortList = SortList.Parser.ParseFrom(bytes);

                        var outChangedDic = new Dictionary<int, int>();
                        // The call fills outChangedDic with the positions that changed, and the UI
                        // callback fires only when at least one changed.
                        IdeaPillDB.Ins.UpdatePositionBySyncId(sortList.Ids.ToList(), outChangedDic);

                        controller.SyncVersion.SortVersion = syncSort.Version;

                        if (outChangedDic.Count > 0)
                            controller.WCFCallback?.OnIdeaPillPositionChanged(outChangedDic);

                        return;
                    }
                    catch (Exception ex)
                    {
                        // If unzipping or parsing fails, the version is left as it was, so the
                        // next sync asks again from the same start version.
                        Log.Message("Sort解压失败：" + ex.ToString());
                        return;
                    }
                }
            }
        }

        private void SendSorts(IdeaPillsClient client)
        {
            List<long> syncIdList = IdeaPillDB.Ins.GetNeedSyncSort();
            if (syncIdList == null || syncIdList.Count == 0)
                return;

            // An upload happens only when positions changed locally or the DB has been
            // initialized.
            if (IdeaPillDB.Ins.HasLocalPositionChange() || IdeaPillDB.HasIntiallized)
            {
                var sortList = new SortList();
                var request = new UpdateSortsRequest();

                foreach (var id in syncIdList)
                {
                    sortList.Ids.Add(id);
                }

                // The buffer is sized exactly with CalculateSize before the list is written and
                // zipped. This mirrors the decompress-then-parse done in ReceiveSorts.
                var sortBytes = new byte[sortList.CalculateSize()];
                sortList.WriteTo(new Google.Protobuf.CodedOutputStream(sortBytes));
                var finalBytes = ZipHelper.Compress(sortBytes);

                request.Sorts.Add(new SortProto
                {
                    SpaceId = 0, // 全局空间
                    SpaceType = SortProto.Types.SortSpaceType.SpaceTypeGloabl,
                    Datum = Google.Protobuf.ByteString.CopyFrom(finalBytes)
                });

                try
                {
                    request.ClientVersion = GetSortVersion();
                    var call = client.updateSortsAsync(request, controller.Metadata);
                    var response = call.GetAwaiter().GetResult();
                    if (call.ResponseHeadersAsync != null)
                        controller.Log_XRequestId("Send Sorts", call.ResponseHeadersAsync.Result);

                    // The need-sync flags are cleared and the cursor moves to MaxVersion only
                    // after the call succeeds. On an exception both stay as they were, so the next
                    // sync uploads again.
                    IdeaPillDB.Ins.ResetPositionNeedSync();
                    controller.SyncVersion.SortVersion = response.MaxVersion;
                }
                catch (Exception ex)
                {
                    Log.Message("上传Sorts出错 - " + ex.ToString());
                }
            }
        }

        private long GetSortVersion()
        {
            // A null version means nothing has been synced yet, and 0 asks the server for sorts
            // from the beginning.
            return controller.SyncVersion.SortVersion ?? 0;
        }
    }
}
