/*
 * A process-wide singleton that lets callers share idea pills through IdeaPillsShareModel. Most
 * public methods pass invite, remark, switch and share requests straight to the model.
 * HandleServerPush turns server notify events into model notifications, a UI refresh or a full
 * sync. The model's GetSharedPillsCallback and NoSharedFriend events are queued as typed pairs and
 * signalled through a ManualResetEvent. A background task started by AttachGrpcChannel drains that
 * queue into the IIdeaPillServiceCallback, so SetCallback should be called before results arrive.
 */
using System;
using System.Threading.Tasks;
using Google.Protobuf.Collections;
using Grpc.Core;
using IxdaLia.DataContract;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.DataContract.IdeaPillsShared;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure;
using IxdaLia.InterfaceContract;
using Valvodex.Cloud.Ideapills;
using System.Collections.Concurrent;
using System.Threading;
using IxdaLia.Infrastructure.ConfigSettings;
using System.Collections.Generic;
using IxdaLia.IdeaPills.DB;

namespace IxdaLia.IdeaPills.Cloud
{
    public class IdeaPillShareController
    {
        /// <summary>
        /// Created eagerly, so the constructor's event subscriptions happen once, the first time
        /// the class is touched.
        /// </summary>
        private static IdeaPillShareController _instance = new IdeaPillShareController();

        /// <summary>
        /// Every use goes through ?., so results that arrive before SetCallback is called are
        /// dropped without error.
        /// </summary>
        private IIdeaPillServiceCallback _callback;
        /// <summary>
        /// 是否来自共享便签
        /// </summary>
        public bool IsFromSharedIdeaPills = false;

        private ConcurrentQueue<NotifyEvent> _queueNotifyEvent = new ConcurrentQueue<NotifyEvent>();
        /// <summary>
        /// Holds the modify values (the "epi" push field) already passed on, so each value is
        /// forwarded at most once. Nothing here removes entries, so a value stays blocked for the
        /// life of the process.
        /// </summary>
        private List<string> _eidList = new List<string>();

        /// <summary>
        /// A manual-reset event: the model event handlers call Set, and the worker task calls Reset
        /// after each item it takes from the queue.
        /// </summary>
        private ManualResetEvent _waitEvent = new ManualResetEvent(false);
        /// <summary>
        /// Pairs a result type with its payload, in the order the model events fire; the worker
        /// loop is the only consumer.
        /// </summary>
        private ConcurrentQueue<KeyValuePair<IdeaPillCallBackType, object>> _queueLogonInfo = new ConcurrentQueue<KeyValuePair<IdeaPillCallBackType, object>>();
        public static IdeaPillShareController Ins
        {
            get { return _instance; }
        }

        private IdeaPillShareController()
        {
            _eidList = new List<string>();
            IdeaPillsShareModel.Ins.GetSharedPillsCallback += Ins_GetSharedPillsCallback;
            IdeaPillsShareModel.Ins.NoSharedFriend += Ins_NoSharedFriend;

        }

        public void SetCallback(IIdeaPillServiceCallback callback)
        {
            this._callback = callback;
        }

        /// <summary>
        /// 初始被调用，由带有登录信息的grpcChannel开启服务
        /// </summary>
        /// <param name="grpcChannel"></param>
        /// <param name="metaData"></param>
        /// <param name="owerUid"></param>
        public void AttachGrpcChannel(Channel grpcChannel, Metadata metaData, string owerUid)
        {
           // The worker task is started only when the model reports that the channel was attached.
           // Each successful attach starts one more task.
           if (IdeaPillsShareModel.Ins.AttachGrpcChannel(grpcChannel, metaData, owerUid))
            { 
                ThreadStartShareService();
            }
        }

        /// <summary>
        /// 停止共享服务
        /// </summary>
        public void Stop()
        {
            IdeaPillsShareModel.Ins.Stop();
        }

        /// <summary>
        /// 发起邀请好友
        /// </summary>
        /// <param name="userAlias"></param>
        public void StartInvite(string userAlias)
        {
            IdeaPillsShareModel.Ins.StartInvite(userAlias);
        }
        public void AfreshInvite(long inviteeId)
        {
            IdeaPillsShareModel.Ins.AfreshInvite(inviteeId);
        }

        public void ListInvites()
        {
            IdeaPillsShareModel.Ins.ListInvitePrivate();
        }

        /// <summary>
        /// 拒绝邀请
        /// </summary>
        /// <param name="id"></param>
        /// <param name="shareInviteId"></param>
        public void RejectInvition(long id, long shareInviteId)
        {
            // Rejecting and accepting both go through the model's HandleInvite and differ only in
            // the InviteStatus passed.
            IdeaPillsShareModel.Ins.HandleInvite(id, InviteStatus.InviteDecline, shareInviteId);
        }

        /// <summary>
        /// 断开灵感便签共享
        /// </summary>
        /// <param name="inviterId"></param>
        /// <param name="inviteeId"></param>
        /// <param name="shareInviteId"></param>
        public void CancelShareRelationShip(long inviterId, long inviteeId, long shareInviteId)
        {
            IdeaPillsShareModel.Ins.CancelShareGlobal(inviterId,inviteeId,shareInviteId);
        }

