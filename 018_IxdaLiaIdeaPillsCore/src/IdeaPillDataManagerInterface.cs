/*
 * Defines the contract for a notes data manager. Callers query, add, change, finish, restore and
 * delete notes and their attachments through methods that mostly return a bool. Events are
 * declared in pairs for single notes and for lists of notes. Queries come in blocking and
 * Task-returning forms, and counts are available both from calls and through events.
 */
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.DataContract.IdeaPillsShared;
using IxdaLia.IdeaPills.Core;
using System;
using System.Collections.Generic;

namespace IxdaLia.IdeaPills.Core.Interface
{
    public interface IdeaPillDataManagerInterface
    {
        #region Events

        event EventHandler<IdeaPillShowModel> NotifyIdeaPillAdded;
        event EventHandler<List<IdeaPillShowModel>> NotifyIdeaPillRemoved;
        event EventHandler<IdeaPillShowModel> NotifyIdeaPillUpdated;
        event EventHandler<List<IdeaPillShowModel>> NotifyIdeaPillsAdded;
        event EventHandler<List<IdeaPillShowModel>> NotifyIdeaPillsRemoved;
        event EventHandler<List<IdeaPillShowModel>> NotifyIdeaPillsUpdated;
        /// <summary>
        /// The dictionary maps one int to another, and its meaning is left to the implementation.
        /// </summary>
        event EventHandler<Dictionary<int, int>> NotifyIdeaPillsPositionChanged;

        event EventHandler<AccessoryInfo> NotifyAttachmentAdded;
        event EventHandler<AccessoryInfo> NotifyAttachmentRemoved;
        event EventHandler<AttachmentTransferProgressArgs> NotifyDownloadAttachmentProgress;

        /// <summary>
        /// This event and NotifySyncFinished are non-generic, so they carry no data beyond the
        /// sender.
        /// </summary>
        event EventHandler NotifyCloudSyncDataChanged;
        event EventHandler<IdeaPillShowModel> NotifyIdeaPillRemind;
        event EventHandler<List<IdeaPillNavMenuShowModel>> NotifyPillCountInfo;
        event EventHandler<int> NotifyAllPillCount;

        event EventHandler NotifySyncFinished;
        /// <summary>
        /// These three events pass a nullable bool, so handlers must allow for null as well as true
        /// and false.
        /// </summary>
        event EventHandler<bool?> NotifyValvodexLoginChanged;
        event EventHandler<bool?> NotifyValvodexIdeaPillSyncChanged;
        event EventHandler<bool?> NotifyRelationShipChanged;

        #endregion Events

        #region Methods

        List<IdeaPillNavMenuShowModel> QueryPillCountInfo();

        System.Threading.Tasks.Task<List<IdeaPillNavMenuShowModel>> QueryPillCountInfoAsync();

        List<IdeaPillShowModel> QueryIdeaPillsAdvanced(SearchConditions sc);

        /// <summary>
        /// Task-returning form of QueryIdeaPillsAdvanced that takes the same SearchConditions.
        /// </summary>
        System.Threading.Tasks.Task<List<IdeaPillShowModel>> QueryIdeaPillsAdvancedAsync(SearchConditions sc);

        bool AddIdeaPill(IdeaPillShowModel model);

        /// <summary>
        /// is_deleted defaults to false, so callers that omit it pass false.
        /// </summary>
        bool RemoveIdeaPill(IdeaPillShowModel model, bool is_deleted = false);

        bool RemoveIdeaPills(List<IdeaPillShowModel> models, bool is_deleted = false);

        bool UpdateIdeaPill(IdeaPillShowModel model);

        bool SetIdeaPillPlanTime(IdeaPillShowModel model);

        /// <summary>
        /// Both times are nullable, so one batch call can pass no value for either.
        /// </summary>
        bool SetIdeaPillsPlanTime(List<IdeaPillShowModel> models, DateTime? planTime, DateTime? remindTime);

        bool SetIdeaPillColor(IdeaPillShowModel model);

        bool SetIdeaPillsColor(List<IdeaPillShowModel> models, PillColor pillColor);

        /// <summary>
        /// revert defaults to false, so a plain call passes false.
        /// </summary>
        bool FinishIdeaPill(IdeaPillShowModel model, bool revert = false);

        bool FinishIdeaPills(List<IdeaPillShowModel> models, bool revert = false);

        bool RestoreIdeaPills(List<IdeaPillShowModel> models);

        bool ClearRemovedIdeaPills();

        /// <summary>
        /// The container parameter is typed as PillColor, not PillContainer.
        /// </summary>
        bool MoveIdeaPillInContainer(PillColor container, List<IdeaPillShowModel> models, IdeaPillShowModel dest_model);

        string CreateAttachmentPath();

        bool AddIdeaPillAttachment(IdeaPillShowModel model, AccessoryInfo attachment);

        bool RemoveIdeaPillAttachment(IdeaPillShowModel model, AccessoryInfo attachment);

        bool DownloadIdeaPillAttachment(AccessoryInfo attachment);

        /// <summary>
        /// This is the only property in the interface, and it is read-only.
        /// </summary>
        ShareRelationShip ShareRelationStatus { get; }
        List<SharedIdeaPillUserEntity> GetInviteMeUserList();

        bool IsLoggedIn();

        void StartSync();

        void Init();

        #endregion Methods
    }
}
