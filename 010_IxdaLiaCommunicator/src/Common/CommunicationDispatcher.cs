/*
 * Runs one background loop that polls every connected remote client about every 50 ms and calls
 * its send routine. A client that is inactive, returns a negative send result, or throws is
 * dropped from the manager and then given its error code to handle. The loop stops only when the
 * manager has no connected clients, then calls StartWork on the manager's shared instance.
 * StartRun launches the loop and will not start a second task while one is still running.
 */
using IxdaLia.Communicator.Common;
using IxdaLia.Communicator.SSPRequestOperations;
using IxdaLia.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace IxdaLia.Communicator.Common
{
    /// <summary>
    /// 散发不同线程co message队列
    /// </summary>
    public sealed class CommunicationDispatcher
    {
        /// <summary>
        /// Static, so every dispatcher shares this one flag; the loop clears it when no clients
        /// remain.
        /// </summary>
        private static bool _active = true;
        private Task _sendTask;
        private SFRemoteClientManager _rcMgr;

        public CommunicationDispatcher(SFRemoteClientManager rcMgr)
        {
            _rcMgr = rcMgr;
        }
        void sendTaskLoop()
        {
            // Failed clients are gathered here and removed only after each client in this pass has
            // had its send attempt.
            List<SFRemoteClient> danglingRC = new List<SFRemoteClient>();
            while (_active)
            {
                // Works on a copied list, so removing clients from the manager later in the pass
                // does not disturb this iteration.
                List<SFRemoteClient> clients = _rcMgr.CurConnectedClients.Values.ToList<SFRemoteClient>();
                danglingRC.Clear();
                // An empty client set ends the loop for good until StartRun is called again.
                if (clients.Count == 0)
                {
                    _active = false;
                    break;
                }
                foreach (SFRemoteClient rc in clients)
                {
                    try
                    {
                        // Short-circuit: an inactive client is marked without any send attempt.
                        if (!rc.IsActiveClient || rc.ExecuteSend() < 0)
                        {
                            Log.Message("IsActiveClient: "+rc.IsActiveClient.ToString() +", rc.ExecuteSend = -1");
                            danglingRC.Add(rc);
                        }
                    }
                    catch (System.IO.IOException eIO)
                    {
                        // An IOException whose message contains this text is only logged and the
                        // client stays connected; any other IOException drops it.
                        if (eIO.Message.Contains("下一步操作'的结果"))
                        {
                            Log.Message("SFClientContext->sendTaskLoop error " + eIO.ToString());
                        }
                        else
                        {
                            Log.Message("SFClientContext->sendTaskLoop error " + eIO.ToString());
                            danglingRC.Add(rc);
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Message("SFClientContext->sendTaskLoop error " + e.ToString());
                        danglingRC.Add(rc);
                    }
                }
                // The client is removed by DeviceUUID before HandleError runs with its own
                // ClientErrorCode.
                foreach (SFRemoteClient client in danglingRC)
                {
                    _rcMgr.RemoveConnectedClientByUUID(client.DeviceUUID);
                    client.HandleError(client.ClientErrorCode);
                }
                Thread.Sleep(50);
            }
            SFRemoteClientManager.Ins.StartWork();
        }
        public void StartRun()
        {
            _active = true;
            // Calling this while the loop runs only sets the flag; a new task is created only when
            // none exists or the last one has finished.
            if (this._sendTask == null || this._sendTask.IsCompleted)
            {
                this._sendTask = new Task(sendTaskLoop);
                this._sendTask.Start();
            }
        }
    }
}
