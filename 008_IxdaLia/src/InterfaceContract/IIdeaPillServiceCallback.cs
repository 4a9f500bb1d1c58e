/*
 * Callback contract for idea pill listeners. Additions, removals and updates arrive as lists, so
 * one call can carry several pills, and position changes arrive as an int-to-int dictionary.
 * Attachment, reminder, sync, progress, login and sharing events arrive as single values or bare
 * signals.
 */
using System.Collections.Generic;
using IxdaLia.DataContract.IdeaPills;

namespace IxdaLia.InterfaceContract
{
    /// <summary>
    /// Interface IIdeaPillServiceCallback
    /// </summary>
    public interface IIdeaPillServiceCallback
    {
        void OnIdeaPillAdded(List<IdeaPillEntity> entity);

        void OnIdeaPillRemoved(List<IdeaPillEntity> entity);

        void OnIdeaPillUpdated(List<IdeaPillEntity> entity);

        void OnIdeaPillPositionChanged(Dictionary<int, int> dicPos);

        void OnIdeaPillCountInfo();

        void OnAttachmentAdded(IdeaPillAttachment attachment);

        void OnAttachmentRemoved(IdeaPillAttachment attachment);

        void OnCloudSyncDataChanged();

        void OnSyncFinished();

        void OnAttachmentDownloadProgress(int pillId, int attachId, string filename, int percentDone);

        void OnIdeaPillRemind(IdeaPillEntity entity);

        /// <summary>
        /// isLogin is a nullable bool, so a listener has to handle null as well as true and false.
        /// </summary>
        void OnZaldavikCloudLoginChanged(bool? isLogin);

        void SharedIdeaPillGetSharedPillsCallback(List<IdeaPillEntity> sharedIdeaPills);

        void SharedIdeaPillNoSharedFriendCallback();
    }
}
