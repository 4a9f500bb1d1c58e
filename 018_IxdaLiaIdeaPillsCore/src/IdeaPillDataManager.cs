/*
 * Keeps the local idea-pill store and the user interface in step. UI-facing methods write changes
 * through IdeaPillDB, request a sync from IdeaPillSyncController and raise events, while cloud and
 * share callbacks map entities to IdeaPillShowModel objects and queue them. The static constructor
 * builds the single instance, and its constructor registers that instance with the sync and share
 * controllers, subscribes to share-model and push-hub events and starts a background loop. The
 * loop waits on a ManualResetEvent, drains a ConcurrentQueue of callback-type and payload pairs in
 * arrival order and raises the matching Notify event on a pool thread. Init must follow
 * construction; it prepares the data folder, migrates an older database, loads token and uid and
 * starts the sync service.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Collections;
using System.ComponentModel;

using IxdaLia.InterfaceContract;
using IxdaLia.DataContract.CommonUtils;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.DataContract.IdeaPillsShared;
using IxdaLia.IdeaPills.DB;
using IxdaLia.IdeaPills.Core.Interface;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.ConfigSettings;
using IxdaLia.Infrastructure.TimerController;
using IxdaLia.IdeaPills.Cloud;
using IxdaLia.Infrastructure.PushHub;

using IxdaLia.DataContract.WcfIxdaLiaDataContract;

namespace IxdaLia.IdeaPills.Core
{
    /// <summary>
    /// 灵感数据管理
    /// 实现接口IIdeaPillServiceCallback，供云端通讯
    /// 灵感操作相关
    /// </summary>
    public class IdeaPillDataManager : IIdeaPillServiceCallback, IdeaPillDataManagerInterface
    {
        #region ===================Private Members Define===================
        /// <summary>
        /// Created by the static constructor, so the first touch of any static member builds the
        /// instance, which also registers the callbacks and starts the queue loop.
        /// </summary>
        private static IdeaPillDataManager s_ins;

        //声明云端包含数据变更事件
        public event EventHandler<IdeaPillShowModel> NotifyIdeaPillAdded;
        //声明云端删除数据变更事件
        public event EventHandler<List<IdeaPillShowModel>> NotifyIdeaPillRemoved;
        //声明云端更新数据变更事件
        public event EventHandler<IdeaPillShowModel> NotifyIdeaPillUpdated;

        /// <summary>
        /// These batch events are raised from the background queue loop when cloud or share
        /// callbacks report changes. NotifyIdeaPillAdded, NotifyIdeaPillUpdated and
        /// NotifyIdeaPillRemoved are instead raised synchronously on the caller's thread by local
        /// edit methods such as AddIdeaPill, UpdateIdeaPill and RemoveIdeaPills.
        /// </summary>
        public event EventHandler<List<IdeaPillShowModel>> NotifyIdeaPillsAdded;
        public event EventHandler<List<IdeaPillShowModel>> NotifyIdeaPillsRemoved;
        public event EventHandler<List<IdeaPillShowModel>> NotifyIdeaPillsUpdated;
        /// <summary>
        /// Carries the dictionary passed to OnIdeaPillPositionChanged by reference, unchanged; its
        /// keys and values are whatever the sync controller supplies.
        /// </summary>
        public event EventHandler<Dictionary<int, int>> NotifyIdeaPillsPositionChanged;

        /// <summary>
        /// Raised from the queue loop. A removal's AccessoryInfo carries only Id and PillId, while
        /// an addition also carries file names, type and path.
        /// </summary>
        public event EventHandler<AccessoryInfo> NotifyAttachmentAdded;
        public event EventHandler<AccessoryInfo> NotifyAttachmentRemoved;
        /// <summary>
        /// Progress items are built in OnAttachmentDownloadProgress and carry the percentage
        /// exactly as reported, with no clamping.
        /// </summary>
        public event EventHandler<AttachmentTransferProgressArgs> NotifyDownloadAttachmentProgress;

        /// <summary>
        /// Raised from the queue loop with null as the EventArgs once OnCloudSyncDataChanged has
        /// queued its item.
        /// </summary>
        public event EventHandler NotifyCloudSyncDataChanged;
        /// <summary>
        /// The payload is mapped with container PillContainerAll on the thread that calls
        /// OnIdeaPillRemind, before it is queued.
        /// </summary>
        public event EventHandler<IdeaPillShowModel> NotifyIdeaPillRemind;
		
		//通知主界面新消息数量信息
        public event EventHandler<List<IdeaPillNavMenuShowModel>> NotifyPillCountInfo;
        /// <summary>
        /// Raised synchronously inside QueryPillCountInfo with the unfiltered total, so it fires on
        /// whatever thread runs that query, including the pool thread used by UpdatePillCountInfo.
        /// </summary>
        public event EventHandler<int> NotifyAllPillCount;
        /// <summary>
        /// Raised from the queue loop with null as the EventArgs after OnSyncFinished queues its
        /// item.
        /// </summary>
        public event EventHandler NotifySyncFinished;
        /// <summary>
        /// Each of these bool? events is raised from the queue loop when an item with the matching
        /// callback type is dequeued. The payload is cast with as, so anything that is not a bool?
        /// arrives as null.
        /// </summary>
        public event EventHandler<bool?> NotifyValvodexLoginChanged;
        public event EventHandler<bool?> NotifyValvodexIdeaPillSyncChanged;
        public event EventHandler<bool?> NotifyIdeaPillIsEnterKeyNewLineChanged;
        public event EventHandler<bool?> NotifyOnIdeaPillRecordPatternChanged;
        /// <summary>
        /// Raised directly by the invite and cancel-share handlers on the thread that raised the
        /// share or push event, not through the queue, and always with true.
        /// </summary>
        public event EventHandler<bool?> NotifyRelationShipChanged;

        /// <summary>
        /// Filled by the callback methods in the lower regions, which may run on any thread.
        /// ThreadExecute is the only reader, so items are handled one at a time in enqueue order.
        /// </summary>
        ConcurrentQueue<KeyValuePair<IdeaPillCallBackType, object>> m_queueData;
        /// <summary>
        /// Every enqueue sets this event to wake the loop. The loop resets it only after seeing the
        /// queue empty, and because it starts unsignalled the loop blocks until the first item
        /// arrives.
        /// </summary>
        ManualResetEvent m_eventCallback = new ManualResetEvent(false);//控制异步线程处理
        #endregion

        #region ===================Public Members Define===================
        /// <summary>
        /// Returns the instance built by the static constructor, so it is not null once the type
        /// has been initialised.
        /// </summary>
        public static IdeaPillDataManager Ins
        {
            get { return s_ins; }
        }
        #endregion

        #region ===================Static Constructor===================
        /// <summary>
        /// Runs before first use of the type. Because the instance constructor hooks into
        /// IdeaPillSyncController, IdeaPillShareController and the share model, those singletons
        /// are touched at this point too.
        /// </summary>
        static IdeaPillDataManager()
        {
            s_ins = new IdeaPillDataManager();
        }
        #endregion

        #region ===================Instance Constructor===================
        /// <summary>
        /// 构造函数
        /// 创建线程监听云端变化，GUI同步
        /// 请务必放在Init()的前面完成
        /// </summary>
        private IdeaPillDataManager()
        {
            // The queue is created ahead of the registrations below, so any callback that arrives
            // through them has a queue to enqueue into.
            m_queueData = new ConcurrentQueue<KeyValuePair<IdeaPillCallBackType, object>>();
            // Makes this instance the target of the sync controller's callbacks, which is how
            // cloud changes reach the On... methods further down.
            IdeaPillSyncController.Ins.WCFCallback = this;
            IdeaPillShareController.Ins.SetCallback(this);

            // The share model reports changes through these delegates with an object payload, and
            // each handler casts the payload back with as.
            IdeaPillsShareModel.Ins.GetSharedPillsCallback += IdeaPillsShareModel_GetSharedPillsCallback;
            IdeaPillsShareModel.Ins.GetSharedPillsRemovedCallback += IdeaPillsShareModel_GetSharedPillsRemovedCallback;
            IdeaPillsShareModel.Ins.GetSharedPillsUpdatedCallback += IdeaPillsShareModel_GetSharedPillsUpdatedCallback;
            IdeaPillsShareModel.Ins.GetSharedAttachmentAddedCallback += IdeaPillsShareModel_GetSharedAttachmentAddedCallback;
            IdeaPillsShareModel.Ins.GetSharedAttachmentRemovedCallback += IdeaPillsShareModel_GetSharedAttachmentRemovedCallback;
            IdeaPillsShareModel.Ins.CancelShareGlobalCallback += IdeaPillsShareModel_Ins_CancelShareGlobalCallback;
            // Accepting an invite runs the same handler as cancelling a share. Both clear the
            // pills shared from others, set this user's shared pills to status 1, resync and raise
            // NotifyRelationShipChanged.
            IdeaPillsShareModel.Ins.AcceptInviteCallback += IdeaPillsShareModel_Ins_CancelShareGlobalCallback;
            IdeaPillsShareModel.Ins.StartInviteCallback += IdeaPillsShareModel_Ins_StartInviteCallback;
            IdeaPillsPushHub.Push_InviteCancel_Event += IdeaPillsPushHub_Push_InviteCancel_Event;
            IdeaPillsPushHub.Push_Invite_Event += IdeaPillsPushHub_Push_Invite_Event;
            // Starts the background queue loop last, after all callback hooks are in place.
            QueryPillCountChanged();
            
        }
        #endregion

        #region ===================Private Methods Define===================
        /// <summary>
        /// Starting an invite and receiving an invite push both only raise
        /// NotifyRelationShipChanged with true; no stored data changes.
        /// </summary>
        private void IdeaPillsShareModel_Ins_StartInviteCallback(object obj)
        {
            NotifyRelationShipChanged?.Invoke(this, true);
        }

        private void IdeaPillsPushHub_Push_Invite_Event(object obj)
        {
            NotifyRelationShipChanged?.Invoke(this, true);
        }

        /// <summary>
        /// Passes a fresh non-null object because the cancel handler returns early on null.
        /// </summary>
        private void IdeaPillsPushHub_Push_InviteCancel_Event(object obj)
        {
            IdeaPillsShareModel_Ins_CancelShareGlobalCallback(new object());
        }

        private void IdeaPillsShareModel_GetSharedAttachmentRemovedCallback(object obj)
        {
            OnAttachmentRemoved(obj as IdeaPillAttachment);
        }

        private void IdeaPillsShareModel_GetSharedAttachmentAddedCallback(object obj)
        {
            OnAttachmentAdded(obj as IdeaPillAttachment);
        }

        /// <summary>
        /// A null payload is ignored. Any other value, whatever its type, triggers the full reset
        /// below.
        /// </summary>
        private void IdeaPillsShareModel_Ins_CancelShareGlobalCallback(object obj)
        {
            if (obj == null)
                return;
            // The list is read before the delete so the removed entities can still be mapped and
            // reported. They are reported only when the delete call returns true.
            List<IdeaPillEntity> list = IdeaPillDB.Ins.GetShareFromOthersIdeaPills();
            if (IdeaPillDB.Ins.DeleteShareFromOthersIdeaPills(0))
            {
                OnIdeaPillRemoved(list);
            }

            // Pills shared by this user go through the same order: snapshot, database status
            // update, then shared_status 1 in memory as well. CollectionMapper maps status 1 to
            // ShareStatusNotShared, so the update event matches the stored rows.
            List<IdeaPillEntity> listShareFromMe = IdeaPillDB.Ins.GetShareFromMeIdeaPills();
            if (IdeaPillDB.Ins.UpdateSharedIdeaPillsStatus(1))
            {
                foreach (IdeaPillEntity item in listShareFromMe)
                {
                    item.shared_status = 1;
                }
                OnIdeaPillUpdated(listShareFromMe);
            }
            // The count refresh and the sync come after both database steps, so the counts already
            // reflect the deleted and downgraded pills.
            OnIdeaPillCountInfo();
            IdeaPillSyncController.Ins.Sync();

            NotifyRelationShipChanged?.Invoke(this, true);
        }

        /// <summary>
        /// A payload that is not a List&lt;IdeaPillEntity&gt; becomes null. OnIdeaPillAdded then
        /// throws inside its try blocks and queues nothing, but the count refresh below is still
        /// queued.
        /// </summary>
        private void IdeaPillsShareModel_GetSharedPillsCallback(object obj)
        {
            OnIdeaPillAdded(obj as List<IdeaPillEntity>);
            OnIdeaPillCountInfo();
        }

        private void IdeaPillsShareModel_GetSharedPillsUpdatedCallback(object obj)
        {
            OnIdeaPillUpdated(obj as List<IdeaPillEntity>);
            OnIdeaPillCountInfo();
        }

        private void IdeaPillsShareModel_GetSharedPillsRemovedCallback(object obj)
        {
            OnIdeaPillRemoved(obj as List<IdeaPillEntity>);
            OnIdeaPillCountInfo();
        }
        #endregion

        #region ===================Public Methods Define===================
        /// <summary>
        /// Counts as logged in only when SFNetworkAgent holds a non-empty uid; the token is not
        /// checked.
        /// </summary>
        public bool IsLoggedIn()
        {
            if (String.IsNullOrEmpty(IxdaLia.Framework.Network.SFNetworkAgent.Ins.Uid))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Requests a sync with the true flag. Unlike Init and the config handlers, it neither
        /// starts nor restarts the sync service.
        /// </summary>
        public void StartSync()
        {
            IdeaPillSyncController.Ins.Sync(true);
        }

        /// <summary>
        /// Intended to run once after the instance exists. Each call adds another subscription to
        /// the two config events below, so repeated calls would start or stop the service once per
        /// subscription.
        /// </summary>
        public void Init()
        {
            //确认文件目录存在
            String dirPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ValvodexFastnote";
            // A failure to create the folder is swallowed, and the later steps run whether or not
            // the folder exists.
            if (!Directory.Exists(dirPath))
            {
                try
                {
                    Directory.CreateDirectory(dirPath);
                }
                catch (Exception e)
                {
                }
            }
            //增加升级后的兼容性处理
            //判断是否有旧的数据库文件
            try
            {
                // Finding the older database file triggers the history migration. Exceptions from
                // the check or the migration are swallowed, so Init carries on either way.
                if (File.Exists(dirPath + @"\SFIdeaPill.db"))
                {
                    IxdaLia.Infrastructure.Log.Message("old version found!!!");
                    //迁移
                    IdeaPillDB.Ins.UpdateMigrationHistory();
                    IxdaLia.Infrastructure.Log.Message("finished History migrating!!!");
                }
            }
            catch (Exception e)
            {
            }
            
            //账号设置更改时，发送通知，然后通知更改状态
            IxdaLia.Infrastructure.ConfigSettings.SFConfigAccessor.NotifyIdeaPillSyncChanged += SFConfigAccessor_NotifyIdeaPillSyncChanged;
            // The subscriptions come before the token read and service start, so any setting
            // change after this point starts or stops the service.
            IxdaLia.Infrastructure.ConfigSettings.SFConfigAccessor.NotifyIdeaPillSyncStarted += SFConfigAccessor_NotifyIdeaPillSyncStarted;

            //获取token/uid
            ReadTokenSetting();

            // Starts with whatever uid and token ReadTokenSetting left in the agent, which may be
            // null.
            StartIdeaPillSyncService();
        }

        /// <summary>
        /// 读取token/uid
        /// </summary>
        private void ReadTokenSetting()
        {
            //在还没有启动账户同步服务的情况下，调用这个函数会返回null
            var dictResults = new IxdaLia.Infrastructure.ValvodexTokenHelper().ReadValvodexTokenSetting();
            // Null comes back when the account sync service has not started yet. In that case the
            // agent's earlier token and uid are left as they were.
            if(dictResults == null)
            {
                return;
            }
            string token;
            string uid;
            // A missing key leaves the out variable null, and that null is written to the agent,
            // clearing any earlier value.
            dictResults.TryGetValue("token", out token);
            dictResults.TryGetValue("uid", out uid);
            IxdaLia.Framework.Network.SFNetworkAgent.Ins.Token = token;
            IxdaLia.Framework.Network.SFNetworkAgent.Ins.Uid = uid;
        }

        /// <summary>
        /// 设置改变时把相应的服务停掉
        /// bool true： 启动同步服务
        /// bool false： 停止同步服务
        /// </summary>
        /// <param name="o"></param>
        private void SFConfigAccessor_NotifyIdeaPillSyncChanged(bool o)
        {
            // true calls Start again with the agent's current uid and token; false calls Stop.
            if (o)
            {
                StartIdeaPillSyncService();
            }
            else
            {
                StopIdeaPillSyncService();
            }
        }

        private void SFConfigAccessor_NotifyIdeaPillSyncStarted(object o, EventArgs p)
        {
            StartIdeaPillSyncService();
        }

        /// <summary>
        /// 开启同步服务
        /// </summary>
        public static void StartIdeaPillSyncService()
        {
            //获取平台类型
            string platformType = Utils.ReadSetting("PlateformType");
            // A missing PlateformType setting falls back to "desktop". The last argument to Start
            // is a fixed string.
            if (platformType == null)
            {
                platformType = "desktop";
            }
            //开启服务
            IdeaPillSyncController.Ins.Start(IxdaLia.Framework.Network.SFNetworkAgent.Ins.Uid,
                      IxdaLia.Framework.Network.SFNetworkAgent.Ins.Token, platformType, "fastnote");
        }

        /// <summary>
        /// 关闭同步服务
        /// </summary>
        public static void StopIdeaPillSyncService()
        {
            // Only whether the token is empty is passed on; the uid is not consulted.
            bool IsTokenEmptyReplaceLocalData = string.IsNullOrEmpty(IxdaLia.Framework.Network.SFNetworkAgent.Ins.Token);
            IdeaPillSyncController.Ins.Stop(IsTokenEmptyReplaceLocalData);
        }

        /// <summary>
        /// 查询分类灵感项的数量信息
        /// </summary>
        /// <returns></returns>
        public List<IdeaPillNavMenuShowModel> QueryPillCountInfo()
        {
            // Builds ten entries in fixed order: All, colours 1 to 5, Shared, Planned, Finished
            // and Removed. Each entry gets its own database count, so a call runs ten count
            // queries.
            List<IdeaPillNavMenuShowModel> listData = new List<IdeaPillNavMenuShowModel>();

            //Pill Container All
            IdeaPillNavMenuShowModel modelAll = new IdeaPillNavMenuShowModel();
            modelAll.ContainerType = PillContainer.PillContainerAll;
            modelAll.PillCount = IdeaPillDB.Ins.GetIdeaPillsCountAdvanced(new SearchConditions());
            listData.Add(modelAll);
            // Raised before the remaining nine counts are queried, on the thread running this
            // method.
            NotifyAllPillCount?.Invoke(this, modelAll.PillCount);

            //Pill Container Color
            for (int i = 1; i < 6; i++)
            {
                // The loop covers enum values 1 through 5, each cast straight to PillColor and
                // counted through the colour filter.
                IdeaPillNavMenuShowModel item = new IdeaPillNavMenuShowModel();
                item.ContainerType = PillContainer.PillContainerColor;
                item.ColorType = (PillColor)i;
                item.PillCount = IdeaPillDB.Ins.GetIdeaPillsCountAdvanced(new SearchConditions() { IdeaPillColor = (PillColor)i });
                listData.Add(item);
            }

            //Pill Container Shared
            IdeaPillNavMenuShowModel modelShared = new IdeaPillNavMenuShowModel();
            modelShared.ContainerType = PillContainer.PillContainerShared;
            // Shared pills are counted through the colour filter with PillColorShared, the same
            // test QueryIdeaPillsAdvanced uses to pick the Shared container.
            modelShared.PillCount = IdeaPillDB.Ins.GetIdeaPillsCountAdvanced(new SearchConditions() { IdeaPillColor = PillColor.PillColorShared });
            listData.Add(modelShared);

            //Pill Container Planed
            IdeaPillNavMenuShowModel modelPlaned = new IdeaPillNavMenuShowModel();
            modelPlaned.ContainerType = PillContainer.PillContainerPlanned;
            modelPlaned.PillCount = IdeaPillDB.Ins.GetIdeaPillsCountAdvanced(new SearchConditions() { IsPlanned = true });
            listData.Add(modelPlaned);

            //Pill Container Finished
            IdeaPillNavMenuShowModel modelFinished = new IdeaPillNavMenuShowModel();
            modelFinished.ContainerType = PillContainer.PillContainerFinished;
            modelFinished.PillCount = IdeaPillDB.Ins.GetIdeaPillsCountAdvanced(new SearchConditions() { IsDone = true });
            listData.Add(modelFinished);

            //Pill Container Removed
            IdeaPillNavMenuShowModel modelRemoved = new IdeaPillNavMenuShowModel();
            modelRemoved.ContainerType = PillContainer.PillContainerRemoved;
            modelRemoved.PillCount = IdeaPillDB.Ins.GetIdeaPillsCountAdvanced(new SearchConditions() { IsInRecycleBin = true });
            listData.Add(modelRemoved);

            return listData;
        }

        /// <summary>
        /// 查询分类灵感项的数量信息异步方法
        /// </summary>
        /// <returns></returns>
        public Task<List<IdeaPillNavMenuShowModel>> QueryPillCountInfoAsync()
        {
            // Runs the ten synchronous database counts on a pool thread, so NotifyAllPillCount
            // fires on that thread.
            return Task.Run(() => QueryPillCountInfo());
        }

        public List<IdeaPillShowModel> QueryIdeaPillsAdvanced(SearchConditions sc)
        {
            // Later checks override earlier ones, so precedence runs search text, recycle bin,
            // planned, done, then colour. For example, IsDone together with a non-empty SearchText
            // gives PillContainerSearchByText.
            PillContainer container = PillContainer.PillContainerAll;
            // Only colours strictly between PillColorAll and PillColorMax count as a colour
            // filter, and the shared colour gets its own container.
            if(sc.IdeaPillColor > PillColor.PillColorAll && sc.IdeaPillColor < PillColor.PillColorMax)
            {
                if(sc.IdeaPillColor == PillColor.PillColorShared)
                {
                    container = PillContainer.PillContainerShared;
                }
                else
                {
                    container = PillContainer.PillContainerColor;
                }
            }
            if (sc.IsDone)
            {
                container = PillContainer.PillContainerFinished;
            }
            if (sc.IsPlanned)
            {
                container = PillContainer.PillContainerPlanned;
            }
            if (sc.IsInRecycleBin)
            {
                container = PillContainer.PillContainerRemoved;
            }
            if (!String.IsNullOrEmpty(sc.SearchText))
            {
                container = PillContainer.PillContainerSearchByText;
            }
            List<IdeaPillEntity> listEntity = IdeaPillDB.Ins.QueryIdeaPillsAdvanced(sc);
            // The chosen container decides sorting and date grouping in the list mapper. A null
            // result from the database is returned as null.
            return CollectionMapper(listEntity, container);
        }

        /// <summary>
        /// 查询灵感项异步方法
        /// </summary>
        /// <param name="sc"></param>
        /// <returns></returns>
        public Task<List<IdeaPillShowModel>> QueryIdeaPillsAdvancedAsync(SearchConditions sc)
        {
            return Task.Run(() => QueryIdeaPillsAdvanced(sc));
        }

        public bool AddIdeaPill(IdeaPillShowModel model)
        {
            try
            {
                // CompareMapper also cuts the model's Text to 5000 characters and, for a done
                // model with no DoneTime, sets DoneTime to now, so the caller's model changes too.
                IdeaPillEntity entity = CompareMapper(model);
                int NewLocalId; 
                long position;
                //云端和本地是分开的，每个客户端都维护自己的自增主键
                if (model.Color == PillColor.PillColorShared)
                {
                    // A pill created in the shared colour is stored with a real colour taken from
                    // the default setting, or yellow if that default is itself the shared colour.
                    // Its shared state lives in the share fields set here, and CollectionMapper
                    // turns those back into PillColorShared.
                    string friendId = IdeaPillsShareModel.Ins.GetFriendId();
                    entity.shared_status = 2;
                    entity.share_pending_status = 2;
                    entity.share_pending_participants = friendId;
                    entity.color = (int)SFConfigAccessor.GetIdeapillDefaultColor();
                    if (entity.color == (int) PillColor.PillColorShared)
                    {
                        entity.color =(int)( PillColor.PillColorYellow);
                    }
                }
                // Created and modified times get the same seconds value, so a new pill shows equal
                // CreatedTime and ModifiedTime.
                entity.time_stamp = DateTimeHelper.GetDateTimeSeconds(System.DateTime.Now);
                entity.modified = entity.time_stamp;
                entity.need_sync = 1;
                entity.position = -1;//创建的时候先置为-1，如果传入pill id会修改成当时的位置 
                NewLocalId = 0;
                // A negative return means the insert failed. On success the return is the stored
                // position, and NewLocalId receives the local id that later becomes model.Id.
                position = IdeaPillDB.Ins.AddIdeaPill(entity, ref NewLocalId);
                //添加成功
                if (position >= 0)
                {
                    // With a DestPillId the new pill is moved next to that pill, and its row is
                    // re-read so the model reports the position it actually got. If the re-read
                    // finds nothing, the first position is kept.
                    if (model.DestPillId > 0)//添加数据并修改位置
                    {
                        //如果有插入位置，执行插入操作
                        IdeaPillDB.Ins.UpdatePosition(new List<int>() { entity._id }, model.DestPillId);
                        IdeaPillEntity iEntity = IdeaPillDB.Ins.GetIdealPillById(entity._id);
                        if (iEntity != null)
                        {
                            position = iEntity.position;
                        }
                    }
                    // Sync is requested before the attachments are added, and each
                    // AddIdeaPillAttachment call requests another sync of its own.
                    IdeaPillSyncController.Ins.Sync();
                    model.Id = NewLocalId;
                    model.CreatedTime = DateTimeHelper.GetDateTimeBySeconds(entity.time_stamp);
                    model.ModifiedTime = DateTimeHelper.GetDateTimeBySeconds(entity.modified);
                    model.Position = position;

                    // A voice recording arrives as a file path in URI and is attached without
                    // copying. A path that does not exist is skipped without error.
                    if(!String.IsNullOrEmpty(model.URI) && File.Exists(model.URI))
                    {
                        AddIdeaPillAttachment(model, new AccessoryInfo() { Type = AccessoryType.VOICE, FullFileName = model.URI });
                    }

                    // Other attachments are copied into temp folders one by one. A failing copy
                    // throws into the catch below, so the method returns false even though the
                    // pill row is already stored and NotifyIdeaPillAdded has not fired.
                    if (model.Attachments != null && model.Attachments.Count > 0)
                    {
                        foreach (AccessoryInfo accessory in model.Attachments)
                        {
                            AddIdeaPillAttachment(model, accessory);
                        }
                    }
                    // Raised synchronously on the caller's thread, after the id, times, position
                    // and attachments have been filled in.
                    NotifyIdeaPillAdded?.Invoke(this, model);
                    UpdatePillCountInfo();
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Message("IdeaPillDataManager::AddIdeaPill Exception--" + e.ToString());
            }

            return false;
        }

        public bool RemoveIdeaPill(IdeaPillShowModel model, bool is_deleted = false)
        {
            // Wraps the single model in a list; RemoveIdeaPills holds the rules.
            return RemoveIdeaPills(new List<IdeaPillShowModel>() { model }, is_deleted);
        }

        public bool RemoveIdeaPills(List<IdeaPillShowModel> models, bool is_deleted = false)
        {
            // Null or empty input returns false without touching the database or raising events.
            if(models == null || models.Count == 0)
            {
                return false;
            }
            try
            {
                int state = is_deleted ? 2 : 1;
                // Only the ids are sent to the database. On success a sync is requested, the same
                // model objects are reported through NotifyIdeaPillRemoved and counts refresh in
                // the background. Exceptions are swallowed and give false.
                if (IdeaPillDB.Ins.RemoveIdeaPills(models.Select(x => x.Id).ToList(), state))
                {
                    IdeaPillSyncController.Ins.Sync();
                    NotifyIdeaPillRemoved?.Invoke(this, models);
                    UpdatePillCountInfo();
                    return true;
                }
            }
            catch (Exception e)
            {
            }
            return false;
        }

        public bool UpdateIdeaPill(IdeaPillShowModel model)
        {
            // Text over 5000 characters is cut to its first 5000, the same limit CompareMapper
            // applies on creation, and the caller's model keeps the shortened text.
            if (model.Text.Length > 5000)
            {
                model.Text = model.Text.Substring(0, 5000);
            }
            // An id with no stored pill gives false.
            IdeaPillEntity ipe = IdeaPillDB.Ins.GetIdealPillById(model.Id);
            if(ipe == null)
            {
                return false;
            }
            // Only a text change is written. A call with unchanged text, or with changes only to
            // other fields, returns false and raises nothing.
            if (ipe.text != model.Text)
            {
                DateTime dt = DateTime.Now;

                // The entity carries only id, text, modified seconds and need_sync. The same
                // DateTime value goes into ModifiedTime, so model and row agree.
                IdeaPillEntity entity = new IdeaPillEntity(true);

                entity._id = model.Id;
                entity.text = model.Text;
                entity.modified = DateTimeHelper.GetDateTimeSeconds(dt);
                entity.need_sync = 1;
                if (UpdateIdeaPillEntity(entity))
                {
                    model.ModifiedTime = dt;

                    NotifyIdeaPillUpdated?.Invoke(this, model);
                    return true;
                }
            }
            return false;
        }

        public bool SetIdeaPillPlanTime(IdeaPillShowModel model)
        {
            IdeaPillEntity entity = new IdeaPillEntity(true);
            entity._id = model.Id;
            // The plan-time marker is applied to the model's current Meta_Need_Sync, and the
            // remind-time marker is applied to that result further down, so both markers end up in
            // one value.
            entity.meta_need_sync = PillUtils.SetPillsChangeState(model.Meta_Need_Sync, IdeaPillsEnums.PillsPlanTimeModified);
            // A cleared plan or remind time is stored as 0. CollectionMapper turns only values
            // above 0 back into dates, so the cleared time reads back as null.
            if (model.PlanTime.HasValue)
            {
                entity.used_time = DateTimeHelper.GetDateTimeSeconds(model.PlanTime.Value);
            }
            else
            {
                entity.used_time = 0L;
            }
            if (model.RemindTime.HasValue)
            {
                entity.remind_time = DateTimeHelper.GetDateTimeSeconds(model.RemindTime.Value);
            }
            else
            {
                entity.remind_time = 0L;
            }
            entity.meta_need_sync = PillUtils.SetPillsChangeState(entity.meta_need_sync, IdeaPillsEnums.PillsRemindTimeModified);

            // Only the count refresh follows; no NotifyIdeaPill event is raised here.
            if (UpdateIdeaPillEntity(entity))
            {
                UpdatePillCountInfo();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 这部分单独出来，是为了复用更新单条数据的处理
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private bool UpdateIdeaPillEntity(IdeaPillEntity entity)
        {
            // Sync is requested even when the database update returns false. Only an exception
            // skips the sync, and it returns false.
            try
            {
                bool bAllDone = IdeaPillDB.Ins.UpdateIdeaPill(entity);
                IdeaPillSyncController.Ins.Sync();
                return bAllDone;
            }
            catch (Exception ep)
            {
            }
            return false;
        }

        /// <summary>
        /// Bulk variant: the same plan and remind values go to every id in one database call, and a
        /// null value becomes 0.
        /// </summary>
        public bool SetIdeaPillsPlanTime(List<IdeaPillShowModel> models, DateTime? planTime, DateTime? remindTime)
        {
            if(models == null || models.Count == 0)
            {
                return false;
            }
            try
            {
                long usedTime = 0L;
                long remindTimeSeconds = 0L;
                if (planTime.HasValue)
                {
                    usedTime = DateTimeHelper.GetDateTimeSeconds(planTime.Value);
                }
                if (remindTime.HasValue)
                {
                    remindTimeSeconds = DateTimeHelper.GetDateTimeSeconds(remindTime.Value);
                }
                if (IdeaPillDB.Ins.SetIdeaPillsPlanTime(models.Select(x => x.Id).ToList(), usedTime, remindTimeSeconds))
                {
                    IdeaPillSyncController.Ins.Sync();
                    UpdatePillCountInfo();
                    return true;
                }
            }
            catch (Exception e)
            {
            }
            return false;
        }

        public bool SetIdeaPillColor(IdeaPillShowModel model)
        {
            // The shared colour is not written into color, so the row keeps its real colour. Both
            // share fields become 2 and the participants field gets the current friend id, which
            // CollectionMapper shows as PillColorShared.
            if (model.Color == PillColor.PillColorShared) //设置为粉色才会分享
            {
                string friendId = IdeaPillsShareModel.Ins.GetFriendId();

                IdeaPillEntity entity = new IdeaPillEntity(true);
                entity._id = model.Id;
                //需要共享
                entity.shared_status = 2;
                entity.share_pending_status = 2;
                //需要共享
                entity.share_pending_participants = friendId;
                entity.meta_need_sync = PillUtils.SetPillsChangeState(model.Meta_Need_Sync, IdeaPillsEnums.PillsShareStatusModified);
                if (UpdateIdeaPillEntity(entity))
                {
                    UpdatePillCountInfo();
                    return true;
                }
            }
            else
            {
                // Any other colour is written as is. With an empty friend id, shared_status
                // becomes 1 (not shared). With a friend, a row stored with shared_status 2 gets
                // share_pending_status 1, which stops CollectionMapper from showing it as shared.
                string friendId = IdeaPillsShareModel.Ins.GetFriendId();
                IdeaPillEntity entity = new IdeaPillEntity(true);
                entity._id = model.Id;
                entity.color = (int)model.Color;
                if (friendId == "")
                {
                    entity.shared_status = 1;
                }
                else
                {
                    IdeaPillEntity shareEntity;
                    shareEntity = IdeaPillDB.Ins.GetIdealPillById(model.Id);
                    if (shareEntity != null)
                    {
                        if ((shareEntity.shared_status != null) && (shareEntity.shared_status == 2))
                        {
                            entity.share_pending_status = 1;
                        }
                    }
                }
                // The colour marker is applied to the Meta_Need_Sync the model carries, not to a
                // freshly read value.
                entity.meta_need_sync = PillUtils.SetPillsChangeState(model.Meta_Need_Sync, IdeaPillsEnums.PillsColorModified);
                if (UpdateIdeaPillEntity(entity))
                {
                    UpdatePillCountInfo();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 批量更新颜色
        /// </summary>
        /// <param name="models"></param>
        /// <param name="pillColor"></param>
        /// <returns></returns>
        public bool SetIdeaPillsColor(List<IdeaPillShowModel> models, PillColor pillColor)
        {
            if (models == null || models.Count == 0)
            {
                return false;
            }
            try
            {
                // The shared colour goes through SetIdeaPillsShare with the friend id, and other
                // colours go through SetIdeaPillsColor. Neither path raises an item event; only
                // the background count refresh follows.
                if (pillColor == PillColor.PillColorShared)
                {
                    string friendId = IdeaPillsShareModel.Ins.GetFriendId();
                    if (IdeaPillDB.Ins.SetIdeaPillsShare(models.Select(x => x.Id).ToList(), friendId))
                    {
                        IdeaPillSyncController.Ins.Sync();
                        UpdatePillCountInfo();
                        return true;
                    }
                }
                else
                {
                    if (IdeaPillDB.Ins.SetIdeaPillsColor(models.Select(x => x.Id).ToList(), (int)pillColor))
                    {
                        IdeaPillSyncController.Ins.Sync();
                        UpdatePillCountInfo();
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
            }
            return false;
        }

        public bool FinishIdeaPill(IdeaPillShowModel model, bool revert = false)
        {
            return FinishIdeaPills(new List<IdeaPillShowModel> { model }, revert);
        }

        public bool FinishIdeaPills(List<IdeaPillShowModel> models, bool revert = false)
        {
            if(models == null || models.Count == 0)
            {
                return false;
            }
            // After a successful change, only models whose Container is PillContainerFinished are
            // reported through NotifyIdeaPillRemoved. Finishing from any other view still raises
            // the event, but with an empty list.
            if (IdeaPillDB.Ins.FinishIdeaPills(models.Select(x => x.Id).ToList(), revert))
            {
                IdeaPillSyncController.Ins.Sync();
                List<IdeaPillShowModel> temp = models.Where(p => p.Container == PillContainer.PillContainerFinished).ToList();
                NotifyIdeaPillRemoved?.Invoke(this, temp);

                UpdatePillCountInfo();
                return true;
            }
            return false;
        }
        /// <summary>
        /// 还原操作 
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public bool RestoreIdeaPills(List<IdeaPillShowModel> models)
        {
            if(models == null || models.Count == 0)
            {
                return false;
            }
            // Every restored model is reported through NotifyIdeaPillRemoved, with no filtering by
            // Container.
            if (IdeaPillDB.Ins.RestoreIdeaPills(models.Select(x => x.Id).ToList()))
            {
                IdeaPillSyncController.Ins.Sync();
                NotifyIdeaPillRemoved?.Invoke(this, models);

                UpdatePillCountInfo();
                return true;
            }
            return false;
        }
        //清空操作
        public bool ClearRemovedIdeaPills()
        {
            // Takes no ids; the database selects the rows to clear. Sync and count refresh follow
            // success only, and no item event is raised.
            if (IdeaPillDB.Ins.ClearRemovedIdeaPills())
            {
                IdeaPillSyncController.Ins.Sync();
                UpdatePillCountInfo();
                return true;
            }
            return false;
        }


        /// <summary>
        /// 替换section的排序
        /// </summary>
        /// <param name="container">替换的排序所在容器</param>
        /// <param name="models">拖拽的灵感项</param>
        /// <param name="dest_model">拖拽放置灵感项</param>
        /// <returns></returns>
        public bool MoveIdeaPillInContainer(PillColor container, List<IdeaPillShowModel> models, IdeaPillShowModel dest_model)
        {
            try
            {

                // The drop target comes from dest_model when one is given. Otherwise, for a
                // specific colour, GetPrevIdeaPillOfColor supplies a pill id, and with neither the
                // id passed on is 0.
                int destPillID = 0;
                if (dest_model != null)
                {
                    destPillID = dest_model.Id;
                }
                else if (container != PillColor.PillColorAll)
                {
                    IdeaPillEntity entity = IdeaPillDB.Ins.GetPrevIdeaPillOfColor((int)container);
                    if (entity != null)
                    {
                        destPillID = entity._id;
                    }
                }
                if (IdeaPillDB.Ins.UpdatePosition(models.Select(x => x.Id).ToList(), destPillID))
                {
                    // A sort-only sync is requested. No count refresh or item event follows a
                    // move.
                    IdeaPillSyncController.Ins.Sync(false, SyncOptions.SyncPillSort);
                    return true;
                }

            }
            catch (Exception e)
            {
            }
            return false;
        }

        public string CreateAttachmentPath()
        {
            //first create the folder under appdata
            String filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Each call creates a folder named from the current time down to milliseconds. The
            // files placed in it get GUID names, so two calls that share a folder still do not
            // clash.
            filePath = Path.Combine(filePath, @"ValvodexFastnote\Temp\" + DateTime.Now.ToString(@"yyyy-MM-dd-hhmmssfff"));
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
            return filePath;
        }
        public bool AddIdeaPillAttachment(IdeaPillShowModel model, AccessoryInfo attachment)
        {
            String filePath = String.Empty;

            if (attachment.Type != AccessoryType.VOICE)
            {
                //始终要先把文件拷贝到temp folder, 语音除外
                Log.Message("start to copy file to temp");
                string destFolder = CreateAttachmentPath();
                // The copy keeps the source extension under a GUID name, while the entity's name
                // field below keeps the original file name.
                filePath = String.Concat(Guid.NewGuid().ToString(), Path.GetExtension(attachment.FullFileName));
                filePath = Path.Combine(destFolder, filePath);
                // Overwrite is allowed, and any IO failure propagates out of this method.
                File.Copy(attachment.FullFileName, filePath, true);
                Log.Message(filePath + "<--------------------Finished");
            }
            else
            {
                filePath = attachment.FullFileName;
            }

            int newAttachmentId = 0;
            // Pill is a new entity holding only the model's id, which links the attachment row to
            // its pill.
            IdeaPillAttachment entity = new IdeaPillAttachment
            {
                attach_type = (long)attachment.Type,
                name = Path.GetFileName(attachment.FullFileName),
                url = filePath,
                Pill = new IdeaPillEntity() { _id = model.Id },
                time_stamp = DateTimeHelper.GetDateTimeSeconds(DateTime.Now)
            };

            // On success the caller's AccessoryInfo is updated in place with the new id, the
            // original name and the stored path, which for non-voice files is the temp copy.
            if (IdeaPillDB.Ins.AddIdeaPillAttachment(entity, ref newAttachmentId))
            {
                IdeaPillSyncController.Ins.Sync();
                attachment.Id = newAttachmentId;
                attachment.FileName = entity.name;
                attachment.FullFileName = filePath;
                return true;
            }
            return false;
        }

        public bool RemoveIdeaPillAttachment(IdeaPillShowModel model, AccessoryInfo attachment)
        {
            // Sync follows only when the database reports the removal as done.
            if (IdeaPillDB.Ins.RemoveIdeaPillAttachment(model.Id, attachment.Id,false))
            {
                IdeaPillSyncController.Ins.Sync();
                return true;
            }
            return false;
        }


        /// <summary>
        /// 获取云端文件 下载附件接口
        /// 下载到temp文件夹中
        /// </summary>
        /// <param name="attachment"></param>
        public bool DownloadIdeaPillAttachment(AccessoryInfo attachment)
        {
            String absFilePath = String.Empty;
            // The controller fills absFilePath. The attachment's FullFileName changes only when
            // the call reports success.
            bool ret = IdeaPillSyncController.Ins.DownloadIdeaPillAttachment(attachment.PillId, attachment.Id, ref absFilePath);
            if (ret)
            {
                attachment.FullFileName = absFilePath;
            }
            return ret;
        }
        #endregion


        #region===============Helper Methods============
        /// <summary>
        /// 转换成表现层用的Model
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private IdeaPillShowModel CollectionMapper(IdeaPillEntity o,PillContainer container)
        {
            // Times stored as seconds are turned back into dates, and any value of 0 or below
            // becomes null.
            IdeaPillShowModel model = new IdeaPillShowModel();
            model.Container = container;
            model.Id = o._id;
            model.Color = (PillColor)o.color;
            model.Text = o.text;            
            model.Is_Done = o.is_done == 1 ? true : false;
            model.CreatedTime = DateTimeHelper.GetDateTimeBySeconds(o.time_stamp);
            model.ModifiedTime = DateTimeHelper.GetDateTimeBySeconds(o.modified);
            model.Meta_Need_Sync = o.meta_need_sync;

            if (o.remove_time > 0)
            {
                model.RemovedTime = DateTimeHelper.GetDateTimeBySeconds(o.remove_time);
            }
            else
            {
                model.RemovedTime = null;
            }
            if (o.done_time > 0)
            {
                model.DoneTime = DateTimeHelper.GetDateTimeBySeconds(o.done_time);
            }
            else
            {
                model.DoneTime = null;
            }
            if (o.used_time > 0)
            {
                model.PlanTime = DateTimeHelper.GetDateTimeBySeconds(o.used_time);
            }
            else
            {
                model.PlanTime = null;
            }
            if (o.remind_time > 0)
            {
                model.RemindTime = DateTimeHelper.GetDateTimeBySeconds(o.remind_time);
            }
            else
            {
                model.RemindTime = null;
            }
            model.Position = o.position;
            // ConflictId is copied only when the entity has one; otherwise the model's default
            // stays.
            if(o.conflictId != null)
            {
                model.ConflictId = o.conflictId.Value;
            }

            //附件
            if (o.attachments != null && o.attachments.Count > 0)
            {
                // Attachments whose delete_status is not 0 are skipped. A voice attachment fills
                // URI and VoiceAttachmentId instead of the list, so if there are several, the last
                // one wins.
                foreach (IdeaPillAttachment attachment in o.attachments)
                {
                    if (attachment.delete_status == 0) //非删除状态 输出
                    {
                        if (attachment.attach_type == (int)AccessoryType.VOICE)
                        {
                            model.URI = attachment.url;
                            model.VoiceAttachmentId = attachment._id.ToString();
                            continue;
                        }

                        model.Attachments.Add(new AccessoryInfo()
                        {
                            Id = attachment._id,
                            FullFileName = attachment.url,
                            FileName = attachment.name,
                            Type = (AccessoryType)(int)attachment.attach_type
                        });
                    }
                }
            }
            // A row shows as shared when shared_status is 2 or more and share_pending_status is
            // not 1, and its colour is then PillColorShared whatever was stored. For example,
            // shared_status 2 with pending 1 matches neither branch and keeps its stored colour
            // and default sharing fields.
            if ((o.shared_status != null) && (o.shared_status >= 2)
                && (o.share_pending_status != 1))
            {
                if (o.is_share_from_others != null && o.is_share_from_others == 1) //接受邀请
                {
                    model.SharedStatus = SharedPillStatus.ShareStatusSharedFromOther;
                }
                else      
                {
                    model.SharedStatus = SharedPillStatus.ShareStatusSharedFromMe;
                    // ShareRelationStatus asks the share model on each read, so mapping a list
                    // checks invite status once per row shared by this user.
                    if (ShareRelationStatus == ShareRelationShip.RELATION_INVITED)
                    {
                        model.IsPendingShared = true;
                    }
                }
                model.Color = PillColor.PillColorShared;
            } 
            else if ((o.shared_status != null) && (o.shared_status == 1))
            {
                model.SharedStatus = SharedPillStatus.ShareStatusNotShared;
                model.IsPendingShared = false;
            }



            //分组
            if (o.delete_status == 1)
            {
                // The group follows delete state, then done state, then plan state, and stays
                // unset when the matching time is null. The list mapper recomputes it after
                // sorting for the removed, finished and planned containers.
                if(model.RemovedTime != null)
                {
                    string temp = GetRemovedPillDateGroup(model.RemovedTime);
                    model.Group = EnumDescConverter(temp);
                }
            }
            else if (model.Is_Done)
            {
                if (model.DoneTime != null)
                {
                    string temp = GetFinishedPillDateGroup(model.DoneTime);
                    model.Group = EnumDescConverter(temp);
                }
            }
            else
            {
                if (model.PlanTime != null)
                {
                    string temp = GetPlannedPillDateGroup(model.PlanTime);
                    model.Group = EnumDescConverter(temp);
                }
            }

            return model;
        }

        /// <summary>
        /// 批量转换成表现层用的Model，并按容器排序分组
        /// </summary>
        /// <param name="entities"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        private List<IdeaPillShowModel> CollectionMapper(List<IdeaPillEntity> entities, PillContainer container)
        {
            // A null entity list gives null, not an empty list.
            if (entities == null)
            {
                return null;
            }
            List<IdeaPillShowModel> models = new List<IdeaPillShowModel>();
            foreach (IdeaPillEntity entity in entities)
            {
                models.Add(CollectionMapper(entity, container));
            }
            // Removed and finished views sort newest first. LINQ orders a null time below any
            // value, so rows without a time end last, labelled with the now text.
            if (container == PillContainer.PillContainerRemoved)
            {
                models = models.OrderByDescending(p => p.RemovedTime).ToList();
                foreach (IdeaPillShowModel model in models)
                {
                    string temp = GetRemovedPillDateGroup(model.RemovedTime);
                    model.Group = EnumDescConverter(temp);
                }
            }
            else if (container == PillContainer.PillContainerFinished)
            {
                models = models.OrderByDescending(p => p.DoneTime).ToList();
                foreach (IdeaPillShowModel model in models)
                {
                    string temp = GetFinishedPillDateGroup(model.DoneTime);
                    model.Group = EnumDescConverter(temp);
                }
            }
            else if (container == PillContainer.PillContainerPlanned)
            {
                // The planned view sorts oldest first. Rows with no plan time come first under the
                // now label, followed by overdue and current items, which are both grouped as
                // today.
                models = models.OrderBy(p => p.PlanTime).ToList();
                foreach (IdeaPillShowModel model in models)
                {
                    string temp = GetPlannedPillDateGroup(model.PlanTime);
                    model.Group = EnumDescConverter(temp);
                }
            }
            return models;
        }

        /// <summary>
        /// The boundaries are measured from midnight today. After midnight and no later than now is
        /// Today, later than now is Future, the previous day is Yesterday, then the last seven
        /// days, the last month and older.
        /// </summary>
        private PillDateGroup GetPillDateGroup(DateTime time)
        {
            if (time > DateTime.Today)
            {
                if (time <= DateTime.Now)
                {
                    return PillDateGroup.PillDateGroupToday;
                }
                else
                {
                    return PillDateGroup.PillDateGroupFuture;
                }
            }
            else if (time > DateTime.Today.AddDays(-1))
            {
                return PillDateGroup.PillDateGroupYesterday;
            }
            else if (time > DateTime.Today.AddDays(-7))
            {
                return PillDateGroup.PillDateGroupLast7Days;
            }
            else if (time > DateTime.Today.AddMonths(-1))
            {
                return PillDateGroup.PillDateGroupLastMonth;
            }
            else
            {
                return PillDateGroup.PillDateGroupMoreEarlier;
            }
        }

        /// <summary>
        /// Uses the same ranges as GetPillDateGroup, except that Today runs up to the next
        /// midnight, so a removal time later today still counts as Today. Null gives the Now key. A
        /// removal exactly at midnight today is not after Today and lands in Yesterday.
        /// </summary>
        private string GetRemovedPillDateGroup(DateTime? date)
        {
            if(date == null)
            {
                return PillDateGroup.PillDateGroupNow.ToString();
            }
            if(date > DateTime.Today)
            {
                if (date < DateTime.Today.AddDays(1))
                {
                    return PillDateGroup.PillDateGroupToday.ToString();
                }
                return PillDateGroup.PillDateGroupFuture.ToString();
            }
            else if(date > DateTime.Today.AddDays(-1))
            {
                return PillDateGroup.PillDateGroupYesterday.ToString();
            }
            else if (date > DateTime.Today.AddDays(-7))
            {
                return PillDateGroup.PillDateGroupLast7Days.ToString();
            }
            else if (date > DateTime.Today.AddMonths(-1))
            {
                return PillDateGroup.PillDateGroupLastMonth.ToString();
            }
            else
            {
                return PillDateGroup.PillDateGroupMoreEarlier.ToString();
            }
        }

        /// <summary>
        /// A done time later than now is Future. Anything older than the seven-day range is
        /// labelled by year and month, a seven-character string that EnumDescConverter turns into a
        /// month label.
        /// </summary>
        private string GetFinishedPillDateGroup(DateTime? date)
        {
            if (date == null)
            {
                return PillDateGroup.PillDateGroupNow.ToString();
            }
            if (date > DateTime.Today)
            {
                if (date <= DateTime.Now)
                {
                    return PillDateGroup.PillDateGroupToday.ToString();
                }
                return PillDateGroup.PillDateGroupFuture.ToString();
            }
            else if (date > DateTime.Today.AddDays(-1))
            {
                return PillDateGroup.PillDateGroupYesterday.ToString();
            }
            else if (date > DateTime.Today.AddDays(-7))
            {
                return PillDateGroup.PillDateGroupLast7Days.ToString();
            }
            else
            {
                return date.Value.ToString("yyyy'-'MM");
            }
        }
        /// <summary>
        /// Anything before tomorrow's midnight, overdue plans included, is Today, and the following
        /// day is Tomorrow. Later dates become a ten-character year-month-day string for
        /// EnumDescConverter.
        /// </summary>
        private string GetPlannedPillDateGroup(DateTime? date)
        {
            if (date == null)
            {
                return PillDateGroup.PillDateGroupNow.ToString();
            }
            if (date < DateTime.Today.AddDays(1)) //查询今天所有的提醒
            {
                return PillDateGroup.PillDateGroupToday.ToString();
            }
            else if (date < DateTime.Today.AddDays(2))
            {
                return PillDateGroup.PillDateGroupTomorrow.ToString();
            }
            else
            {
                return date.Value.ToString("yyyy'-'MM'-'dd");
            }
        }

        /// <summary>
        /// Date keys are told apart from enum names by the hyphen and the length. 4+1+2 = 7
        /// characters means year and month, parsed with "-15" appended to make a full date; 10
        /// characters means a full day. Enum names contain no hyphen and go to the switch.
        /// </summary>
        private string EnumDescConverter(string enumStr)
        {
            if (enumStr.Contains("-") && enumStr.Length == 7)
            {
                return DateTimeHelper.GetMonthDate(DateTime.Parse(enumStr + "-15"));
            }
            else if (enumStr.Contains("-") && enumStr.Length == 10)
            {
                return DateTimeHelper.GetDayDate(DateTime.Parse(enumStr));
            }
            else
            {
                bool isChinese = false;
                // Under the zh-CN culture the flag is false and the Chinese labels are returned;
                // any other culture gets the English ones. Keys with no case of their own, such as
                // PillDateGroupNow and PillDateGroupFuture, get the default label.
                if (System.Globalization.CultureInfo.CurrentCulture.Name == "zh-CN")
                {
                    isChinese = false;
                }
                else
                {
                    isChinese = true;
                }
                switch (enumStr)
                {
                    case "PillDateGroupTomorrow":
                        return isChinese ? "Tomorrow" : "明天";
                    case "PillDateGroupToday":
                        return isChinese ? "Today" : "今天";
                    case "PillDateGroupYesterday":
                        return isChinese ? "Yesterday" : "昨天";
                    case "PillDateGroupLast7Days":
                        return isChinese ? "Previous 7 days" : "前七天";
                    case "PillDateGroupLastMonth":
                        return isChinese ? "Last Month" : "上个月";
                    case "PillDateGroupMoreEarlier":
                        return isChinese ? "More Earlier" : "更早";
                    default:
                        return isChinese ? "Now" : "现在";
                }

            }
        }

        /// <summary>
        /// 转换成服务端Model
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private IdeaPillEntity CompareMapper(IdeaPillShowModel o)
        {
            // Maps the editable fields only: _id is copied from the model, and null times become 0
            // seconds. Text and DoneTime are adjusted on the model itself, not only on the entity.
            IdeaPillEntity entity = new IdeaPillEntity();

            entity._id = o.Id;
            entity.color = (int)o.Color;
            if (o.Text.Length > 5000)
            {
                o.Text = o.Text.Substring(0, 5000);
            }
            entity.text = o.Text;
            entity.is_done = o.Is_Done == true ? 1 : 0;
            if (o.Is_Done)
            {
                if (o.DoneTime == null)
                {
                    o.DoneTime = DateTime.Now;
                }
                entity.done_time = DateTimeHelper.GetDateTimeSeconds(o.DoneTime.Value);
            }

            if (o.PlanTime != null)
            {
                entity.used_time = DateTimeHelper.GetDateTimeSeconds(o.PlanTime.Value);
            }
            else
            {
                entity.used_time = 0;
            }

            if (o.RemindTime != null)
            {
                entity.remind_time = DateTimeHelper.GetDateTimeSeconds(o.RemindTime.Value);
            }
            else
            {
                entity.remind_time = 0;
            }
            return entity;
        }

        /// <summary>
        /// 后台查询灵感项分类数量信息，并通知主界面
        /// </summary>
        private void UpdatePillCountInfo()
        {
            // Counts are queried on a pool thread, so neither the caller nor the queue loop waits
            // for the ten database counts, and NotifyPillCountInfo fires on that pool thread.
            Task.Run(() => NotifyPillCountInfo?.Invoke(this, QueryPillCountInfo()));
        }
        #endregion

        #region ===============IIdeaPillServiceCallback===========
        public void OnZaldavikCloudLoginChanged(bool? isLogin)
        {
            // Queued under OnValvodexLoginChanged, which the loop raises as
            // NotifyValvodexLoginChanged.
            m_queueData.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.OnValvodexLoginChanged, isLogin));
            m_eventCallback.Set();
        }

        public void OnIdeaPillAdded(List<IdeaPillEntity> entities)
        {
            try
            {
                // Entities are mapped with container All on the calling thread and queued as one
                // list. A null list throws inside the try, so nothing is queued.
                List<IdeaPillShowModel> modelList = new List<IdeaPillShowModel>();
                foreach (IdeaPillEntity entity in entities)
                {
                    IdeaPillShowModel model = CollectionMapper(entity, PillContainer.PillContainerAll);
                    modelList.Add(model);
                }
                m_queueData.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.OnIdeaPillAdded, modelList));
                m_eventCallback.Set();
            }
            catch (Exception e)
            {

            }
            // The share message is a separate step, so a mapping failure does not skip it. It is
            // sent only when IsNotifyIdeaPillShared accepts the first entity.
            try
            {
                string text = string.Empty;
                if (IsNotifyIdeaPillShared(entities, out text))
                {
                    IdeaPillsShareModel.Ins.NotifyPushSharedMessage(SharedIdeaPillShareActionEnum.SHARE_ACTION_CREATE_SHARE, text);
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Same two steps as OnIdeaPillAdded: queue the mapped list for NotifyIdeaPillsRemoved,
        /// then decide on a share message.
        /// </summary>
        public void OnIdeaPillRemoved(List<IdeaPillEntity> entities)
        {
            try
            {
                List<IdeaPillShowModel> modelList = new List<IdeaPillShowModel>();
                foreach (IdeaPillEntity entity in entities)
                {
                    IdeaPillShowModel model = CollectionMapper(entity, PillContainer.PillContainerAll);
                    modelList.Add(model);
                }
                m_queueData.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.OnIdeaPillRemoved, modelList));
                m_eventCallback.Set();
            }
            catch (Exception e)
            {

            }
            try
            {
                string text = string.Empty;
                if (IsNotifyIdeaPillShared(entities, out text))
                {
                    // The first entity's share_pending_participants picks the message.
                    // "abort_abort" sends the cancel-share message; anything else sends the remove
                    // message only while IsNotifyIdeaPillSharedRemove is true.
                    if (entities.FirstOrDefault().share_pending_participants == "abort_abort")
                    {
                        IdeaPillsShareModel.Ins.NotifyPushSharedMessage(SharedIdeaPillShareActionEnum.SHARE_ACTION_CANCEL_SHARE, text);
                    }
                    else
                    {
                        if (IdeaPillsSharedTimer.Ins.IsNotifyIdeaPillSharedRemove)
                        {
                            IdeaPillsShareModel.Ins.NotifyPushSharedMessage(SharedIdeaPillShareActionEnum.SHARE_ACTION_REMOVE_SHAREIDEAPILL, text);
                        }
                        // The flag is cleared after each qualifying batch and
                        // IdeaPillSharedRemoveTimer is called, so later batches send nothing until
                        // the flag is true again.
                        IdeaPillsSharedTimer.Ins.IsNotifyIdeaPillSharedRemove = false;
                        IdeaPillsSharedTimer.Ins.IdeaPillSharedRemoveTimer();
                    }
                }
            }
            catch (Exception e)
            {

            }
        }

        public void OnIdeaPillUpdated(List<IdeaPillEntity> entities)
        {
            try
            {
                List<IdeaPillShowModel> modelList = new List<IdeaPillShowModel>();
                foreach (IdeaPillEntity entity in entities)
                {
                    var model = CollectionMapper(entity, PillContainer.PillContainerAll);
                    // Rows with delete_status 1 are tagged with the Removed container, so the
                    // model names the recycle-bin view rather than All.
                    if (entity.delete_status == 1)
                    {
                        //移入垃圾箱
                        model.Container = PillContainer.PillContainerRemoved;
                    }
                    modelList.Add(model);
                }
                m_queueData.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.OnIdeaPillUpdated, modelList));
                m_eventCallback.Set();
            }
            catch (Exception e)
            {

            }
            try
            {
                string text = string.Empty;
                if (IsNotifyIdeaPillShared(entities, out text))
                {
                    // The first entity's is_done picks between the done message and the edit
                    // message.
                    if (entities.FirstOrDefault().is_done == 1)
                    {
                        IdeaPillsShareModel.Ins.NotifyPushSharedMessage(SharedIdeaPillShareActionEnum.SHARE_ACTION_Done_SHARE, text);
                    }
                    else
                    {
                        IdeaPillsShareModel.Ins.NotifyPushSharedMessage(SharedIdeaPillShareActionEnum.SHARE_ACTION_EDIT_SHARED_PILL, text);
                    }
                }
                // This check is separate from the one above. A first entity marked "abort_abort"
                // sends the cancel message whenever the display remark is non-empty, even if
                // IsNotifyIdeaPillShared returned false.
                if (entities.Count > 0 && entities.FirstOrDefault().share_pending_participants == "abort_abort")
                {
                    text = IdeaPillsShareModel.Ins.GetDisplayRemark();
                    if (!String.IsNullOrEmpty(text))
                    {
                        IdeaPillsShareModel.Ins.NotifyPushSharedMessage(SharedIdeaPillShareActionEnum.SHARE_ACTION_CANCEL_SHARE, text);
                    }
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Only the first entity is examined. When its shared_status is 2 and the controller's
        /// IsFromSharedIdeaPills flag is set, the flag is cleared at once, even if no remark
        /// follows. The result is true only with a non-empty display remark.
        /// </summary>
        private bool IsNotifyIdeaPillShared(List<IdeaPillEntity> list, out String remark)
        {
            IdeaPillEntity ipe = list.FirstOrDefault();
            if (ipe != null)
            {
                if (((ipe.shared_status ?? -1) == 2)
                    && IdeaPillShareController.Ins.IsFromSharedIdeaPills)
                {
                    IdeaPillShareController.Ins.IsFromSharedIdeaPills = false;
                    remark = IdeaPillsShareModel.Ins.GetDisplayRemark();
                    if (!String.IsNullOrEmpty(remark))
                    {
                        return true;
                    }
                    return false;
                }
            }
            remark = string.Empty;
            return false;
        }

        /// <summary>
        /// Voice attachments return false before anything else is checked. A null Pill throws here,
        /// and the callers' try blocks absorb it.
        /// </summary>
        private bool IsNotifyIdeaPillShared(IdeaPillAttachment ipa, out String remark)
        {
            if (ipa.attach_type == (long)AccessoryType.VOICE)
            {
                remark = "";
                return false;
            }
            if (((ipa.Pill.shared_status ?? -1) == 2)
                && IdeaPillShareController.Ins.IsFromSharedIdeaPills)
            {
                IdeaPillShareController.Ins.IsFromSharedIdeaPills = false;
                remark = IdeaPillsShareModel.Ins.GetDisplayRemark();
                if (!String.IsNullOrEmpty(remark))
                {
                    return true;
                }
                return false;
            }
            remark = string.Empty;
            return false;
        }

        /// <summary>
        /// The dictionary is queued by reference, so changing it after this call changes what
        /// listeners receive.
        /// </summary>
        public void OnIdeaPillPositionChanged(Dictionary<int, int> dicPos)
        {
            m_queueData.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.OnIdeaPillPositionChanged, dicPos));
            m_eventCallback.Set();
        }
        /// <summary>
        /// 从数据库提取最新所有灵感项数量信息状态，绑定数据在主界面竖线导航栏上
        /// </summary>
        public void OnIdeaPillCountInfo()
        {
            //这个地方不做一般改动，保持线程安全
            m_queueData.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.OnIdeaPillCountInfo, null));
            // The loop answers this item by calling UpdatePillCountInfo, so the counts are queried
            // on another pool thread rather than on the loop itself.
            m_eventCallback.Set();
        }
        public void OnAttachmentAdded(IdeaPillAttachment attachment)
        {
            try
            {
                // Built before queuing. A null attachment or Pill throws here and is swallowed, so
                // nothing is queued.
                AccessoryInfo accessory = new AccessoryInfo()
                {
                    FileName = attachment.name,
                    FullFileName = attachment.url,
                    Id = attachment._id,
                    Type = (AccessoryType)(int)attachment.attach_type,
                    PillId = attachment.Pill._id
                };
                m_queueData.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.OnAttachmentAdded, accessory));
                m_eventCallback.Set();
            }
            catch (Exception e)
            {

            }
            try
            {
                String text = String.Empty;
                if (IsNotifyIdeaPillShared(attachment, out text))
                {
                    // Attachment-added messages are throttled like removal messages: one is sent
                    // while IsNotifyAttachment is true, then the flag is cleared and
                    // AttachmentAddedTimer is called.
                    if (IdeaPillsSharedTimer.Ins.IsNotifyAttachment)
                    {
                        IdeaPillsShareModel.Ins.NotifyPushSharedMessage(SharedIdeaPillShareActionEnum.SHARE_ACTION_EDIT_SHARED_PILL, text);
                    }
                    IdeaPillsSharedTimer.Ins.IsNotifyAttachment = false;
                    IdeaPillsSharedTimer.Ins.AttachmentAddedTimer();
                }
            }
            catch (Exception e)
            {

            }
        }

        public void OnAttachmentRemoved(IdeaPillAttachment attachment)
        {
            //此方法后面都进行了try attachment.Pill null问题导致报错
            try
            {
                // Only Id and PillId are known for a removal; the other AccessoryInfo fields keep
                // their defaults.
                AccessoryInfo accessory = new AccessoryInfo()
                {
                    Id = attachment._id,
                    PillId = attachment.Pill._id
                };
                m_queueData.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.OnAttachmentRemoved, accessory));
                m_eventCallback.Set();
            }
            catch (Exception e)
            {

            }
            try
            {
                String text = String.Empty;
                if (IsNotifyIdeaPillShared(attachment, out text))
                {
                    // Unlike additions, removal messages are not gated by a timer flag.
                    IdeaPillsShareModel.Ins.NotifyPushSharedMessage(SharedIdeaPillShareActionEnum.SHARE_ACTION_EDIT_SHARED_PILL, text);
                }
            }
            catch (Exception e)
            {

            }
        }

        //同步完成后，将数据提交到本地数据库
        public void OnCloudSyncDataChanged()
        {
            //这个地方不做一般改动，保持线程安全
            m_queueData.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.OnCloudSyncDataChanged, null));
            m_eventCallback.Set();
        }

        public void OnSyncFinished()
        {
            m_queueData.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.OnSyncFinished, null));
            m_eventCallback.Set();
        }
        public void OnAttachmentDownloadProgress(int pillId, int attachId, String filename, int percentDone)
        {
            // Only ids, file name and percentage are carried; the type and path stay unset.
            AccessoryInfo accessory = new AccessoryInfo() { Id = attachId, PillId = pillId, FileName = filename};
            AttachmentTransferProgressArgs arg = new AttachmentTransferProgressArgs()
            {
                Accessory = accessory,
                PercentDone = percentDone
            };
            m_queueData.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.OnAttachmentDownloadProgress, arg));
            m_eventCallback.Set();
        }
        public void OnIdeaPillRemind(IdeaPillEntity entity)
        {
            // Mapping runs on the caller's thread before queuing, so the reminder model reflects
            // the entity at this moment.
            IdeaPillShowModel model = CollectionMapper(entity, PillContainer.PillContainerAll);
            m_queueData.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.OnIdeaPillRemind, model));
            m_eventCallback.Set();
        }

        /// <summary>
        /// 进入到静态构造函数的时候（足够早），做事件监控
        /// </summary>
        private void QueryPillCountChanged()
        {
			// Started once from the constructor. The loop below has no exit, so the task lasts for
			// the life of the process.
			Task.Run(() => ThreadExecute());
        }

        /// <summary>
        /// 设置信息发生变化后的 线程提醒整个生命周期内都执行
        /// </summary>
        private async Task ThreadExecute()
        {
            while (true)
            {
                try
                {
                    // Blocks until any enqueue sets the event. The inner loop then drains
                    // everything queued before the event is looked at again.
                    m_eventCallback.WaitOne();
                    while (m_queueData.Count > 0)
                    {
                        KeyValuePair<IdeaPillCallBackType, object> item;
                        m_queueData.TryDequeue(out item);
                        // Subscribers run on this pool thread one at a time. A slow handler delays
                        // every later item, and UI subscribers are called off the UI thread.
                        switch (item.Key)
                        {
                            case IdeaPillCallBackType.OnIdeaPillSyncChanged:
                                NotifyValvodexIdeaPillSyncChanged?.Invoke(this, item.Value as bool?);
                                break;
                            case IdeaPillCallBackType.OnIdeaPillIsRecordPatternChanged:
                                NotifyOnIdeaPillRecordPatternChanged?.Invoke(this, item.Value as bool?);
                                break;
                            case IdeaPillCallBackType.OnIdeaPillIsEnterKeyNewLineChanged:
                                NotifyIdeaPillIsEnterKeyNewLineChanged?.Invoke(this, item.Value as bool?);
                                break;
                            case IdeaPillCallBackType.OnValvodexLoginChanged:
                                NotifyValvodexLoginChanged?.Invoke(this, item.Value as bool?);
                                break;
                            case IdeaPillCallBackType.OnIdeaPillAdded:
                                NotifyIdeaPillsAdded?.Invoke(this, item.Value as List<IdeaPillShowModel>);
                                break;
                            case IdeaPillCallBackType.OnIdeaPillRemoved:
                                NotifyIdeaPillsRemoved?.Invoke(this, item.Value as List<IdeaPillShowModel>);
                                break;
                            case IdeaPillCallBackType.OnIdeaPillUpdated:
                                NotifyIdeaPillsUpdated?.Invoke(this, item.Value as List<IdeaPillShowModel>);
                                break;
                            case IdeaPillCallBackType.OnIdeaPillPositionChanged:
                                NotifyIdeaPillsPositionChanged?.Invoke(this, item.Value as Dictionary<int, int>);
                                break;
                            case IdeaPillCallBackType.OnIdeaPillCountInfo:
                                UpdatePillCountInfo();//更新灵感项分类数量信息列表
                                break;
                            case IdeaPillCallBackType.OnSyncFinished:
                                NotifySyncFinished?.Invoke(this, null);
                                break;
                            case IdeaPillCallBackType.OnAttachmentAdded:
                                NotifyAttachmentAdded?.Invoke(this, item.Value as AccessoryInfo);
                                break;
                            case IdeaPillCallBackType.OnAttachmentRemoved:
                                NotifyAttachmentRemoved?.Invoke(this, item.Value as AccessoryInfo);
                                break;
                            case IdeaPillCallBackType.OnCloudSyncDataChanged:
                                NotifyCloudSyncDataChanged?.Invoke(this, null);
                                break;
                            case IdeaPillCallBackType.OnIdeaPillRemind:
                                NotifyIdeaPillRemind?.Invoke(this, item.Value as IdeaPillShowModel);
                                break;
                            case IdeaPillCallBackType.OnAttachmentDownloadProgress:
                                NotifyDownloadAttachmentProgress?.Invoke(this, item.Value as AttachmentTransferProgressArgs);
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // A throwing subscriber ends this pass. The items behind it stay queued and
                    // are handled on the next pass.
                    Log.Message("EntityProcessThreadFunc Catch Error:" + e.ToString());
                }
                finally
                {
                    // The event is reset only when the queue is empty. If items are still left, it
                    // stays set and the next WaitOne() returns at once, after a 500 ms pause, so
                    // nothing is stranded. An item queued between the check and the reset sets the
                    // event again.
                    if (m_queueData.Count == 0)
                    {
                        m_eventCallback.Reset();
                        if (m_queueData.Count > 0)
                        {
                            m_eventCallback.Set();
                        }
                    }
                    else
                    {
                        Thread.Sleep(500);
                    }
                }
            }
        }
        /// <summary>
        /// 分享关系
        /// </summary>
        public ShareRelationShip ShareRelationStatus
        {
            get
            {
                // Only INVITE_ACCEPT and INVITE_Operating map to a created or invited
                // relationship, and every other status reads as not created. The share model is
                // asked on every read.
                SharedIdeaPillInviteStatusEnum status = IdeaPillsShareModel.Ins.GetInviteStatus();
                if (status == SharedIdeaPillInviteStatusEnum.INVITE_ACCEPT)
                {
                    return ShareRelationShip.RELATION_CREATED;
                }
                else if (status == SharedIdeaPillInviteStatusEnum.INVITE_Operating)
                {
                    return ShareRelationShip.RELATION_INVITED;
                }
                else
                {
                    return ShareRelationShip.RELATION_NOT_CREATED;
                }
            }
        }
        /// <summary>
        /// Invite me的列表
        /// </summary>
        /// <returns></returns>
        public List<SharedIdeaPillUserEntity> GetInviteMeUserList()
        {
            return IdeaPillsShareModel.Ins.GetInviteMeUserList();
        }
        #endregion
        #region === IIdeaPillServiceCallback Members ===
        /// <summary>
        /// 获取共享列表SharedIdeaPillsGot
        /// </summary>
        public void SharedIdeaPillGetSharedPillsCallback(List<IdeaPillEntity> sharedIdeaPills)
        {
            // Queued under SharedIdeaPillsGot with the list exactly as passed.
            m_queueData.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.SharedIdeaPillsGot, sharedIdeaPills));
            m_eventCallback.Set();
        }
        /// <summary>
        /// 无共享朋友时返回的回调SharedNoSharedFriend
        /// </summary>
        public void SharedIdeaPillNoSharedFriendCallback()
        {
            // Queued under SharedNoSharedFriend with no payload.
            m_queueData.Enqueue(new KeyValuePair<IdeaPillCallBackType, object>(IdeaPillCallBackType.SharedNoSharedFriend, null));
            m_eventCallback.Set();
        }
        #endregion
    }
}