        /// <summary>
        /// 接受邀请
        /// </summary>
        /// <param name="id"></param>
        /// <param name="shareInviteId"></param>
        public void AcceptInvition(long id, long shareInviteId)
        {
            IdeaPillsShareModel.Ins.HandleInvite(id, InviteStatus.InviteAccept, shareInviteId);
        }

        public void SetFriendRemark(long inviteeId, string inviteeRemark,long inviterId,string inviterRemark)
        {
            IdeaPillsShareModel.Ins.SetRemark(inviteeId, inviteeRemark, inviterId, inviterRemark);
        }

        public void HandleInvite(long inviterId, InviteStatus inviteStatus, long shareInviteId)
        {
            IdeaPillsShareModel.Ins.HandleInvite(inviterId, inviteStatus, shareInviteId);
        }

        public void GetInviteSwitch()
        {
            IdeaPillsShareModel.Ins.GetInviteSwitch();
        }

        public void SetInviteSwitch(bool switchValue)
        {
            IdeaPillsShareModel.Ins.SetInviteSwitch(switchValue);
        }

       

        public void ShareIdeaPillToOne(long pillSyncId)
        {
            // With no default relationship, the caller's callback is invoked at once on this
            // thread, through SetAndWait with a null list. It does not go through the
            // NoSharedFriend callback.
            var defaultShareRelationShip = IdeaPillsShareModel.Ins.GetDefaultShareRelationShip();
            if (defaultShareRelationShip != null)
            {
                IdeaPillsShareModel.Ins.AddParticipants(defaultShareRelationShip.Id, pillSyncId);

             }
            else
            {
                SetAndWait(IdeaPillCallBackType.SharedNoSharedFriend, null);
                
            }
        }



        #region private

      

        /// <summary>
        /// The type argument is ignored: this always forwards the list to
        /// SharedIdeaPillGetSharedPillsCallback. It runs on the worker task for queued results and
        /// on the caller's thread from ShareIdeaPillToOne.
        /// </summary>
        private void SetAndWait(IdeaPillCallBackType type, List<IdeaPillEntity> pill)
        {
           _callback?.SharedIdeaPillGetSharedPillsCallback(pill);

        
       
        }
        private void NoSharedFriend()
        {
            _callback?.SharedIdeaPillNoSharedFriendCallback();

        }

        /// <summary>
        /// 来自推送的处理
        /// </summary>
        /// <param name="note"></param>
        public void HandleServerPush(NotifyEvent note)
        {
            // Each field is read with the map indexer, so a push that lacks "epi", "uid", "sTy" or
            // "eid" throws before any dispatch.
            string modifyId = note.Fields["epi"];
            string pushlUid = note.Fields["uid"];
            // Pushes caused by this user's own uid are ignored, so a client does not react to its
            // own changes.
            if (IdeaPillsShareModel.Ins.SefUid.Equals(pushlUid))
                return;
            int shareType = 0;
            // If "sTy" does not parse, shareType stays 0. That value passes the range check and is
            // dispatched as enum value 0.
            int.TryParse(note.Fields["sTy"], out shareType);
            string eid = note.Fields["eid"];
            Log.Message(String.Format("收到push！！eid=={0} action=={1}", eid, ((SharedIdeaPillShareActionEnum)shareType).ToString()));

            // Only values 0 to 6 are acted on. For example, "sTy" = "9" is logged above and then
            // ignored.
            if (shareType >= 0 && shareType < 7)//允许推送的合法类型0-6
            {
                switch ((SharedIdeaPillShareActionEnum)shareType)
                {
                    case SharedIdeaPillShareActionEnum.SHARE_ACTION_START_SHARE:
                        NotifyPushSharedMessage(SharedIdeaPillShareActionEnum.SHARE_ACTION_START_SHARE, eid, modifyId);
                        AfterPushNotifyUiRefresh();
                        break;
                    case SharedIdeaPillShareActionEnum.SHARE_ACTION_EDIT_SHARED_PILL:
                        // An edit push with flag "0" is reported as UPDATE_SHARE; any other flag
                        // value is reported as EDIT_SHARED_PILL.
                        if (note.Fields["flag"] == "0")
                        {
                            NotifyPushSharedMessage(SharedIdeaPillShareActionEnum.SHARE_ACTION_UPDATE_SHARE, eid, modifyId);
                        }
                        else
                        {
                            NotifyPushSharedMessage(SharedIdeaPillShareActionEnum.SHARE_ACTION_EDIT_SHARED_PILL, eid, modifyId);
                        }
                        AfterPushNotifyUiRefresh();
                        break;
                    case SharedIdeaPillShareActionEnum.SHARE_ACTION_CANCEL_SHARE:
                        // Cancel-share, handle-invite and start-invite pushes send no
                        // notification; they only mark the origin and run a full sync.
                        AfterPushEvent();
                        break;
                    case SharedIdeaPillShareActionEnum.SHARE_ACTION_HANDLE_INVITE:
                        AfterPushEvent();
                        break;
                    case SharedIdeaPillShareActionEnum.SHARE_ACTION_START_INVITE:
                        AfterPushEvent();
                        break;
                    case SharedIdeaPillShareActionEnum.SHARE_ACTION_CANCEL_INVITE:
                        // The phone notification is sent only when the model has a non-empty
                        // display remark. The refresh and the model's cancel handling run either
                        // way.
                        if (!String.IsNullOrEmpty(IdeaPillsShareModel.Ins.GetDisplayRemark()))//若不为空，再通知给手机端
                        {
                            NotifyPushSharedMessage(SharedIdeaPillShareActionEnum.SHARE_ACTION_CANCEL_INVITE, eid, modifyId);
                        }
                        AfterPushNotifyUiRefresh();
                        IdeaPillsShareModel.Ins.PushIdeaPillsSharedCancel();
                        break;
                    default:
                        break;
                }
            }

        }
        /// <summary>
        /// 为解决手机端接到两次PUSH通知问题
        /// </summary>
        /// <param name="eid"></param>
        /// <returns>true：的确收到了不同的PUSH，可以根据push类型及修改时间，通知到手机端了</returns>
        public bool IsDifferentPushInfo(string eid)
        {
            // The first call with a value returns true and records it; for example, a second call
            // with "123" returns false. A null or empty value also returns false, so nothing is
            // forwarded for it.
            if (!string.IsNullOrEmpty(eid))
            {
                if (!_eidList.Contains(eid))
                {
                    _eidList.Add(eid);
                    return true;
                }
                else
                    return false;
            }
            return false;
        }

