/*
 * Keeps active request operations by session id in a concurrent dictionary, which the receive path
 * reads to route incoming data. Duplicate ids are refused, and removing a missing id changes
 * nothing and returns null.
 */
using IxdaLia.Communicator.SSPRequestOperations;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace IxdaLia.Communicator.Common
{
    public sealed class SFSessionManager
    {
        private ConcurrentDictionary<int, SSPRequestOperationBase> _opeSessions =
          new ConcurrentDictionary<int, SSPRequestOperationBase>();
        public ConcurrentDictionary<int, SSPRequestOperationBase> OpeSessions { get => _opeSessions; }



        public bool Add(SSPRequestOperationBase op)
        {
            if (_opeSessions.ContainsKey(op.SessionId))
                return false;
            return _opeSessions.TryAdd(op.SessionId,op); 
        }

        public SSPRequestOperationBase Remove(int sessionid)
        {
            SSPRequestOperationBase op = null;
            if (_opeSessions.ContainsKey(sessionid))
            {
                _opeSessions.TryRemove(sessionid, out op);
            }
            return op;
        }

        public void EndAllExecutingOperations()
        {
            // Iterates a snapshot, so changes to the dictionary while Done runs do not disturb the
            // loop; a throwing Done is ignored so the others still end.
            foreach(var op in _opeSessions.Values.ToList())
            {
                try
                {
                    op.Done();
                }
                catch { }
            }
        }
    }
}
