/*
 * Declares the enums that classify notes: the container or list a note is shown in, its date
 * group, its type and its sharing status. Most values are set explicitly, so they keep their
 * numbers if members are reordered.
 */
using IxdaLia.DataContract.IdeaPills;

namespace IxdaLia.IdeaPills.Core
{
    public enum PillContainer
    {
        PillContainerAll = 1,
        /// <summary>
        /// Every container is an offset from PillContainerAll, which starts at 1, and
        /// PillContainerAll + 1 is skipped, so this member is 3.
        /// </summary>
        PillContainerHasAttatch = PillContainerAll + 2,
        PillContainerFolder = PillContainerAll + 3,
        PillContainerFinished = PillContainerAll + 4,
        PillContainerRemoved = PillContainerAll + 5,
        PillContainerSearchByText = PillContainerAll + 6,
        PillContainerColor = PillContainerAll + 7,
        PillContainerPlanned = PillContainerAll + 8,
        PillContainerShared = PillContainerAll + 9,
        // Containers that only the notes views name; no note is stored in them.
        NewIdeaPill = PillContainerAll + 10,
        MyPills = PillContainerAll + 11,
        SimplifiedMode = PillContainerAll + 12,
        Draft = PillContainerAll + 13,
        Favourite = PillContainerAll + 14,
    }

    /// <summary>
    /// Groups are numbered 0 to 7 in the order listed.
    /// </summary>
    public enum PillDateGroup
    {
        PillDateGroupToday = 0,
        PillDateGroupYesterday = 1,
        PillDateGroupLast7Days = 2,
        PillDateGroupLastMonth = 3,
        PillDateGroupMoreEarlier = 4,
        PillDateGroupFuture = 5,
        PillDateGroupTomorrow = 6,
        PillDateGroupNow = 7
    }

    public enum PillType
    {
        PillTypeText = 0,
        /// <summary>
        /// PillTypeVoice and PillTypeOffline get the implicit values 1 and 2, so inserting a member
        /// above them would shift both.
        /// </summary>
        PillTypeVoice,
        PillTypeOffline,
    }

    public enum SharedPillStatus
    {
        ShareStatusNotShared = 0,
        /// <summary>
        /// Value 1 is not assigned in this enum.
        /// </summary>
        ShareStatusSharedFromMe = 2,
        ShareStatusSharedFromOther = 3,
    }
}
