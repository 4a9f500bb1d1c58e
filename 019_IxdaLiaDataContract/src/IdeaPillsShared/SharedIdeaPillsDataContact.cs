namespace IxdaLia.DataContract.IdeaPillsShared
{

    /// <summary>
    /// 共享状态
    /// </summary>
    public enum SharedIdeaPillShareStatus
    {
        /// <summary>
        /// 默认状态，为创建前状态
        /// </summary>
        SHARE_NOT_DEFINED = 0,
        /// <summary>
        /// 未共享状态
        /// </summary>
        SHARE_NOT_SHARED = 1,
        /// <summary>
        /// one to one状态
        /// </summary>
        SHARE_ONE_TO_ONE = 2,
        /// <summary>
        /// many to many状态
        /// </summary>
        SHARE_MANY_TO_MANY = 3
    };

    /// <summary>
    /// 邀请状态
    /// </summary>
    public enum SharedIdeaPillInviteStatusEnum
    {
        /// <summary>
        /// 邀请开始
        /// </summary>
        INVITE_START = 0,
        /// <summary>
        /// 邀请接受
        /// </summary>
        INVITE_ACCEPT = 1,
        /// <summary>
        /// 邀请拒绝
        /// </summary>
        INVITE_DECLINE = 2,
        /// <summary>
        /// 邀请取消
        /// </summary>
        INVITE_CANCEL = 3,
        /// <summary>
        /// 邀请中
        /// </summary>
        INVITE_Operating = 4
    }

    /// <summary>
    /// 邀请取消状态
    /// </summary>
    public enum SharedIdeaPillInviteCancelStatusEnum
    {
        /// <summary>
        /// 邀请取消初始状态
        /// </summary>
        CANCEL_STATUS_INIT = 0,
        /// <summary>
        /// 邀请取消完成状态
        /// </summary>
        CANCEL_STATUS_DONE = 1
    }

    /// <summary>
    /// 共享操作类型
    /// </summary>
    public enum SharedIdeaPillShareActionEnum
    {
        /// <summary>
        /// 共享操作-无定义
        /// </summary>
        SHARE_ACTION_NOT_DEFINED = 0,
        /// <summary>
        /// 共享操作-发起邀请
        /// </summary>
        SHARE_ACTION_START_INVITE = 1,
        /// <summary>
        /// 共享操作-处理邀请
        /// </summary>
        SHARE_ACTION_HANDLE_INVITE = 2,
        /// <summary>
        /// 共享操作-发起共享
        /// </summary>
        SHARE_ACTION_START_SHARE = 3,
        /// <summary>
        /// 共享操作-发起取消共享
        /// </summary>
        SHARE_ACTION_CANCEL_SHARE = 4,
        /// <summary>
        /// 共享操作-发起编辑共享内容
        /// </summary>
        SHARE_ACTION_EDIT_SHARED_PILL = 5,
        /// <summary>
        /// 共享操作-取消邀请
        /// </summary>
        SHARE_ACTION_CANCEL_INVITE = 6,
        /// <summary>
        /// 共享操作-接收邀请
        /// </summary>
        SHARE_ACTION_ACCEPT_INVITE = 10,
        /// <summary>
        /// 共享操作-拒绝邀请
        /// </summary>
        SHARE_ACTION_REFUSE_INVITE = 11,
        /// <summary>
        /// 共享操作-删除共享
        /// </summary>
        SHARE_ACTION_DELETE_SHARE = 90,
        /// <summary>
        /// 共享操作-更新共享
        /// </summary>
        SHARE_ACTION_UPDATE_SHARE = 91,
        /// <summary>
        /// 共享操作-创建共享
        /// </summary>
        SHARE_ACTION_CREATE_SHARE = 92,
        /// <summary>
        /// 共享操作-移除共享邀请主体
        /// </summary>
        SHARE_ACTION_REMOVE_SHAREIDEAPILL = 93,
        /// <summary>
        /// 共享操作-共享完成
        /// </summary>
        SHARE_ACTION_Done_SHARE = 94
    }
}
