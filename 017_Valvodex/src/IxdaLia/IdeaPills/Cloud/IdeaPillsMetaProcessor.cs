/*
 * Hands out batches of pill sync ids, first from a process-wide cache and otherwise from the
 * server's nextIds gRPC call. The cache list and its lock are static, so every instance shares
 * them, and ids taken from the cache are removed from it so none is handed out twice. When the
 * server returns at least the requested count, the whole reply is appended to the cache and the
 * batch is then drawn from it, leaving any surplus for later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxdaLia.DataContract.CommonUtils;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.IdeaPills.DB;
using Grpc.Core;
using Valvodex.Cloud.Ideapills;
using Google.Protobuf.WellKnownTypes;
using IxdaLia.Infrastructure.EncryptUtils;
using IxdaLia.Infrastructure;

namespace IxdaLia.IdeaPills.Cloud
{
    class IdeaPillsMetaProcessor
    {
        /// <summary>
        /// Ids fetched from the server but not yet handed out, kept in server order and read or
        /// changed only under m_lockerPillsIdCache.
        /// </summary>
        private static List<long> m_pillsIdCache = new List<long>();
        private static object m_lockerPillsIdCache = new object();
        private IdeaPillSyncController m_controller;

        /// <summary>
        /// 从服务端请求id后都会向SyncController报告
        /// </summary>
        /// <param name="c"></param>
        public IdeaPillsMetaProcessor(IdeaPillSyncController c)
        {
            this.m_controller = c;
        }

        /// <summary>
        /// Returns exactly c ids or null; a count outside 1 to 50 is refused before the cache or
        /// the network is touched, and the gRPC call is waited on synchronously.
        /// </summary>
        public List<long> nextIds(int c)
        {
            if (c > 50 || c <= 0)
            {
                return null;
            }

            //先从pills id cache里面取
            List<long> ret = nextIdFromCache(c);
            if (ret != null) { return ret; }

            Valvodex.Cloud.Ideapills.IdeaPills.IdeaPillsClient grpc_client = new Valvodex.Cloud.Ideapills.IdeaPills.IdeaPillsClient(m_controller.SyncChannel);
            AsyncUnaryCall<IdResponse> res = grpc_client.nextIdsAsync(new IdRequest() { Count = c }, m_controller.Metadata);
            IdResponse rep = res.GetAwaiter().GetResult();
            if (res.ResponseHeadersAsync != null)
            {
                m_controller.Log_XRequestId(CRes.SC_0696, res.ResponseHeadersAsync.Result);
            }

            // A short reply yields null and its ids are not cached: asking for 5 and getting 3
            // returns null. Asking for 5 and getting 8 caches all 8, returns the first 5 and keeps
            // 3 for the next caller.
            if (rep.Id.Count >= c)
            {
                ret = rep.Id.ToList();
                addPillsIdCache(ret);
                return nextIdFromCache(c);
            }

            return null;
        }

        private List<long> nextIdFromCache(int count)
        {
            lock (m_lockerPillsIdCache)
            {
                // Take and RemoveRange run under one lock, so two callers here never receive the
                // same ids; if fewer than count are cached, nothing is removed.
                if (count <= m_pillsIdCache.Count())
                {
                    List<long> ret = m_pillsIdCache.Take(count).ToList();
                    m_pillsIdCache.RemoveRange(0, count);
                    return ret;
                }
            }

            return null;
        }

        public static void addPillsIdCache(List<long> idList)
        {
            if (idList == null) { return; }

            lock (m_lockerPillsIdCache)
            {
                m_pillsIdCache.AddRange(idList);
            }
        }
    }
}
