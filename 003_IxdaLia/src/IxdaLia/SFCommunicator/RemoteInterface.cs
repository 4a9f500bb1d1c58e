/*
 * A process-wide singleton that forwards phone-connection and remote-client requests to the
 * ISFClientServiceInterface taken from SFClientService.Ins. InitClientService must run first: it
 * stores that client and registers Receiver.Ins as its callback. Before that, calls on the null
 * client throw NullReferenceException, which most wrappers catch and log. Each wrapper with a try
 * block logs any exception and returns a fallback (null for lookups, false for the trust check),
 * so callers see failures only through those values and the log.
 */
using System;
using System.Collections.Generic;
using IxdaLia.Communicator.Services;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure;
using IxdaLia.InterfaceContract.WcfInterfaceContract;

namespace IxdaLia.SFCommunicator
{
    public class RemoteInterface
    {
        /// <summary>
        /// Created eagerly when the class is first used; the private constructor makes Ins the only
        /// way to reach it.
        /// </summary>
        private static RemoteInterface sinstance = new RemoteInterface();
        /// <summary>
        /// Stays null until InitClientService assigns it.
        /// </summary>
        private ISFClientServiceInterface client = null;
        
        public void InitClientService()
        {
            client = SFClientService.Ins;
            // The cast throws InvalidCastException if Receiver.Ins does not implement
            // ISFClientServiceCallback, and nothing here catches it.
            client.SetCallBack((ISFClientServiceCallback)Receiver.Ins);
        }

        public void CloseAllPhoneConnections()
        {
            // There is no try or null check here, so service exceptions, or a
            // NullReferenceException before initialization, reach the caller.
            client.CloseAllPhoneConnections();
        }

        public static RemoteInterface Ins
        {
            get { return sinstance; }
        }

        private RemoteInterface()
        {

        }
       

        public void AddWifiRmoteClientTag(ConnectionTypeEnum connType, string clientTag)
        {
            try
            {
                client.AddWifiRmoteClientTag(connType, clientTag);
            }
            catch (Exception ex)
            {
                IxdaLia.Infrastructure.Log.Message("AddWifiRmoteClientTag exception: " + ex.ToString());
            }
        }

        public void AddtoClearClientTag(ConnectionTypeEnum connType, string clientTag)
        {
            try
            {
                client.AddtoClearClientTag(connType, clientTag);
            }
            catch (Exception ex)
            {
                IxdaLia.Infrastructure.Log.Message("AddtoClearClientTag exception: " + ex.ToString());
            }
        }

        public Dictionary<string, SFRemoteClientBaseInfo> GetReadyWifiRemoteClients()
        {
            try
            {
                return client.GetReadyWifiRemoteClients();
            }
            catch (Exception ex)
            {
                IxdaLia.Infrastructure.Log.Message("GetReadyWifiRemoteClients exception: " + ex.ToString());
            }
            // Reached only after a caught exception, so a null result can mean either a failed
            // call or a null returned by the service.
            return null;
        }

        public SFRemoteClientBaseInfo GetReadyRemoteClientByUUID(string uuid)
        {
            try
            {
                return client.GetReadyRemoteClientByUUID(uuid);
            }
            catch (Exception ex)
            {
                IxdaLia.Infrastructure.Log.Message("GetReadyRemoteClientByUUID exception: " + ex.ToString());
            }
            return null;
        }
        public event NotifyHandler RemoteClientNull;
        public void FinalConnect(ConnectionTypeEnum connType, string deviceUUID)
        {
            try
            {
                client.FinalConnect(connType,deviceUUID);
            }
            catch (Exception ex)
            {
                IxdaLia.Infrastructure.Log.Message("FinalConnect exception: " + ex.ToString());
            }
        }

        public bool IsPhoneTrusted(string uuid)
        {
            try
            {
                return client.IsPhoneTrusted(uuid);
            }
            catch (Exception ex)
            {
                IxdaLia.Infrastructure.Log.Message("IsPhoneTrusted exception: " + ex.ToString());
            }
            // A failed call reads the same as an untrusted phone.
            return false;
        }

        public void CancelConnect(string deviceUUID)
        {
            try
            {
                // Checking for null makes a call before InitClientService a silent no-op rather
                // than a logged exception.
                if (client != null)
                {
                    client.ClosePhoneConnection(deviceUUID);
                }
            }
            catch (Exception ex)
            {
                IxdaLia.Infrastructure.Log.Message("CancelConnect exception: " + ex.ToString());
            }
        }

        public SFRemoteClientBaseInfo GetRemoteDefaultClient()
        {
            try
            {
                // Same null guard as CancelConnect: before initialization this returns null
                // without logging anything.
                if (client != null)
                    return client.GetRemoteClientBaseInfoDefault();
                else
                    return null;
            }
            catch (Exception ex)
            {
                IxdaLia.Infrastructure.Log.Message("GetRemoteDefaultClient exception: " + ex.ToString());
            }
            return null;
        }
    }
}
