/*
 * Event codes for file system changes, each set explicitly from 1 to 12, so reordering members
 * keeps their numbers fixed.
 */
namespace ixdezo
{
    public enum SSPFileEventType
    {
        FILE_EVENT_CREATE = 1,             // 文件被创建
        FILE_EVENT_DELETE = 2,             // 文件或者目录被删除
        FILE_EVENT_CLOSE_WRITE = 3,        // 文件关闭，并且覆盖写 event多出现于多个文件被覆盖之后
        FILE_EVENT_MOVED_FROM = 4,         // 当rename的时候，生成两个事件，一个被删除，一个被创建
        FILE_EVENT_MOVED_TO = 5,
        FILE_EVENT_DELETE_SELF = 6,
        FILE_EVENT_MOVE_SELF = 7,          // 根目录被移走，收到的event为这个event
        FILE_EVENT_DIR_CHANGED = 8,             // 属性或者其他发生变化发送的通知
        /// <summary>
        /// Codes 9 to 12 continue the same explicit numbering after the earlier group.
        /// </summary>
        EventCreated = 9,
        EventRename = 10,
        EventChanging = 11,
        EventDriveMounted = 12
    }
}