        private void NotifyPushSharedMessage(SharedIdeaPillShareActionEnum pushCategory, string id, string modifyDate)
        {
            // Deduplication is keyed on modifyDate, the push's "epi" value, not on the id, so two
            // pushes with the same modify value but different ids send only one notification.
            if (IsDifferentPushInfo(modifyDate))
                IdeaPillsShareModel.Ins.NotifyPushSharedMessage(pushCategory, id);
        }


        /// <summary>
        /// 接到推送后要在本地刷新便签紧接着通知到手机端
        /// </summary>
        private void AfterPushNotifyUiRefresh()
        {
            // The invite list is reloaded first. Pills are re-shared only when the resulting
            // invite status is INVITE_ACCEPT.
            IdeaPillsShareModel.Ins.ListInvitePrivate();
            if (IdeaPillsShareModel.Ins.GetInviteStatus() == SharedIdeaPillInviteStatusEnum.INVITE_ACCEPT)
                IdeaPillsShareModel.Ins.ShareIdeaPills();
        }
        private void AfterPushEvent()
        {
            // The flag is set before the sync starts, so code that runs during the sync can see
            // that it came from a shared-pill push.
            IsFromSharedIdeaPills = true;
            IdeaPillSyncController.Ins.Sync(false, SyncOptions.SyncAll);
        }
        #endregion

        #region 回调到接口


        private void Ins_GetSharedPillsCallback(object result)
        {
            // The handlers run on whatever thread the model raises events on. The item is enqueued
            // before Set, so a worker woken by Set finds it in the queue.
            _queueLogonInfo.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.SharedIdeaPillsGot, result));
            _waitEvent.Set();
        }
        private void Ins_NoSharedFriend(object result)
        {
            _queueLogonInfo.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.SharedNoSharedFriend, result));
            _waitEvent.Set();

        }
        #endregion

        #region 灵感便签共享线程
        private void ThreadStartShareService()
        {
            Task.Run(() =>
            {
                // The config check runs once per outer pass. Because WaitOne can block
                // indefinitely, turning the setting off ends the loop only after the next wake-up.
                while (SFConfigAccessor.IdeaPillSync())
                {
                    try
                    {
                        _waitEvent.WaitOne();
                        while (_queueLogonInfo.Count > 0)
                        {
                            // The Count guard means the dequeue normally succeeds, because this
                            // loop is the only reader of the queue.
                            _queueLogonInfo.TryDequeue(out var callBack);
                            switch (callBack.Key)
                            {
                                case IdeaPillCallBackType.SharedNoSharedFriend:
                                    NoSharedFriend();
                                    break;
                                case IdeaPillCallBackType.SharedIdeaPillsGot:
                                    // The payload is cast with as, so a value that is not a
                                    // List<IdeaPillEntity> reaches the callback as null.
                                    SetAndWait(callBack.Key, callBack.Value as List<IdeaPillEntity>);
                                    break;
                                default:
                                    break;
                            }
                            // Reset follows each item, so when the queue is empty, the next
                            // WaitOne blocks until a handler calls Set again.
                            _waitEvent.Reset();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is only logged; the loop keeps running while the config
                        // setting allows it.
                        IxdaLia.Infrastructure.Log.Message("IdeaPillShareController.ThreadStartShareService Exception:" + ex.ToString());
                    }
                    finally
                    {
                        // Sleeps 500 ms after every pass, even after an exception, so batches are
                        // handled at least half a second apart.
                        System.Threading.Thread.Sleep(500);
                    }
                }
            });
        }

        #endregion
    }


}
