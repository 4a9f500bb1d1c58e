/*
 * Lists three sharing-relationship states, valued 0 to 2.
 */
using IxdaLia.DataContract.IdeaPills;

namespace IxdaLia.IdeaPills.Core
{
    public enum ShareRelationShip
    {
        RELATION_NOT_CREATED = 0,
        RELATION_INVITED = 1, //邀请中
        RELATION_CREATED = 2
    }
}
